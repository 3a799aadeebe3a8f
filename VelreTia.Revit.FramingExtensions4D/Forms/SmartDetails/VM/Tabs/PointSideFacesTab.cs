/*
 * Supplies a point-side-faces tab built on the base class's mouse-move image switching, adding
 * just an identifying tag and the picture shown first. The base handles every delegate.
 */
using VelreTia.CommonControls.UI.TreeConfiguration.Classes;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace VelreTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

public class PointSideFacesTab : MouseMoveChangeImageTabBase
{
    /// <summary>
    /// Keeps SYSLIB1054 from flagging the classic gdi32 DeleteObject import, which releases a GDI
    /// handle.
    /// </summary>
    [SuppressMessage("Interoperability", "SYSLIB1054:Использовать \"DllImportAttribute\" вместо \"LibraryImportAttribute\" для создания привязки p/invoke во время компиляции", Justification = "<Ожидание>")]
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(nint hObject);

    /// <summary>
    /// Delegates pass unchanged to the base constructor.
    /// </summary>
    public PointSideFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
                             WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
                             WeakFunc<bool> canAddTab,
                             WeakFunc<bool> canRemoveTab) :
        base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
        // Tag that sets this tab apart from the end-faces tab.
        TAG = "PointSideFacesTab";
        
        // Image loaded from this assembly through a pack URI; the provider localizes only the file
        // name, so every localized variant must sit in this folder.
        TabInnerImage = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointSideFacesTree_Tab1_2D_X.png");
    }
}

/*
 * Supplies a point-end-faces tab that reuses the base class's mouse-move image behaviour and only
 * adds a tag and an initial picture. The base receives all add/remove delegates.
 */
using VelreTia.CommonControls.UI.TreeConfiguration.Classes;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using VelreTia.Wpf.Extensions.EventsHandlers.WeakAction;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

namespace VelreTia.Revit.FramingExtensions4D.Forms.SmartDetails.VM.Tabs;

public class PointEndFacesTab : MouseMoveChangeImageTabBase
{
    /// <summary>
    /// Silences analyzer rule SYSLIB1054 for the Win32 DeleteObject import, which frees a GDI
    /// object handle.
    /// </summary>
    [SuppressMessage("Interoperability", "SYSLIB1054:Использовать \"DllImportAttribute\" вместо \"LibraryImportAttribute\" для создания привязки p/invoke во время компиляции", Justification = "<Ожидание>")]
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(nint hObject);

    /// <summary>
    /// The base owns the add/remove logic and its enablement.
    /// </summary>
    public PointEndFacesTab(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
                            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
                            WeakFunc<bool> canAddTab,
                            WeakFunc<bool> canRemoveTab) :
        base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
    {
        // Identifies this tab kind, distinct from the side-faces tab.
        TAG = "PointEndFacesTab";
        
        // Pack URI into this assembly's resources; only the file name is localized, so each
        // language needs its own image in this folder.
        TabInnerImage = @"pack://application:,,,/VelreTia.Revit.FramingExtensions4D;component\Forms\SmartDetails\Resources\Images\Tabs\" + LocalizedFileNameProvider.GetLocalizedFileName("PointEndFacesTree_Tab1_2D_X.png");
    }
}

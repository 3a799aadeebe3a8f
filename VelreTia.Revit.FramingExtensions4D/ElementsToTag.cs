/*
 * Bundles a Revit view, a list of elements or linked elements, and a tagging configuration as
 * settable properties.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using VelreTia.Revit.FramingDimensioning.BusinessLogic.Factories.Helpers;
using VelreTia.Revit.FramingExtensions4D.Classes.WorkShop.SmartTags;

class ElementsToTag
{
    public View View { get; set; }
    /// <summary>
    /// Starts null, as no list is created here.
    /// </summary>
    public List<ElementOrLinkedElement> ElementsComb { get; set; }
    public TaggingConfiguration TagConfig { get; set; }
}

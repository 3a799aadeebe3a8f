/*
 * Adds the Framing and Framing Layer values to the mark parameters written onto a Revit element.
 */
using System.Xml.Serialization;
using VelreTia.Revit.FramingExtensions4D.Classes.DataClasses.NumberingManager.Config;
using VelreTia.Revit.FramingExtensions4D.Classes.Utils;
using Autodesk.Revit.DB;

namespace VelreTia.Revit.FramingExtensions4D.Classes.Mark
{
    public class MarkParametersWithFramingLayer : MarkParameters
    {
        public string Framing { get; set; }

        public string FramingLayer { get; set; } = "";

        public MarkParametersWithFramingLayer()
        {
        }

        public void Apply(Element element, bool applyFmWoodGrade = false)
        {
            // Both extra parameters are written before the base values. FramingLayer defaults to
            // an empty string, while Framing stays null unless it is set.
            element.SetParameterValue("Framing", Framing);
            element.SetParameterValue("Framing Layer", FramingLayer);
            base.Apply(element, applyFmWoodGrade);
        }
    }
}

/*
 * Accepts every curve passed to the opening-curve check, even null, without inspecting it.
 */
namespace VelreTia.Revit.FramingExtensions4D.Classes.Framing.Update
{
    public class EmptyValidator : IOpeningCurveValidator
    {
        public bool IsCurveValidForFrame(Autodesk.Revit.DB.Curve c)
        {
            return true;
        }
    }
}

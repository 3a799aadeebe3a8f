// Stand-in for Revit's API (Revit is the host program and is not here): structural settings, only
// the members that the built code names.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Wood
    }
}

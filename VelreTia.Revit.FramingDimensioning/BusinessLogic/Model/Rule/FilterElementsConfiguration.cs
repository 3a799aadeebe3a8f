namespace VelreTia.Revit.FramingDimensioning.BusinessLogic.Model.Rule;

/// <summary>
/// Which point-based elements a rule takes: all, only face-based or only hosted ones.
/// </summary>
public enum PointFaceOrHostBasedFilter
{
	All,
	OnlyFaceBased,
	OnlyHosted
}

/// <summary>
/// The settings that filter the elements a rule measures.
/// </summary>
public class FilterElementsConfiguration
{
	public PointFaceOrHostBasedFilter FaceOrHostBasedFilter { get; set; }
}

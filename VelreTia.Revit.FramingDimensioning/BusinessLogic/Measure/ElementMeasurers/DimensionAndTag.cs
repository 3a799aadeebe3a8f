/*
 * Holds one Revit dimension and one independent tag together as a single settable pair.
 */
using Autodesk.Revit.DB;

namespace VelreTia.Revit.FramingDimensioning.BusinessLogic.Measure.ElementMeasurers;

public class DimensionAndTag(Dimension dimension, IndependentTag tag)
{
	public Dimension Dimension { get; set; } = dimension;
	public IndependentTag Tag { get; set; } = tag;
}

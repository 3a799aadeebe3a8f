namespace VelreTia.Revit.FramingExtensions4D.FramingJoins
{
    /// <summary>
    /// How a frame member's end is joined.
    /// </summary>
    public enum FrameEndType
    {
        _0Y2X
    }
}

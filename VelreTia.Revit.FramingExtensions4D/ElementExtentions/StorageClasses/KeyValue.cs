namespace VelreTia.ElementExtentions.StorageClasses
{
    /// <summary>
    /// A key and value stored on an element.
    /// </summary>
    public class KeyValue
    {
    }
}

namespace VelreTia.CommonControls.UI.DisplayModel
{
    /// <summary>
    /// A value with its key and the name shown for it.
    /// </summary>
    public class DisplayModel<T>(string key, string displayName, T value)
    {
        public string Key { get; } = key;
        public string DisplayName { get; } = displayName;
        public T Value { get; } = value;
    }
}

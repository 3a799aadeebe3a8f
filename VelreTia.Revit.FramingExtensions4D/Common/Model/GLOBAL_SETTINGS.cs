namespace VelreTia.Common.Model
{
    /// <summary>
    /// How much of the settings a user is shown.
    /// </summary>
    public enum UserProficiencyLevel
    {
        Basic,
        Advanced
    }

    /// <summary>
    /// Settings shared by the whole add-in.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        public static UserProficiencyLevel UserProficiencySmartDimensions { get; set; }
    }
}

namespace VelreTia.WorkshopDrawings.Assembly.Log
{
    /// <summary>
    /// How serious a reported item is.
    /// </summary>
    public enum ReportItemType
    {
        Critical
    }
}

namespace VelreTia.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
    /// <summary>
    /// What is kept of a host type (wall, floor or roof type): its name.
    /// </summary>
    public class HostObjAttributesInfoBase
    {
        public string Name { get; set; }

        public HostObjAttributesInfoBase()
        {
        }

        public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes hostType)
        {
            Name = hostType.Name;
        }
    }
}

namespace CyriZa.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
    /// <summary>
    /// What a configuration keeps of a host type (a wall, floor or roof type).
    /// </summary>
    public class HostObjAttributesInfoBase
    {
        public HostObjAttributesInfoBase() { }

        public HostObjAttributesInfoBase(Autodesk.Revit.DB.HostObjAttributes hostType)
        {
            TypeName = hostType.Name;
            TypeId = hostType.Id.IntegerValue;
        }

        public string TypeName { get; set; }
        public int TypeId { get; set; }
    }
}

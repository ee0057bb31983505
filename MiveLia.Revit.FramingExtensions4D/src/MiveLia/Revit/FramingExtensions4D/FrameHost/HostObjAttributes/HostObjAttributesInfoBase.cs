namespace MiveLia.Revit.FramingExtensions4D.FrameHost.HostObjAttributes
{
    /// <summary>
    /// A host type (wall, floor or roof type) by its name.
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

namespace MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.OpeningModel.Configurations.LayeredTypes
{
    /// <summary>
    /// A member type as saved in a layered configuration.
    /// </summary>
    public class SerializedType : CommonTypeInfoBase
    {
    }
}

using MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig;
using MiveLia.Wpf.Extensions.ObservableCollections;

namespace MiveLia.Revit.FramingExtensions4D.Forms.RP
{
    /// <summary>
    /// One rule parameter; its value may be a nested list of rule parameter providers.
    /// </summary>
    public class RuleParameterExtended
    {
        public object ValueObject { get; set; }
    }

    /// <summary>
    /// A group of rule parameters shown as one entry of a configuration tab.
    /// </summary>
    public interface IRuleParameterExtendedProvider
    {
        string TAG { get; }
        string GroupName { get; }
        StudType StudsType { get; }
        string DisplayName { get; set; }
    }

    /// <summary>
    /// A tab of the configuration tree with the rule parameter providers that it shows.
    /// </summary>
    public class NameIRuleParameterProviderExtended
    {
        public string TAG { get; set; }
        public string Name { get; set; }
        public string ImageResourceName { get; set; }
        public bool IsVisible { get; set; } = true;
        public ObservableCollectionEx<IRuleParameterExtendedProvider> RuleParamProvider { get; set; }
    }

    /// <summary>
    /// A plain rule parameter provider.
    /// </summary>
    public class RuleParameterExtendedProvider : IRuleParameterExtendedProvider
    {
        public string TAG { get; set; }
        public string GroupName { get; set; }
        public StudType StudsType { get; set; }
        public string DisplayName { get; set; }
    }
}

using System.Collections.Generic;
using MiveLia.Revit.FramingExtensions4D.Forms.RP;

namespace MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// Opening provider shown on two tabs; its rule parameters may hold further stud lists.
    /// </summary>
    public class DoubleTabOpeningRuleParameterProviderBase : RuleParameterExtendedProvider
    {
        public List<RuleParameterExtended> RuleParameters { get; set; } = new List<RuleParameterExtended>();
    }
}

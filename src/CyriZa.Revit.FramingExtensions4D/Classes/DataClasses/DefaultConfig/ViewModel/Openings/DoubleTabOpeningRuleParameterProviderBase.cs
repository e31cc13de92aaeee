using System.Collections.Generic;
using CyriZa.Revit.FramingExtensions4D.Forms.RP;

namespace CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Openings
{
    /// <summary>
    /// Opening settings shown on two tabs; a parameter's value may hold the setting groups of the inner tab.
    /// </summary>
    public abstract class DoubleTabOpeningRuleParameterProviderBase : RuleParameterProviderExtendedBase
    {
        public List<RuleParameterExtended> RuleParameters { get; set; } = new List<RuleParameterExtended>();
    }
}

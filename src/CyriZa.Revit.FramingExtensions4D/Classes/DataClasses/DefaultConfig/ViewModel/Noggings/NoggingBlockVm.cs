using CyriZa.Revit.FramingExtensions4D.Forms.RP;

namespace CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// Settings of one block of noggings; Index counts the blocks from 0.
    /// </summary>
    public class NoggingBlockVm : RuleParameterProviderExtendedBase
    {
        public int Index { get; set; }

        /// <summary>
        /// The block's number counted from 1, after a space.
        /// </summary>
        public string GetIndexString() => " " + (Index + 1);
    }
}

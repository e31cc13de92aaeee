using System.ComponentModel;

namespace CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig
{
    /// <summary>
    /// Kinds that a framing configuration is of: the layout it builds and the host it frames.
    /// </summary>
    public class Config
    {
        public enum ConfigurationType
        {
            [Description("<None>")]
            NONE,
            Wood,
            WoodLog,
            Nailer,
            Siding,
            VerticalSiding,
            Batting
        }

        public enum FrameHostType
        {
            WallFrame,
            FloorFrame,
            RoofFrame
        }
    }
}

using Autodesk.Revit.DB.Structure;

namespace CyriZa.Revit.FramingExtensions4D
{
    /// <summary>
    /// What the running tool works on: the host kind and the material of the framing.
    /// </summary>
    public static class GLOBAL_STATE
    {
        public enum FrameHostType
        {
            Wall,
            Floor,
            Roof
        }

        public static FrameHostType FRAME_HOST_TYPE = FrameHostType.Wall;
        public static StructuralMaterialType TOOL_MATERIAL = StructuralMaterialType.Wood;

        public static bool IsRoof() => FRAME_HOST_TYPE == FrameHostType.Roof;

        public static bool IsSteelTool() => TOOL_MATERIAL == StructuralMaterialType.Steel;

        public static bool IsConcreteTool() => TOOL_MATERIAL == StructuralMaterialType.Concrete;

        /// <summary>
        /// The host's caption, as the first word of "Wall Framing".
        /// </summary>
        public static string GetFrameHostString() => FRAME_HOST_TYPE.ToString();
    }

    /// <summary>
    /// Settings that hold for every tool of the add-in.
    /// </summary>
    public static class GLOBAL_SETTINGS
    {
        /// <summary>
        /// Shows every node of the configuration tree, whatever the host and configuration hide.
        /// </summary>
        public static bool OPEN_ALL_TREE = false;

        public static Common.Model.UserProficiencyLevel UserProficiencySmartDimensions = Common.Model.UserProficiencyLevel.NonSelected;
    }
}

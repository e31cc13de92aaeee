// Stand-in for the Revit API's structural types (Autodesk.Revit.DB.Structure), the host program.
namespace Autodesk.Revit.DB.Structure
{
    public enum StructuralMaterialType
    {
        Undefined,
        Steel,
        Concrete,
        Wood,
        Other,
        PrecastConcrete,
        Generic,
        Aluminum
    }
}

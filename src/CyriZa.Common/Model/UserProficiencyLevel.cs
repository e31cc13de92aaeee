namespace CyriZa.Common.Model
{
    /// <summary>
    /// How much of a tool's settings the user chose to see; NonSelected until the user picks a level.
    /// </summary>
    public enum UserProficiencyLevel
    {
        NonSelected,
        Beginner,
        Advanced
    }
}

namespace CyriZa.Revit.FramingExtensions4D.Classes.DataClasses
{
    /// <summary>
    /// The part a framing member plays.
    /// </summary>
    public enum StudType
    {
        /// <summary>
        /// INVALID is 0, so an unset StudType reads as INVALID.
        /// </summary>
        INVALID,
        VerticalStud,
        TopStud,
        BottomStud,
        NoggingStud,
        HeaderStud,
        TopSupportHeaderStud,
        KingStud,
        SillStud,
        TrimmerStud,
        TopTrimmerStud,
        BottomTrimmerStud,
        TopCrippleStud,
        BottomCripleStud,
        WallEndFEnd
    }
}

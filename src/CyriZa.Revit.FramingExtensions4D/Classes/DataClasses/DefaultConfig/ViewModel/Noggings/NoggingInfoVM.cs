using CyriZa.Revit.FramingExtensions4D.Forms.RP;

namespace CyriZa.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// Settings of one nogging row; Index counts the rows from 0.
    /// </summary>
    public class NoggingInfoVM : RuleParameterProviderExtendedBase
    {
        private static readonly string[] Romans = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
        private static readonly int[] RomanValues = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };

        public int Index { get; set; }

        /// <summary>
        /// " II" for the second row (index 1), " III" for the third and so on; nothing for the first.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index <= 0)
                return "";

            var number = index + 1;
            var roman = "";
            for (var i = 0; i < RomanValues.Length; i++)
                for (; number >= RomanValues[i]; number -= RomanValues[i])
                    roman += Romans[i];

            return " " + roman;
        }
    }
}

using MiveLia.Revit.FramingExtensions4D.Forms.RP;

namespace MiveLia.Revit.FramingExtensions4D.Classes.DataClasses.DefaultConfig.ViewModel.Noggings
{
    /// <summary>
    /// One nogging row; Index counts the rows from 0.
    /// </summary>
    public class NoggingInfoVM : RuleParameterExtendedProvider
    {
        public int Index { get; set; }

        /// <summary>
        /// Nothing for the first row, then " II", " III", " IV" and so on.
        /// </summary>
        public static string GetRomanNumberFromIndexSkipFirst(int index)
        {
            if (index <= 0)
            {
                return "";
            }
            int number = index + 1;
            string roman = "";
            int[] values = { 1000, 900, 500, 400, 100, 90, 50, 40, 10, 9, 5, 4, 1 };
            string[] numerals = { "M", "CM", "D", "CD", "C", "XC", "L", "XL", "X", "IX", "V", "IV", "I" };
            for (int i = 0; i < values.Length; i++)
            {
                for (; number >= values[i]; number -= values[i])
                {
                    roman += numerals[i];
                }
            }
            return " " + roman;
        }
    }

    /// <summary>
    /// One nogging block row; Index counts the rows from 0.
    /// </summary>
    public class NoggingBlockVm : RuleParameterExtendedProvider
    {
        public int Index { get; set; }

        /// <summary>
        /// The row's number, counted from 1, e.g. " 2" for the second row.
        /// </summary>
        public string GetIndexString()
        {
            return " " + (Index + 1);
        }
    }
}

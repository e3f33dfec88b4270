using System;

namespace SolvoZa
{
    public class VersionParser
    {
        public static int[] Parse(int value, int length, int baseValue)
        {
            return Parse(value, length, baseValue, false);
        }

        /// <summary>
        /// Splits value into length groups, last group first. Each group takes value modulo
        /// baseValue and then divides by baseValue, e.g. 0x1234 with length 4 and base 16 gives
        /// [1, 2, 3, 4].
        /// </summary>
        public static int[] Parse(int value, int length, int baseValue, bool reverse)
        {
            int[] result = new int[length];

            for (int i = result.Length - 1; i >= 0; i--)
            {
                result[i] = value % baseValue;
                value = value / baseValue;
            }

            // Reverse flips the finished array, so the last group computed ends up first.
            if (reverse)
            {
                Array.Reverse(result);
            }

            return result;
        }

        /// <summary>
        /// Joins the groups with the delimiter between them only, e.g. [1, 2, 3] with '.' gives
        /// "1.2.3"; an empty array gives an empty string.
        /// </summary>
        public static string Format(int[] ver, char delimeter)
        {
            string result = "";

            for (int i = 0; i < ver.Length; i++)
            {
                result += ver[i].ToString();
                if (i < ver.Length - 1)
                {
                    result += delimeter;
                }
            }

            return result;
        }
    }
}

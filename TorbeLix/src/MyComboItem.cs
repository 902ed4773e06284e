/*
 * Simple holder for a list entry: a display text plus spare string, int and float slots that
 * callers fill as needed.
 */
using System;

namespace TorbeLix
{
    public class MyComboItem
    {
        public string Text = String.Empty;
        public string Value1 = String.Empty;
        public string Value2 = String.Empty;
        public string Value3 = String.Empty;

        public int intValue1 = 0;
        public int intValue2 = 0;
        public float floatValue1 = 0;
        public float floatValue2 = 0;

        public MyComboItem()
        {
        }

        /// <summary>
        /// Returns Text, so a control that displays items through ToString shows this field.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }

    }
}

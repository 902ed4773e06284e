/*
 * Restricts a TextBox to a signed decimal number that uses '.' as its separator. Key filtering
 * allows digits, one '.', and a '-' that toggles the sign at the front. Any edit is re-cut to at
 * most one integer part and one fraction, and an empty integer part becomes "0" when focus leaves
 * the box.
 */
using System;
using System.Windows.Forms;

namespace TorbeLix
{
    class txtFloatTextBox : TextBox
    {
        private const char DecimalChar = '.';
        public txtFloatTextBox()
        {
            Text = "0";
            TextAlign = HorizontalAlignment.Right;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar))
            {
                // Control characters such as backspace pass through, except code 22, which is
                // swallowed.
                if (22 == e.KeyChar)
                {
                    e.Handled = true;
                }
            }
            else if (!char.IsDigit(e.KeyChar))
            {
                if ('-' == e.KeyChar)
                {
                    // The caret is kept at the same distance from the end. With "12" and the caret
                    // at the end, '-' gives "-12" with the caret still at the end.
                    var selectionFromEnd = TextLength - SelectionStart;
                    e.Handled = true;
                    if (Text.Length > 0)
                    {
                        if (Text[0] == '-')
                            Text = Text.Substring(1);
                        else
                            Text = '-' + Text;
                    }
                    else
                    {
                        Text = '-'.ToString();
                    }
                    SelectionStart = Text.Length - selectionFromEnd;
                }
                else if ('.' == e.KeyChar)
                {
                    // A second '.' is refused while the text already has one.
                    if (Text.Contains('.'.ToString()))
                        e.Handled = true;
                }
                else
                {
                    e.Handled = true;
                }
            }
            base.OnKeyPress(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            var n = Text;
            // Keeps only the first two parts around '.', so "1.2.3" becomes "1.2". An empty
            // integer part becomes "0", so ".5" becomes "0.5" and "" becomes "0".
            var seg = n.Split('.');
            if (seg.Length > 0)
            {
                seg[0] = seg[0].Replace(".", "");
                int tmp = seg[0].Length;
                if (tmp == 0) seg[0] = "0";
            }

            Text = (seg.Length == 0 ? "" : (seg[0]) + (seg.Length > 1 ? '.' + (seg[1]) : ""));
            base.OnLostFocus(e);
        }


        protected override void OnTextChanged(EventArgs e)
        {
            // Any text set in code is re-cut too. The caret is restored by its distance from the
            // end: in "12.5" with the caret before 5, that distance is 1.
            var selectionFromEnd = TextLength - SelectionStart;

            var n = Text;
            var seg = n.Split('.');
            if (seg.Length > 0)
            {
                seg[0] = seg[0].Replace(".", "");
                int tmp =seg[0].Length;
                if (tmp == 0) seg[0] = "";
            }

            if (seg.Length > 1)
            {
                seg[1] = seg[1].Replace(".", "");
            }

            Text = (seg.Length == 0 ? "" : (seg[0]) + (seg.Length > 1 ? '.' + (seg[1]) : ""));
            SelectionStart = Text.Length - selectionFromEnd;
            base.OnTextChanged(e);
        }
    }
}

/*
 * Restricts a WinForms text box to whole-number input. Key presses other than digits, the minus
 * sign and control keys are swallowed, and minus toggles a leading sign. Every text change strips
 * '.' group separators from the integer part and keeps the caret's distance from the end. Losing
 * focus also turns an empty integer part into "0".
 */
using System; 
using System.Windows.Forms; 

namespace TorbeLix 
{ 
    class intTextBox : TextBox 
    { 
        /// <summary>
        /// Space is the split character between the integer part and any tail, and typing it is
        /// swallowed in OnKeyPress.
        /// </summary>
        const char DecimalChar = ' '; 
        const string GroupSeparator = "."; 

        public intTextBox():base() 
        { 
            Text = "0"; 
            TextAlign = HorizontalAlignment.Right; 
        } 

        protected override void OnKeyPress(KeyPressEventArgs e) 
        { 
            if (Char.IsControl(e.KeyChar)) 
            { 
                // 0x16 is Ctrl+V, so pasting through that shortcut is blocked while other control
                // keys such as Backspace still pass.
                if (0x16 == e.KeyChar) 
                    e.Handled = true; 
            } 
          // Prevent Enter keys 
          else if (e.KeyChar == '\r') 
          { 
            e.Handled = true; 
          } 
          // Check for invalid keys 
            else if (!char.IsDigit(e.KeyChar)) 
            { 
                if (DecimalChar == e.KeyChar) 
                { 
                    e.Handled = true; 
                } 
                // Check for minus sign 
                else if ('-' == e.KeyChar) 
                { 
                    // The caret is measured from the end so it stays beside the same digit after
                    // the sign changes: "123" with the caret at 1 gives 2, and in "-123" the caret
                    // is set to 4-2=2.
                    int selectionFromEnd = this.TextLength - this.SelectionStart; 
                    e.Handled = true; 
                    if (this.Text.Length > 0) 
                    { 
                        if (this.Text[0] == '-') 
                        { 
                            this.Text = this.Text.Substring(1); 
                        } 
                        else 
                            this.Text = '-' + this.Text; 
                    } 
                    else 
                        this.Text = '-'.ToString(); 
                    this.SelectionStart = this.Text.Length - selectionFromEnd; 
                } 
                else if (' ' == e.KeyChar) 
                { 
                    if (this.Text.Contains(' '.ToString())) 
                        e.Handled = true; 
                } 
                else 
                    e.Handled = true; 
            } 

            base.OnKeyPress(e); 
        } 

        protected override void OnLostFocus(EventArgs e) 
        { 
            string[] str = this.Text.Split(DecimalChar); 
            if (str.Length > 0) 
            { 
                str[0]=str[0].Replace(GroupSeparator, ""); 
                int ln = str[0].Length; 
                // An integer part left empty, for example from "" or ".", becomes "0" once the box
                // loses focus.
                if (0==ln) 
                    str[0]="0"; 
            } 
                     
            // Only the first two parts are rejoined, so any text after a second space is dropped.
            this.Text = str.Length == 0 ? "" : str[0] + (str.Length > 1 ? DecimalChar.ToString() + str[1] : ""); 

            base.OnLostFocus(e); 
        } 

        protected override void OnTextChanged(EventArgs e) 
        { 
            int selectionFromEnd = this.TextLength - this.SelectionStart; 
            string[] str = Text.Split(DecimalChar); 

            if (str.Length > 0) 
            { 
                str[0] = str[0].Replace(GroupSeparator, ""); 
                int ln = str[0].Length; 
                // Unlike OnLostFocus, an empty integer part stays empty while editing, so the box
                // can be cleared.
                if (0 == ln) 
                    str[0] = ""; 
            } 
            if (str.Length > 1) 
            { 
                str[1] = str[1].Replace(GroupSeparator, ""); 
                str[1] = str[1].Replace(DecimalChar.ToString(), ""); 
            } 

            this.Text = str.Length == 0 ? "" : str[0] + (str.Length > 1 ? DecimalChar.ToString() + str[1] : ""); 
            // For example, "1.234" with the caret at the end (offset 0) becomes "1234" with the
            // caret at 4, still at the end.
            this.SelectionStart = this.Text.Length - selectionFromEnd; 

            base.OnTextChanged(e); 
        } 

    } 
}

/*
 * Declares a plain class whose constructor and private InitializeComponent both have empty bodies.
 */
using System.Windows.Forms;

namespace TorbeLix
{
    class txtIntTextBox
    {
         #region TextBox Designer generated code

         private void InitializeComponent()
         {
         }

         #endregion

         public txtIntTextBox()
         {
         }
    }
}

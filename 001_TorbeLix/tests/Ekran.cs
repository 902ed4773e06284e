using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace TorbeLix.Tests
{
    /// <summary>
    /// Reaches a form's designer controls and runs its event handlers, as a click would.
    /// </summary>
    static class Ekran
    {
        const BindingFlags Uye = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;

        public static T Kontrol<T>(object form, string ad)
        {
            return (T)form.GetType().GetField(ad, Uye).GetValue(form);
        }

        public static void Tikla(object form, string olay, object gonderen = null)
        {
            form.GetType().GetMethod(olay, Uye).Invoke(form, new object[] { gonderen ?? form, System.EventArgs.Empty });
        }

        /// Runs islem, from inside the modal loop of a form of type T that code under test opens,
        /// on each tick while the form is visible, until islem returns true; after 10 s the form
        /// is closed instead.
        public static void Acilinca<T>(Func<T, bool> islem) where T : Form
        {
            Timer zamanlayici = new Timer();
            DateTime son = DateTime.Now.AddSeconds(10);
            zamanlayici.Interval = 50;
            zamanlayici.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form != null && islem(form))
                {
                    zamanlayici.Stop();
                }
                else if (form != null && DateTime.Now > son)
                {
                    zamanlayici.Stop();
                    form.Close();
                }
            };
            zamanlayici.Start();
        }
    }
}

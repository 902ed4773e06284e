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

        /// Runs the handler; the sender is the form unless a control is given.
        public static void Tikla(object form, string olay, object gonderen = null)
        {
            form.GetType().GetMethod(olay, Uye).Invoke(form, new object[] { gonderen ?? form, System.EventArgs.Empty });
        }

        /// Runs a KeyDown handler as if the key was pressed.
        public static void Tus(object form, string olay, Keys tus)
        {
            form.GetType().GetMethod(olay, Uye).Invoke(form, new object[] { form, new KeyEventArgs(tus) });
        }

        /// The first failure of an action run by Acilinca.
        public static Exception Hata;

        /// <summary>
        /// For a form the code under test shows modally: once a form of type T is open, runs the
        /// action on it inside its modal loop and then closes it. A failure of the action is kept
        /// in Hata.
        /// </summary>
        public static void Acilinca<T>(Action<T> islem) where T : Form
        {
            Hata = null;
            Timer zamanlayici = new Timer();
            zamanlayici.Interval = 50;
            zamanlayici.Tick += delegate
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null)
                {
                    return;
                }
                zamanlayici.Dispose();
                try
                {
                    islem(form);
                }
                catch (Exception ex)
                {
                    Hata = ex is TargetInvocationException ? ex.InnerException : ex;
                }
                if (form.Visible)
                {
                    form.Close();
                }
            };
            zamanlayici.Start();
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

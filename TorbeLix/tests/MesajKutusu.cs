using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace TorbeLix.Tests
{
    /// <summary>
    /// Answers the program's message boxes during a test: a WinForms timer, started on the test's
    /// thread, ticks inside each box's own modal loop, records the box's text and closes it with a
    /// yes (OK) or no (Cancel) answer.
    /// </summary>
    static class MesajKutusu
    {
        [ThreadStatic] private static Timer zamanlayici;
        [ThreadStatic] private static List<string> metinler;
        [ThreadStatic] private static bool olumlu;

        public static List<string> Metinler { get { return metinler; } }

        public static void Yanitla(bool evet)
        {
            olumlu = evet;
            metinler = new List<string>();
            if (zamanlayici == null)
            {
                zamanlayici = new Timer();
                zamanlayici.Interval = 20;
                zamanlayici.Tick += kapat;
                zamanlayici.Start();
            }
        }

        private static void kapat(object sender, EventArgs e)
        {
            foreach (Form form in new List<Form>(System.Linq.Enumerable.OfType<Form>(Application.OpenForms)))
            {
                if (form.GetType().Name != "MessageBoxForm" || !form.Visible)
                {
                    continue;
                }
                Type tip = form.GetType();
                metinler.Add((string)tip.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form));
                MessageBoxButtons dugmeler = (MessageBoxButtons)tip.GetField("msgbox_buttons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                if (dugmeler == MessageBoxButtons.YesNo || dugmeler == MessageBoxButtons.YesNoCancel)
                {
                    form.DialogResult = olumlu ? DialogResult.Yes : DialogResult.No;
                }
                else
                {
                    form.DialogResult = olumlu ? DialogResult.OK : DialogResult.Cancel;
                }
            }
        }
    }
}

using System.Reflection;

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
    }
}

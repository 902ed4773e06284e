// Stand-in for Microsoft.WindowsCE.Forms.InputPanel, the handheld's soft keyboard (a device).
// A desktop has a real keyboard, so showing or hiding the panel only records the state (and
// raises EnabledChanged when it changes).
using System;
using System.ComponentModel;

namespace Microsoft.WindowsCE.Forms
{
    public class InputPanel : Component
    {
        private bool enabled;

        public event EventHandler EnabledChanged;

        public InputPanel()
        {
        }

        public InputPanel(IContainer container)
        {
            container.Add(this);
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                if (enabled != value)
                {
                    enabled = value;
                    if (EnabledChanged != null)
                    {
                        EnabledChanged(this, EventArgs.Empty);
                    }
                }
            }
        }
    }
}

using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralvero.Common.UI
{
    /// <summary>
    /// Runs the edit cycle of a settings screen: CtlToConfig (controls to settings), Validate,
    /// ConfigToCtl (settings back to controls), AfterUpdate. Updating is true for the whole
    /// cycle, so change handlers that the cycle itself sets off can skip it.
    /// </summary>
    public class Editor : Component
    {
        public Editor() { }

        public Editor(IContainer container)
        {
            container.Add(this);
        }

        public event EventHandler CtlToConfig = (s, e) => { };
        public event EventHandler Validate = (s, e) => { };
        public event EventHandler ConfigToCtl = (s, e) => { };
        public event EventHandler AfterUpdate = (s, e) => { };

        [Browsable(false)]
        public bool Updating { get; private set; }

        /// <summary>
        /// With doCtlToConfig false only the settings are shown again (after loading them, say).
        /// </summary>
        public void Update(bool doCtlToConfig = true)
        {
            if (this.Updating) { return; }
            this.Updating = true;
            try
            {
                if (doCtlToConfig)
                {
                    this.CtlToConfig(this, EventArgs.Empty);
                    this.Validate(this, EventArgs.Empty);
                }
                this.ConfigToCtl(this, EventArgs.Empty);
                this.AfterUpdate(this, EventArgs.Empty);
            }
            finally
            {
                this.Updating = false;
            }
        }

        /// <summary>
        /// Enter in a text box or other single-line control of the form moves the focus on, as Tab does.
        /// </summary>
        public void StartEnterToTab(Form form)
        {
            form.KeyPreview = true;
            form.KeyDown += (s, e) =>
            {
                if (e.KeyCode != Keys.Enter || e.Modifiers != Keys.None) { return; }
                var active = form.ActiveControl;
                while (active is ContainerControl container && container.ActiveControl != null) { active = container.ActiveControl; }
                if (active is Button || (active is TextBoxBase box && box.Multiline) || active is DataGridView) { return; }
                form.SelectNextControl(active, true, true, true, true);
                e.Handled = true;
                e.SuppressKeyPress = true;
            };
        }
    }
}

namespace Ralvero.Common.UI
{
    public class ConfigCtlChangeEventArgs : EventArgs
    {
        public ConfigCtlChangeEventArgs(bool doCtlToConfig) { this.DoCtlToConfig = doCtlToConfig; }

        /// <summary>Whether the change has to be copied from the controls to the settings.</summary>
        public bool DoCtlToConfig { get; }
    }
}

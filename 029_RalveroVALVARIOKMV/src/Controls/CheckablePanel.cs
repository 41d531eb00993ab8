using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMV.Controls
{
    /// <summary>
    /// A panel headed by a check box: the title says what the content sets, the check whether the
    /// setting is used.
    /// </summary>
    public class CheckablePanel : Panel
    {
        private readonly CheckBox chkTitle = new CheckBox { Dock = DockStyle.Top, AutoSize = true };
        private readonly Label lblTitle = new Label { Dock = DockStyle.Top, AutoSize = true, Visible = false };

        public CheckablePanel()
        {
            Controls.Add(chkTitle);
            Controls.Add(lblTitle);
            chkTitle.CheckedChanged += (s, e) => TitleCheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler TitleCheckedChanged;

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get => chkTitle.Text;
            set => chkTitle.Text = lblTitle.Text = value;
        }

        /// <summary>False shows the title as a plain label, without the check box.</summary>
        public bool TitleCheckBoxVisible
        {
            get => chkTitle.Visible;
            set
            {
                chkTitle.Visible = value;
                lblTitle.Visible = !value;
            }
        }

        public bool TitleChecked
        {
            get => chkTitle.Checked;
            set => chkTitle.Checked = value;
        }
    }
}

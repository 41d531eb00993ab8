/*
 * A WinForms user control holding one flat image button that fills it, and a click raises
 * EditDashboard with the control as sender. Assigning DashboardSeq sets the button's visibility
 * once, at assignment, by calling the sequence's AddDashboardBtnVisible delegate.
 */
using System;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.AppDashBoards
{
    /// <summary> 「ダッシュボードに追加」ボタン。DashboardSeq.AddDashboardBtnVisible が true のときだけ表示する。 </summary>
    public class EditDashboardCtrl : UserControl
    {
        private readonly Button btnEdit = new Button { Dock = DockStyle.Fill, FlatStyle = FlatStyle.Flat, Image = Properties.Resources.AppDashboardCategory };
        private AppDashboardSeq _DashboardSeq;

        public EditDashboardCtrl()
        {
            Controls.Add(btnEdit);
            btnEdit.Click += (s, e) => EditDashboard(this, EventArgs.Empty);
        }

        public event EventHandler EditDashboard = delegate { };

        public AppDashboardSeq DashboardSeq
        {
            get { return _DashboardSeq; }
            set
            {
                _DashboardSeq = value;
                // A null sequence hides the button; the delegate is not asked again later, so
                // DashboardSeq must be reassigned to refresh visibility.
                btnEdit.Visible = value != null && value.AddDashboardBtnVisible();
            }
        }
    }
}

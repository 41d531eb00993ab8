/*
 * Shows the controls of a given Form inside one bordered panel as a dashboard tile, with a corner
 * button that switches a maximized flag. A click on that button flips IsMaximized, swaps the
 * button image through Draw, then raises SizeChangeClicked with the new state. SetMaximized sets
 * the same state from outside and updates the image without raising the event. Position reads the
 * rectangle from the child config passed to the constructor.
 */
using Ralvero.Common;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.AppDashBoardPlugin.Properties;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralvero.VALVARIO.AppDashBoardPlugin.DashboardApps
{
    /// <summary>
    /// ダッシュボードに配置するアプリを模したコントロールを提供します。
    /// </summary>
    public partial class AppCtrl : UserControl
    {
        public event EventHandler<SizeChangeEventArgs> SizeChangeClicked = delegate { };

        private readonly DashboardAppChildConfig _config;

        #region -- Propertie --

        public bool IsMaximized { get; private set; }

        /// <summary>
        /// ダッシュボード上でアプリが表示される位置、大きさを取得して返します。
        /// </summary>
        public Rectangle Position => _config.AppPosition;

        #endregion

        #region -- Constructor --

        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public AppCtrl(DashboardAppChildConfig config, Form form)
        {
            InitializeComponent();

            // In design mode the constructor stops here, so _config, the border color and the
            // moved controls are all left unset.
            if (Program.IsDesignMode) return;

            this.ChangeFont();
            Gui.Init(this);

            pnlMain.BorderColor = Gui.VeryLightBackColor;

            _config = config;

            // The collection is copied first because adding a control to pnlMain takes it out of
            // form.Controls, which would otherwise change while being read.
            pnlMain.Controls.AddRange(form.Controls.ToList().ToArray());
            btnSizeChange.Image = Resources.maximize;
        }

        #endregion

        /// <summary>
        /// アプリを最大表示にセットします。
        /// </summary>
        /// <param name="maximized">true =>　最大化　false => デフォルトに戻す</param>
        public void SetMaximized(bool maximized)
        {
            // No SizeChangeClicked is raised here, unlike a button click.
            IsMaximized = maximized;
            Draw();
        }

        private void Draw()
        {
            btnSizeChange.Image = IsMaximized
                                   ? Resources.minimize
                                   : Resources.maximize;
        }

        #region -- Event Handler --

        /// <summary>
        /// The state is flipped before the event is raised, so handlers receive the new state.
        /// </summary>
        private void btnSizeChange_Click(object sender, EventArgs e)
        {
            IsMaximized = !IsMaximized;
            Draw();
            SizeChangeClicked(this, new SizeChangeEventArgs(IsMaximized));
        }

        #endregion
    }

    /// <summary>
    /// サイズ変更ボタンクリック時に発生するイベント引数を提供します。
    /// </summary>
    public class SizeChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Holds the state after the toggle: true means the app has just become maximized.
        /// </summary>
        public bool Maximize { get; set; }

        public SizeChangeEventArgs(bool maximize)
        {
            Maximize = maximize;
        }
    }
}

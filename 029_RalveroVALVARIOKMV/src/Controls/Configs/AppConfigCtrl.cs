/*
 * Settings page that lays out its controls, swaps placeholder captions for localized strings at
 * runtime, and moves values between the controls and the Config through an EditorFlow. Init must
 * run after Config is assigned and before ConfigToCtl or CtlToConfig, because both use the Flow it
 * creates. Change events from the controls funnel through ctrl_Change to the base class, and the
 * two buttons start the file association sequence or open the scroll-width dialog.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using GalleVio;

namespace Ralvero.VALVARIO.KMV.Controls.Configs
{
    /// <summary>
    /// コンフィグ画面
    /// </summary>
    public partial class AppConfigCtrl : ConfigCtlBase
    {
        #region プロパティ

        /// <summary>
        /// コンフィグ
        /// </summary>
        public Config Config
        {
            // The as cast yields null when the base config is not this Config type.
            get { return base.Config as Config; }
            set { base.Config = value; }
        }

        /// <summary>
        /// Null until Init runs.
        /// </summary>
        private EditorFlow<Config> Flow { get; set; }

        List<PersonalInfo> PersonalInfos { get; set; } = new List<PersonalInfo>();
        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AppConfigCtrl()
        {
            InitializeComponent();
            // In the designer, stop before Gui.Init and the resource lookups.
            if (Program.IsDesignMode == true)
                return;

            Gui.Init(this);

            // Replaces the designer's "||...||" placeholder texts with numbered entries from the
            // "AppConfigCtrl" resource section.
            this.bolKeybordAutoPop.FalseText = ResStr(4);
            this.bolKeybordAutoPop.TrueText = ResStr(5);
            this.labelEx6.Text = ResStr(6);
            this.label2.Text = ResStr(9);
            this.btnFileAssoc.Text = ResStr(23);
            this.caption1.Text = ResStr(24);
            this.blnCanShowDisposalMachine.FalseText = ResStr(25);
            this.blnCanShowDisposalMachine.TrueText = ResStr(26);
            this.label5.Text = ResStr(27);
            this.label8.Text = ResStr(28);
            this.label9.Text = ResStr(29);
            this.label10.Text = ResStr(30);
            this.caption2.Text = ResStr(40);
            this.btnScrollWidth.Text = ResStr(41);
            this.label12.Text = ResStr(42);
        }
        #endregion

        #region メソッド

        /// <summary>
        /// Links the controls to the Config set before; of the settings shown, the viewer's Config
        /// holds the on-screen keyboard switch.
        /// </summary>
        public override void Init()
        {
            // Uses the Config current at this call, so assign Config first.
            this.Flow = new EditorFlow<Config>(this.Config);
            // This is the only binding, so ConfigToCtl and CtlToConfig transfer only this value.
            this.Flow.Add(this.bolKeybordAutoPop, x => x.App.EnableAutoDisplaySoftKey);
        }

        /// <summary>
        /// 設定値の読み込み
        /// </summary>
        public override void ConfigToCtl()
        {
            this.Flow.ConfigToCtl();
        }

        /// <summary>
        /// 画面から設定値の書き込み
        /// </summary>
        public override void CtlToConfig()
        {
            this.Flow.CtlToConfig();
        }

        /// <summary>
        /// 設定の検証
        /// </summary>
        public override void ValidateConfig()
        {
            this.Config.Validate();
        }

        /// <summary>
        /// 設定値変更ハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_Change(object sender, EventArgs e)
        {
            // Receives Validated from the numeric boxes, ValueChanged from the switches and
            // SelectedValueChanged from the language list.
            base.ctl_Change(sender, e);
        }

        /// <summary>
        /// 設定値のチェック
        /// </summary>
        public void CheckConfig()
        {
            // The proxy settings are checked only while their panel is shown.
            if (this.pnlProxy.Visible)
            {
                this.ctrlProxy.CheckConfig();
            }
        }
        #endregion
        #region 静的メソッド

        /// <summary>
        /// リソースの取得
        /// </summary>
        /// <param name="no">リソース番号</param>
        /// <returns>リソース文字列</returns>
        private static string ResStr(int no)
        {
            // For example, ResStr(4) returns entry 4 under the "AppConfigCtrl" key.
            return Program.ResStr.Get("AppConfigCtrl", no);
        }
        #endregion

        private void btnFileAssoc_Click(object sender, EventArgs e)
        {
            FileAssocinationSeq.Start();
        }

        private List<PersonalInfo> LoadPersonalInfos()
        {
            // Stores the fetched list in PersonalInfos and returns that same list.
            return this.PersonalInfos = Program.Service.GetPersonalInfos();
        }

        private void btnScrollWidth_Click(object sender, EventArgs e)
        {
            var stf = new KMV.Configs.ScrollWidthEditForm();
            // Shows the dialog modally with this control as owner.
            stf.ShowDialogAndDispose(this);
        }
    }
}

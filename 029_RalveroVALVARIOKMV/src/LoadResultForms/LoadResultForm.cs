using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.AppDashBoards;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.Work;
using Ralvero.VALVARIO.KMV.Controls;
using GalleVio.LoadViews;

namespace Ralvero.VALVARIO.KMV.LoadResultForms
{
    /// <summary>
    /// A load result of the machine and days chosen at the top, one tab a graph type, each drawn
    /// by its view on its own copy of the result.
    /// </summary>
    public class LoadResultForm : MdiChildFormBase
    {
        readonly ComboBox cboMc = new ComboBox { Dock = DockStyle.Left, Width = 250, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly DateTimePicker dtpBegin = new DateTimePicker { Dock = DockStyle.Left };
        readonly DateTimePicker dtpEnd = new DateTimePicker { Dock = DockStyle.Left };
        readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        readonly List<LoadViewBase> views = new List<LoadViewBase>();

        public LoadResultForm(LoadResult result, List<LoadGraphType> types, AppDashboardSeq seq)
        {
            Result = result;
            LoadResultFormSeq.Config = result.Config;
            Types = types;
            DashboardSeq = seq;
            ConfigPanelVisible = false;
            pnlMain.Controls.Add(tabs);
            pnlTool.Controls.Add(dtpEnd);
            pnlTool.Controls.Add(dtpBegin);
            pnlTool.Controls.Add(cboMc);
            if (Program.IsDesignMode) return;

            Text = types.First().Name();
            foreach (var type in types)
            {
                var view = LoadResultFormSeq.CreateView(type);
                view.Dock = DockStyle.Fill;
                view.Result = result.Clone2();
                view.Result.Config.GraphType = type;
                view.ConfigChanged += _ => view.Redraw();
                var page = new TabPage(type.Name());
                page.Controls.Add(view);
                tabs.TabPages.Add(page);
                views.Add(view);
            }
            Gui.Init(this);

            cboMc.Items.AddRange(Program.DbManager.GetMcList(false, true, false, false, true).ToArray());
            cboMc.DisplayMember = nameof(MachineInfo.Name);
            dtpBegin.Value = result.Config.BeginDate == default ? DateTime.Today : result.Config.BeginDate;
            dtpEnd.Value = result.Config.EndDate == default ? DateTime.Today : result.Config.EndDate;
            cboMc.SelectedIndexChanged += (s, e) => DrawAll();
            dtpBegin.ValueChanged += (s, e) => DrawAll();
            dtpEnd.ValueChanged += (s, e) => DrawAll();
        }

        public LoadResult Result { get; }

        public List<LoadGraphType> Types { get; }

        public AppDashboardSeq DashboardSeq { get; }

        public override string MenuId => Types.First().MenuId();

        void DrawAll()
        {
            if (!(cboMc.SelectedItem is MachineInfo mc)) return;
            foreach (var config in views.Select(x => x.Result.Config).Append(Result.Config))
            {
                config.TargetMc = mc;
                config.BeginDate = dtpBegin.Value.Date;
                config.EndDate = dtpEnd.Value.Date;
            }
            views.ForEach(x => x.Draw());
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            views.ForEach(x => x.OnClosed());
            base.OnFormClosed(e);
        }
    }
}

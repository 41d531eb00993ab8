/*
 * A window that swaps between a list panel and an edit panel, both driven by a ConfigSeqBase and
 * its EditSeq. List buttons act on the selected row and redraw the grid; New and Edit start the
 * EditSeq and show its page 0; Next runs the current page's GoForward and returns to the list once
 * the EditSeq stops editing; Cancel ends the edit. A 30-second timer reloads the list while
 * nothing is being edited.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    /// <summary>
    /// Settings window of one image-judgement kind: the settings of the chosen machines with
    /// new / edit / copy / delete / enable / learning result; new and edit switch to the pages of
    /// the edit sequence (back, next, cancel). With DirectConfigId that setting opens for edit.
    /// </summary>
    internal class ConfigForm : Form
    {
        ConfigSeqBase Seq { get; }
        ConfigEditSeqBase EditSeq => Seq.EditSeq;

        public string DirectConfigId { get; set; } = "";

        readonly Panel pnlList = new Panel { Dock = DockStyle.Fill };
        readonly DataGridView grid = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect,
            MultiSelect = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
        };
        readonly FlowLayoutPanel pnlListButtons = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
        readonly Panel pnlEdit = new Panel { Dock = DockStyle.Fill, Visible = false };
        readonly NavigationFrame frame = new NavigationFrame { Dock = DockStyle.Fill };
        readonly FlowLayoutPanel pnlEditButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true, FlowDirection = FlowDirection.RightToLeft };
        readonly KmButton btnNext = new KmButton { AutoSize = true };
        readonly KmButton btnPrev = new KmButton { AutoSize = true };
        /// <summary>
        /// A Windows Forms timer, so Tick runs on the UI thread and may touch the grid.
        /// </summary>
        readonly Timer tmrRefresh = new Timer { Interval = 30 * 1000 };

        public ConfigForm(ConfigSeqBase seq)
        {
            Seq = seq;
            Width = 1400;
            Height = 900;
            pnlList.Controls.Add(grid);
            pnlList.Controls.Add(pnlListButtons);
            pnlEdit.Controls.Add(frame);
            pnlEdit.Controls.Add(pnlEditButtons);
            Controls.Add(pnlList);
            Controls.Add(pnlEdit);
            // When Program.IsDesignMode is true, construction stops after the layout, before any
            // resource text, handler or timer is set up.
            if (Program.IsDesignMode) return;

            Text = ResStr(1);
            // The number gives both the button's resource text and its place, buttons being added
            // in call order.
            AddButton(2, SelectMcs);
            AddButton(3, () => RefreshList(true));
            AddButton(4, New);
            AddButton(5, () => StartEdit(SelectedId));
            // Copy returns the new setting's ID, so the copy is selected after the redraw.
            AddButton(6, () => { var id = Seq.Copy(SelectedId); DrawList(id); });
            AddButton(7, () => { Seq.Delete(SelectedId); DrawList(""); });
            // SelectedId is read before DrawList clears the rows, so the same setting stays
            // selected.
            AddButton(8, () => { Seq.EditEnabled(SelectedId); DrawList(SelectedId); });
            // Both fail through SelectedConfig, which throws OperationCanceledException when no
            // row is selected.
            AddButton(9, () => Seq.ShowLeanResult(SelectedConfig));
            AddButton(10, () => Seq.CancelLean(SelectedConfig));

            var btnCancel = new KmButton { AutoSize = true, Text = ResStr(11) };
            btnNext.Text = ResStr(12);
            btnPrev.Text = ResStr(13);
            btnCancel.Click += (_, _) => EndEdit();
            btnNext.Click += (_, _) => Skin.ExceptionMsg(GoForward);
            btnPrev.Click += (_, _) => Skin.ExceptionMsg(() => frame.Navigate(EditSeq.CreatePrevPage(frame.CurrentPage)));
            pnlEditButtons.Controls.AddRange(new Control[] { btnCancel, btnNext, btnPrev });
            frame.Navigating += (_, e) =>
            {
                var page = e.Page as KmNavigationPage;
                btnNext.Enabled = page?.CanUseNextButton ?? false;
                // Prev also needs the page's index in the EditSeq to be above 0, so it stays off
                // on the first page.
                btnPrev.Enabled = (page?.CanUsePrevButton ?? false) && EditSeq.IndexOf(e.Page) > 0;
            };

            tmrRefresh.Tick += (_, _) => Skin.ExceptionLog(() => RefreshList(false));
            Load += (_, _) => Skin.ExceptionMsg(() =>
            {
                // Loaded before DirectConfigId is used, since StartEdit searches Seq.Configs.
                RefreshList(true);
                if (DirectConfigId.IsNotEmpty())
                {
                    StartEdit(DirectConfigId);
                }
                if (Seq.AutoRefreshConfigsEnabled)
                {
                    tmrRefresh.Start();
                }
            });
            FormClosed += (_, _) => tmrRefresh.Dispose();
        }

        void AddButton(int no, Action action)
        {
            var button = new KmButton { AutoSize = true, Text = ResStr(no) };
            button.Click += (_, _) => Skin.ExceptionMsg(action);
            pnlListButtons.Controls.Add(button);
        }

        /// <summary>
        /// Falls back to an empty ID when no row is current, unlike SelectedConfig, which throws.
        /// </summary>
        string SelectedId => (grid.CurrentRow?.Tag as IImageJudgeConfig)?.Id ?? "";

        IImageJudgeConfig SelectedConfig => grid.CurrentRow?.Tag as IImageJudgeConfig ?? throw new OperationCanceledException();

        void SelectMcs()
        {
            // The picker opens with the current machines preselected; an empty choice leaves the
            // machine list as it was.
            var mcs = Seq.Mcs.SelectItems(this, false, Seq.SelectedMcs);
            if (mcs.Count == 0)
            {
                return;
            }
            Seq.Config.McIds.Clear();
            Seq.Config.McIds.AddRange(mcs.Select(x => x.McId));
            RefreshList(true);
        }

        /// <summary>Reloads the settings unless one is being edited (the timer only then).</summary>
        void RefreshList(bool force)
        {
            // Buttons pass true; the timer passes false, so it skips while EditSeq is editing.
            if (!force && EditSeq.IsEditing)
            {
                return;
            }
            Seq.RefreshConfigs();
            DrawList(SelectedId);
        }

        void DrawList(string selectId)
        {
            grid.Rows.Clear();
            // Columns are added once, on the first draw: machine, name, enabled and update date,
            // headers from resources 14 to 17.
            if (grid.Columns.Count == 0)
            {
                foreach (var no in new[] { 14, 15, 16, 17 })
                {
                    grid.Columns.Add("", ResStr(no));
                }
            }
            foreach (var config in Seq.Configs)
            {
                // The machine's name, or its McId when GetMcInfo finds none, and the update date
                // in local time.
                var row = grid.Rows[grid.Rows.Add(Seq.GetMcInfo(config.McId)?.Name ?? config.McId, config.Name, config.JudgeEnabled, config.UpdateDate.LocalDateTime)];
                row.Tag = config;
                if (config.Id == selectId)
                {
                    grid.CurrentCell = row.Cells[0];
                }
            }
        }

        void New()
        {
            var mc = Seq.SelectedMcs.SelectItem(this);
            if (mc == null)
            {
                return;
            }
            EditSeq.New(mc.McId);
            ShowEdit();
        }

        void StartEdit(string id)
        {
            var config = Seq.Configs.FirstOrDefault(x => x.Id == id);
            if (config == null)
            {
                // An ID missing from the loaded list goes to Program.ThrowCancel instead of
                // opening an edit.
                Program.ThrowCancel();
            }
            EditSeq.Edit(config);
            ShowEdit();
        }

        void ShowEdit()
        {
            pnlList.Visible = false;
            pnlEdit.Visible = true;
            frame.Navigate(EditSeq.CreatePage(0));
        }

        /// <summary>
        /// If the page's GoForward throws, the IsEditing check is skipped and the wizard stays
        /// open.
        /// </summary>
        void GoForward()
        {
            (frame.CurrentPage as KmNavigationPage)?.GoForward();
            // The last page saves the setting and ends the edit.
            if (!EditSeq.IsEditing)
            {
                EndEdit();
                RefreshList(true);
            }
        }

        public void EndEdit()
        {
            // Cancel and the wizard's end both come here; the list is not reloaded here, GoForward
            // does that after a save.
            EditSeq.Cancel();
            pnlEdit.Visible = false;
            pnlList.Visible = true;
        }

        static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(ConfigForm), no);
    }
}

/*
 * Keeps its machine list and period in the NeckProcessConfig it is given, so the user's choices
 * are written back into that object. SelectMcs replaces Config.McIds from a machine picker; Search
 * copies the date pickers into Config, fetches the finished processes of those machines in the
 * period from the service, and groups them into rows of count, total and average duration. With
 * SearchEnabled set before loading and at least one machine configured, the search runs once on
 * load.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using GalleVio.AzureDb.SearchConditions;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMV.Configs;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// The bottleneck processes: the finished processes of the chosen machines and period, summed
    /// per machine, part and process, the longest total first.
    /// </summary>
    public class NeckProcessSearchForm : MdiChildFormBase
    {
        readonly DateTimePicker dtpFrom = new DateTimePicker { Dock = DockStyle.Left };
        readonly DateTimePicker dtpTo = new DateTimePicker { Dock = DockStyle.Left };
        readonly DataGridView dgv = new DataGridView
        {
            Dock = DockStyle.Fill,
            ReadOnly = true,
            AllowUserToAddRows = false,
            AllowUserToDeleteRows = false,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells,
        };

        public NeckProcessSearchForm(NeckProcessConfig config)
        {
            Config = config;
            var btnMc = new Button { Text = "...", Dock = DockStyle.Left, Width = 100 };
            var btnSearch = new Button { Text = "Search", Dock = DockStyle.Left, Width = 100 };
            btnMc.Click += (_, _) => SelectMcs();
            btnSearch.Click += (_, _) => Search();
            // Docked left in reverse of the array order, so the row reads machine button, from,
            // to, Search.
            pnlTool.Controls.AddRange(new Control[] { btnSearch, dtpTo, dtpFrom, btnMc });
            pnlMain.Controls.Add(dgv);
            ConfigPanelVisible = false;
            Text = Program.ResStr.Get("MenuForm", 31);
            dtpFrom.Value = config.FromDate;
            dtpTo.Value = config.ToDate;
        }

        public static string GetMenuId() => nameof(NeckProcessSearchForm);

        public override string MenuId => GetMenuId();

        public NeckProcessConfig Config { get; }

        public bool SearchEnabled { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (SearchEnabled && Config.McIds.Any())
            {
                Search();
            }
        }

        void SelectMcs()
        {
            var mcs = new MachineInfos();
            mcs.Refresh(false);
            var selected = mcs.SelectItems(this, mcs.GetItemsFromId(Config.McIds));
            // Without a selection (null), Config.McIds keeps its ids.
            if (selected != null)
            {
                Config.McIds = selected.Select(x => x.McId).ToList();
            }
        }

        void Search()
        {
            // The chosen dates are stored in Config before searching, so they stay in the object
            // the caller passed.
            Config.FromDate = dtpFrom.Value;
            Config.ToDate = dtpTo.Value;
            var condition = new ProcessEndSearchCondition
            {
                FromDate = Config.FromDate,
                ToDate = Config.ToDate,
                McIdFilterEnabled = true,
                SelectedMcIdList = Config.McIds.ToList(),
            };
            var ends = Program.Service.SearchDwhProcessEnd(condition, int.MaxValue, 0).ResultList;
            // Rows with the same equipment, part number and process are merged; Total sums their
            // span ticks and Average is their mean cut to whole ticks, so spans of 10 and 15
            // minutes give Count 2, Total 25 min and Average 12 min 30 s.
            dgv.DataSource = ends
                .GroupBy(x => new { x.EquipmentName, x.WorkPartsNo, x.ProcessName })
                .Select(g => new
                {
                    g.Key.EquipmentName,
                    g.Key.WorkPartsNo,
                    g.Key.ProcessName,
                    Count = g.Count(),
                    Total = TimeSpan.FromTicks(g.Sum(x => x.Span.Ticks)),
                    Average = TimeSpan.FromTicks((long)g.Average(x => x.Span.Ticks)),
                })
                .OrderByDescending(x => x.Total)
                .ToList();
        }
    }
}

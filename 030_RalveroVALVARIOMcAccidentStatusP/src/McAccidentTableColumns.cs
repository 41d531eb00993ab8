/*
 * Describes one row of a machine accident and maintenance grid, holding raw values alongside
 * display-ready forms. Many values come in pairs: a hidden detail property and a shown property.
 * The shown property turns defaults, near-zero or negative numbers into null, and enums or flags
 * into text. Location columns read through the shared McInfo object instead of storing their own
 * copies. GetInfos hands this type and the account length unit to
 * GridDisplayInfo.GetDisplayColumns to get the column list. Localized text is fetched through
 * ResStr, keyed by this class name.
 */
using System;
using System.Collections.Generic;
using Ralvero.VALVARIO.KMLib;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMV.DataSources;
using GalleVio;
using GalleVio.McAccidentStatus;
using GalleVio.TimeBasedMaintenance;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin
{
    /// <summary>
    /// 詳細・状態タブのデータ情報です。
    /// </summary>
    public class McAccidentTableColumns : ColumnsBase
    {
        #region Properties

        /// <summary>
        /// Starts as a new MachineInfo so the location getters have an object to read before a
        /// caller assigns one; they all read this single instance, so replacing it changes all six
        /// location columns at once.
        /// </summary>
        public MachineInfo McInfo { get; set; } = new MachineInfo();

        /// <summary>
        /// ColumnOrder rises by one per column up to Type, after which several columns reuse one
        /// number, such as each hidden raw value and its shown partner.
        /// </summary>
        [GridDisplay(IsDetail = true, Resource = 1, ColumnOrder = 1, IsDisplay = false, IsFrozen = true)]
        public string Id { get; set; }

        [GridDisplay(IsDetail = true, Resource = 2, ColumnOrder = 2, IsDisplay = false, IsFrozen = true)]
        public string McId { get; set; }

        [GridDisplay(IsDetail = true, Resource = 3, ColumnOrder = 3, IsDisplay = true, IsFrozen = true)]
        public string Country
        {
            // Country, Company, Factory, Building and LineName are detail columns read through
            // this cast, while MachineryName uses the same cast but has IsDetail = false.
            get { return ((MachineInfoKey)McInfo).Country; }
        }

        [GridDisplay(IsDetail = true, Resource = 4, ColumnOrder = 4, IsDisplay = true, IsFrozen = true)]
        public string Company
        {
            get { return ((MachineInfoKey)McInfo).Company; }
        }

        [GridDisplay(IsDetail = true, Resource = 5, ColumnOrder = 5, IsDisplay = true, IsFrozen = true)]
        public string Factory
        {
            get { return ((MachineInfoKey)McInfo).Factory; }
        }

        [GridDisplay(IsDetail = true, Resource = 6, ColumnOrder = 6, IsDisplay = true, IsFrozen = true)]
        public string Building
        {
            get { return ((MachineInfoKey)McInfo).Building; }
        }

        [GridDisplay(IsDetail = true, Resource = 7, ColumnOrder = 7, IsDisplay = true, IsFrozen = true)]
        public string LineName
        {
            get { return ((MachineInfoKey)McInfo).LineName; }
        }

        [GridDisplay(IsDetail = false, Resource = 8, ColumnOrder = 8, IsDisplay = true, IsFrozen = true)]
        public string MachineryName
        {
            get { return ((MachineInfoKey)McInfo).Name; }
        }

        [GridDisplay(IsDetail = false, Resource = 9, ColumnOrder = 9, IsDisplay = true, IsFrozen = true)]
        public string McPartsName { get; set; }

        [GridDisplay(IsDetail = false, Resource = 10, ColumnOrder = 10, IsDisplay = true, IsFrozen = true)]
        public string McPartsMaker { get; set; }

        [GridDisplay(IsDetail = false, Resource = 11, ColumnOrder = 11, IsDisplay = true, IsFrozen = true)]
        public string McPartsNo { get; set; }

        [GridDisplay(IsDetail = true, Resource = 12, ColumnOrder = 12, IsDisplay = false, IsFrozen = true)]
        public McMaintenanceType Type { get; set; }

        /// <summary>
        /// Gives the enum's display name via the Name extension and shares ColumnOrder 12 with
        /// Type, its hidden raw value.
        /// </summary>
        [GridDisplay(IsDetail = true, Resource = 13, ColumnOrder = 12, IsDisplay = false, IsFrozen = true)]
        public string TypeStr
        {
            get { return Type.Name(); }
        }

        [GridDisplay(IsDetail = false, Resource = 14, ColumnOrder = 13, IsDisplay = true, IsFrozen = true)]
        public string MaintenanceName { get; set; }

        [GridDisplay(IsDetail = false, Resource = 15, ColumnOrder = 14, IsDisplay = false)]
        public string Content { get; set; }

        [GridDisplay(IsDetail = true, Resource = 16, ColumnOrder = 14, IsDisplay = false)]
        public DateTime OccuredDate { get; set; }

        [GridDisplay(IsDetail = false, Resource = 17, ColumnOrder = 14, IsDisplay = true)]
        public DateTime? OccuredDateNullable
        {
            // Returns null when OccuredDate holds the value IsDefault treats as unset, so the
            // shown column is empty instead of displaying that date; StartDateNullable and
            // EndDateNullable follow the same rule.
            get { return OccuredDate.IsDefault() ? (DateTime?)null : OccuredDate; }
        }

        [GridDisplay(IsDetail = true, Resource = 18, ColumnOrder = 15, IsDisplay = false)]
        public DateTime StartDate { get; set; }

        [GridDisplay(IsDetail = false, Resource = 19, ColumnOrder = 15, IsDisplay = true)]
        public DateTime? StartDateNullable
        {
            get { return StartDate.IsDefault() ? (DateTime?)null : StartDate; }
        }

        [GridDisplay(IsDetail = true, Resource = 20, ColumnOrder = 16, IsDisplay = false)]
        public DateTime EndDate { get; set; }

        [GridDisplay(IsDetail = false, Resource = 21, ColumnOrder = 16, IsDisplay = true)]
        public DateTime? EndDateNullable
        {
            get { return EndDate.IsDefault() ? (DateTime?)null : EndDate; }
        }

        /// <summary>
        /// State starts as McAccidentState.NoNeed, so a row never assigned a state shows the Name
        /// of NoNeed in StateStr rather than an empty cell.
        /// </summary>
        [GridDisplay(IsDetail = true, Resource = 22, ColumnOrder = 17, IsDisplay = false)]
        public McAccidentState State { get; set; } = McAccidentState.NoNeed;

        [GridDisplay(IsDetail = false, Resource = 23, ColumnOrder = 17, IsDisplay = true)]
        public string StateStr
        {
            get { return State.Name(); }
        }

        [GridDisplay(IsDetail = false, Resource = 24, ColumnOrder = 18, IsDisplay = true)]
        public string MaintenanceStaffMailAddress { get; set; }

        [GridDisplay(IsDetail = true, Resource = 25, ColumnOrder = 19, IsDisplay = false, IsRight = true)]
        public double PlannedManHours { get; set; }

        [GridDisplay(IsDetail = false, Resource = 26, ColumnOrder = 19, IsDisplay = true, IsRight = true)]
        public double? PlannedManHoursNullable
        {
            // Nearly0 turns a zero or near-zero hour count into null, so 0 shows as a blank cell
            // while 1.5 passes through as 1.5; ActualManHoursNullable works the same way.
            get { return PlannedManHours.Nearly0() ? (double?)null : PlannedManHours; }
        }

        [GridDisplay(IsDetail = true, Resource = 27, ColumnOrder = 20, IsDisplay = false, IsRight = true)]
        public double ActualManHours { get; set; }

        [GridDisplay(IsDetail = false, Resource = 28, ColumnOrder = 20, IsDisplay = true, IsRight = true)]
        public double? ActualManHoursNullable
        {
            get { return ActualManHours.Nearly0() ? (double?)null : ActualManHours; }
        }

        [GridDisplay(IsDetail = true, Resource = 29, ColumnOrder = 21, IsDisplay = false, IsCenter = true)]
        public ImpactLevel ImpactLevel { get; set; }

        [GridDisplay(IsDetail = false, Resource = 30, ColumnOrder = 21, IsDisplay = true, IsCenter = true)]
        public string ImpactLevelStr
        {
            get { return ImpactLevel.Name(); }
        }

        [GridDisplay(IsDetail = true, Resource = 31, ColumnOrder = 22, IsDisplay = false, IsCenter = true)]
        public bool HasManuals { get; set; }

        [GridDisplay(IsDetail = false, Resource = 32, ColumnOrder = 22, IsDisplay = true, IsCenter = true)]
        public string HasManualsStr
        {
            get { return GetHasStr(HasManuals); }
        }

        [GridDisplay(IsDetail = true, Resource = 33, ColumnOrder = 23, IsDisplay = false, IsCenter = true)]
        public bool HasQuotations { get; set; }

        [GridDisplay(IsDetail = false, Resource = 34, ColumnOrder = 23, IsDisplay = true, IsCenter = true)]
        public string HasQuotationsStr
        {
            get { return GetHasStr(HasQuotations); }
        }

        [GridDisplay(IsDetail = true, Resource = 35, ColumnOrder = 24, IsDisplay = false, IsRight = true)]
        public double Money { get; set; }

        /// <summary>
        /// If Format is applied as a .NET custom numeric format, "#,0.####" adds group separators
        /// and keeps up to four decimals, so 1234.56789 shows as 1,234.5679 and 12 shows as 12.
        /// </summary>
        [GridDisplay(IsDetail = false, Resource = 36, ColumnOrder = 24, IsDisplay = true, IsRight = true,
            Format = "#,0.####")]
        public double? MoneyNullable
        {
            // Only negative amounts become null, unlike the man-hour columns, so 0 is still shown
            // as 0 while -1 leaves the cell blank.
            get { return Money < 0 ? (double?)null : Money; }
        }

        [GridDisplay(IsDetail = false, Resource = 37, ColumnOrder = 25, IsDisplay = true)]
        // 通貨の略号
        public string CurrencySymbol { get; set; }

        [GridDisplay(IsDetail = true, Resource = 38, ColumnOrder = 26, IsDisplay = false, IsCenter = true)]
        public bool HasReports { get; set; }

        [GridDisplay(IsDetail = false, Resource = 39, ColumnOrder = 26, IsDisplay = true, IsCenter = true)]
        public string HasReportsStr
        {
            get { return GetHasStr(HasReports); }
        }

        /// <summary>
        /// ある or ないの文字列を表示します。
        /// </summary>
        private static string GetHasStr(bool value)
        {
            // False yields an empty string, so an absent manual, quotation or report leaves the
            // cell blank rather than showing a word for no.
            if (!value)
            {
                return "";
            }

            // True yields localized string 40, the one text shared by HasManualsStr,
            // HasQuotationsStr and HasReportsStr.
            return ResStr(40);
        }

        #endregion

        #region Method

        /// <summary>
        /// グラフ用の値を返します。
        /// </summary>
        /// <returns>グラフ用の値を返します。</returns>
        public override object BeforeGetGraphValue(GraphItemInfo graphItemInfo)
        {
            // This row type supplies no graph value; null is returned whatever graphItemInfo is
            // passed.
            return null;
        }

        /// <summary>
        /// DataGridViewの情報を返します。
        /// </summary>
        /// <returns>DataGridViewの情報を返します。</returns>
        public static List<GridDisplayInfo> GetInfos()
        {
            // The null-conditional gives a null unit when the viewer has no Service, and
            // GetDisplayColumns is called either way.
            return GridDisplayInfo.GetDisplayColumns(typeof(McAccidentTableColumns),
                ViewerPluginBase.Program.Viewer.Service?.AccountLengthUnit);
        }

        #endregion

        #region Privates

        /// <summary>
        /// 言語対応した文字列を取得します。
        /// </summary>
        private static string ResStr(int no)
        {
            // Lookups are keyed by the class name plus the number, so renaming the class changes
            // which resource entries are found.
            return ViewerPlugin.ResStr.Get(typeof(McAccidentTableColumns).Name, no);
        }

        #endregion
    }
}

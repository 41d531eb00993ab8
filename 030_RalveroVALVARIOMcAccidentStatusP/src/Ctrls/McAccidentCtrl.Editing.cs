/*
 * Binds a McAccident record under edit to the controls of the accident panel, and reads the
 * controls back into it. The Flow property builds a new EditorFlow chain on each access:
 * editor_ConfigToCtl pushes Item into the controls, and editor_CtlToConfig reads them back, with
 * most write-backs gated on Editable. When the control is not editable, the text boxes drop their
 * scroll bars and their panels are sized to the text. CheckNonInputData clears the blank-field
 * coloring for every mode and then paints the required panels that are still empty for one mode.
 * CheckHasDiff compares Item and its documents with their source copies, and the button handlers
 * change Item directly and then call Draw(true).
 */
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances;
using GalleVio.AzureDb;
using GalleVio.McAccidentStatus;
using GalleVio.TimeBasedMaintenance;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using static GalleVio.TimeBasedMaintenance.ImpactLevelMixIn;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin.Ctrls
{
    public partial class McAccidentCtrl : UserControl
    {
        /// <summary>
        /// Itemと画面上の各コントロールの対応付け
        /// </summary>
        EditorFlow<McAccident> Flow => new EditorFlow<McAccident>(Item)
            .AddConfigToCtl(() =>
            {
                // These steps only fill display labels from Item and have no write-back. The
                // manuals, quotations and reports lists are shown by their titles.
                lblImpactLevel.Text = NameWithDescriptionForAccident(Item.ImpactLevel);
                lblStaffMailAddress.Text = Item.MaintenanceStaffMailAddress;
                this.lblManuals.SetMultiStrs(Manuals.ToList(x => x.Title));
                this.lblQuotations.SetMultiStrs(Quotations.ToList(x => x.Title));
                this.lblReports.SetMultiStrs(Reports.ToList(x => x.Title));
                lblWorkClassification.Text = WorkClassificationMixIn.Name(Item.WorkClassification);
                lblMcMaintenanceClassification.Text = McMaintenanceClassificationMixIn.Name(Item.McMaintenanceClassification);
                lblCauseClassification.Text = CauseClassificationMixIn.Name(Item.CauseClassification);
            })
            .Add(() =>
            {
                //----本アクションでは、"ItemにcbxImpactLevelの値を反映"はさせない。
                cbxImpactLevel.SelectItem(Item.ImpactLevel, ImpactLevelMixIn.GetAll(),
                    x => NameWithDescriptionForAccident(x));
            }, () =>
            {
                // When not Editable, the combo selection is never written back, so Item keeps the
                // impact level it already had.
                if (Editable) Item.ImpactLevel = cbxImpactLevel.SelectedItem(Item.ImpactLevel);
            })
            .Add(tbxMcPartsName, x => x.McPartsName)
            .Add(tbxMcPartsMaker, x => x.McPartsMaker)
            .Add(tbxMcPartsNo, x => x.McPartsNo)
            .AddConfigToCtl(() =>
            {
                // A default DateTime means the date is not set, so the label shows a resource
                // string instead of a formatted date.
                lblOccuredDate.Text = Item.OccuredDate.IsDefault()
                ? ResStr(1) //"未設定"
                : Item.OccuredDate.ToYYYYMMDD();
            })
            .Add(tbxMaintenanceName, x => x.MaintenanceName)
            .Add(() =>
            {
                tbxContent.Text = Item.Content;
                // When editable the box always scrolls. When read-only, the panel height is the
                // text's preferred height h0, capped at 100 except in ReadOnlyWhenCompleted mode.
                // For example, h0=240 in another read-only mode gives h1=100, and 100<240 turns on
                // the vertical scroll bar; h0=60 gives h1=60 and no scroll bar.
                if (Editable) tbxContent.ScrollBars = ScrollBars.Vertical;
                else
                {
                    var h0 = tbxContent.CalcPreferredHeight();
                    var h1 = Mode == McAccidentCtrlMode.ReadOnlyWhenCompleted
                    ? h0
                    : Math.Min(100, h0);
                    tbxContent.ScrollBars = h1 < h0 ? ScrollBars.Vertical : ScrollBars.None;
                    pnlContent.Height = h1;
                }
            }, () => { if (Editable) Item.Content = tbxContent.Text; })
            .Add(() =>
            {
                var xs = Item.MaintenanceStaffMailAddress.Split('@').ToList();
                tbxStaffMailAddressBody.Text = xs.FirstOrDefault();
                tbxStaffMailAddressDomain.Text = xs.LastOrDefault();
            }, () =>
            {
                // Stray '@' characters are removed so the rebuilt address has exactly one
                // separator. If both parts are blank, an empty string is stored; otherwise the
                // parts are joined even if one is empty, so "abc" plus an empty domain stores
                // "abc@". Unlike its neighbours, this write-back is not gated on Editable.
                var b = tbxStaffMailAddressBody.Text.Replace("@", "");
                var d = tbxStaffMailAddressDomain.Text.Replace("@", "");
                var isClear = b.IsNullOrWhiteSpace() && d.IsNullOrWhiteSpace();
                Item.MaintenanceStaffMailAddress = isClear ? ""
                : $"{b}@{d}";
            })
            .AddConfigToCtl(() =>
            {
                lblStartDate.Text = Item.StartDate.IsDefault()
                ? ResStr(2) //"未設定"
                : Item.StartDate.ToYYYYMMDD();

                lblEndDate.Text = Item.EndDate.IsDefault()
                ? ResStr(3) //"未設定"
                : Item.EndDate.ToYYYYMMDD();
            })
            .Add(nbxPlanned, x => x.PlannedManHours, x => x.ManHoursRange)
            .Add(nbxActual, x => x.ActualManHours, x => x.ManHoursRange)
            .AddConfigToCtl(() =>
            {
                // The numeric boxes accept typed text. A man-hours value near zero is shown as an
                // empty box instead of 0, so the field looks unfilled.
                nbxPlanned.CanInputText = true;
                nbxActual.CanInputText = true;

                if (Item.PlannedManHours.Nearly0()) nbxPlanned.Text = "";
                if (Item.ActualManHours.Nearly0()) nbxActual.Text = "";
            })
            .Add(nbxMoney, x => x.Money, x => x.MoneyRange)
            .AddConfigToCtl(() =>
            {
                nbxMoney.CanInputText = true;
                // InvalidMoney marks "no amount" and is shown as an empty box. The completion-mode
                // check for the money field tests the same value.
                if (Item.Money.NearlyEquals(Item.InvalidMoney)) nbxMoney.Text = "";
            })
            .Add(tbxCurrencySymbol, x => x.CurrencySymbol)
            .Add(tbxRemarks, x => x.Remarks)
            .AddConfigToCtl(() =>
            {
                // The two-argument overload sizes both pnlRemarks and its parent when the control
                // is read-only.
                SetScrollBarAndAdjustCtrlHeight(tbxRemarks, pnlRemarks);
            })
            .Add(tbxJudgmentCriteria, x => x.JudgmentCriteria)
            .Add(tbxCauses, x => x.Causes)
            .Add(tbxTreatmentDetails, x => x.TreatmentDetails)
            .Add(tbxRecurrencePrevention, x => x.RecurrencePreventions)
            .Add(tbxInspectionItemsAndResults, x => x.InspectionItemsAndResults)
            .Add(tbxNumericalData, x => x.NumericalData)
            .AddConfigToCtl(() =>
            {
                // Each section text box is paired with its header label. The three-argument
                // overload sizes the box, the label and the box's parent together.
                new (TextBox, LabelEx)[]
                {
                (tbxJudgmentCriteria, lblHdJudgeCriteria),
                (tbxCauses, lblHdCauses),
                (tbxTreatmentDetails, lblHdTreatmentDetails),
                (tbxRecurrencePrevention, lblHdRecurrencePrevention),
                (tbxInspectionItemsAndResults, lblHdInspectionItemsAndResults),
                (tbxNumericalData, lblHdNumericItems)
                }
                .ToList()
                .ForEach(x => SetScrollBarAndAdjustCtrlHeight(x.Item1, x.Item2, x.Item1.Parent));
            })
            .Add(() =>
            {
                // Each classification combo is filled with all values of its type, shown by name,
                // with Item's current value selected.
                cbxWorkClassification.SelectItem(
                    Item.WorkClassification,
                    WorkClassificationMixIn.GetAll(), x => WorkClassificationMixIn.Name(x));

                cbxMcMaintenanceClassification.SelectItem(
                    Item.McMaintenanceClassification,
                    McMaintenanceClassificationMixIn.GetAll(),
                    x => McMaintenanceClassificationMixIn.Name(x));

                cbxCauseClassification.SelectItem(
                    Item.CauseClassification,
                    CauseClassificationMixIn.GetAll(),
                    x => CauseClassificationMixIn.Name(x));

            }, () =>
            {
                // The classifications are read back only when Editable, the same rule as the
                // impact level.
                if (Editable)
                {
                    Item.WorkClassification = cbxWorkClassification.SelectedItem(Item.WorkClassification);
                    Item.McMaintenanceClassification = cbxMcMaintenanceClassification.SelectedItem(Item.McMaintenanceClassification);
                    Item.CauseClassification = cbxCauseClassification.SelectedItem(Item.CauseClassification);
                }
            })
            ;

        /// <summary>
        /// 編集不可能な時は、テキストの高さに合わせてコントロールの高さを調整する。
        /// </summary>
        /// <param name="tbx"></param>
        /// <param name="ctrl"></param>
        private void SetScrollBarAndAdjustCtrlHeight(TextBox tbx, Control ctrl)
        {
            // When editable, scroll bars are shown and sizes are left as they are. When read-only,
            // both ctrl and its parent are set to the text's preferred height, so the whole text
            // shows without scrolling.
            if (Editable) tbx.ScrollBars = ScrollBars.Both;
            else
            {
                tbx.ScrollBars = ScrollBars.None;
                ctrl.Height = tbx.CalcPreferredHeight();
                ctrl.Parent.Height = tbx.CalcPreferredHeight();
            }
        }
        /// <summary>
        /// 編集不可能な時は、テキストと見出しの高い方に合わせてコントロールの高さを調整する。
        /// </summary>
        /// <param name="tbx"></param>
        /// <param name="lblHd"></param>
        /// <param name="parent"></param>
        private void SetScrollBarAndAdjustCtrlHeight(TextBox tbx, Label lblHd, Control parent)
        {
            if (Editable) tbx.ScrollBars = ScrollBars.Both;
            else
            {
                tbx.ScrollBars = ScrollBars.None;
                // The taller of text and header wins. For example, text 40 and header 64 set the
                // box, label and parent all to 64, which keeps the row aligned.
                var h = Math.Max(tbx.CalcPreferredHeight(), lblHd.CalcPreferredHeight());

                tbx.Height = h;
                lblHd.Height = h;
                parent.Height = h;
            }
        }

        //===========
        // 総合アクション
        //===========

        /// <summary>
        /// Ctrl-->Item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editor_CtlToConfig(object sender, EventArgs e)
            => Flow.CtlToConfig();

        /// <summary>
        /// Item-->Ctrl
        /// </summary>
        private void editor_ConfigToCtl(object sender, EventArgs e)
            => Flow.ConfigToCtl();

        /// <summary>
        /// 編集可能な時、Itemの内容を検証する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void editor_Validate(object sender, EventArgs e)
        {
            // Validation runs only in editable modes; read-only items are never validated here.
            if (Editable) Item.Validate();
        }

        /// <summary>
        /// 画面上のコントロールの状態を更新する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ctrl_Change(object sender, EventArgs e)
        {
            // The editor is refreshed with the current Editable flag so the control states follow
            // the mode.
            editor.Update(Editable);
        }

        /// <summary>
        /// ターゲットアイテムと指定した文書（の一部情報）を持つリストの差を判定する
        /// </summary>
        /// <param name="srcItem"></param>
        /// <param name="dstItem"></param>
        /// <param name="srcDocs"></param>
        /// <param name="dstDocs"></param>
        /// <returns></returns>
        public static bool CheckHasDiff(
            McAccident srcItem,
            McAccident dstItem,
            List<McAccidentDocumentInfo> srcDocs,
            List<McAccidentDocumentInfo> dstDocs)
        {
            // The item counts as changed when its dump string differs from the source's, so any
            // field included in GetDump affects the result.
            var hasChangedItem = dstItem.GetDump() != srcItem.GetDump();

            // Documents count as changed if the counts differ, or if they are non-empty and their
            // sorted ids differ, so order does not matter. For example, src [3,1] and dst [1,3]
            // are unchanged, while dst [1,4] is changed. Two empty lists are unchanged, and [1,1]
            // against [1,2] is changed.
            var hasChangedDoc
                = dstDocs.Count != srcDocs.Count
                || dstDocs.Any() && dstDocs.Select(x => x.Id).OrderBy()
                .SequenceEqual(srcDocs.Select(x => x.Id).OrderBy()).Not();
            return hasChangedItem || hasChangedDoc;
        }
        /// <summary>
        /// 所属しているリストの差を判定する
        /// </summary>
        /// <returns></returns>
        public bool CheckHasDiff()
            => CheckHasDiff(SrcItem, Item, SrcDocuments, Documents);


        /// <summary>
        /// 指定したモードの際、未入力のコントロールの背景色を塗る
        /// </summary>
        public void CheckNonInputData()
            => CheckNonInputData(this.Mode);

        /// <summary>
        /// モードが変わった時も敢えて色を元に戻して、再度塗っている。
        /// </summary>
        /// <param name="mode"></param>
        public void CheckNonInputData(McAccidentCtrlMode mode)
        {
            // Colors are first reset for the check items of every mode, so panels painted under an
            // earlier mode are cleared before the panels for the requested mode are painted.
            McAccidentCtrlModeMixIn.GetAll()
                .Select(GetNoInputDataCheckItems)
                .Flat()
                .ToList()
                .ForEach(x => x.ResetBaseCtrlColor());
            GetNoInputDataCheckItems(mode)
                .CheckNoInputData();
        }

        /// <summary>
        /// モードが変わった時、未入力時に塗るコントロールの背景色は
        /// 初期化するように、敢えてリストを作る
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        private List<NoInputDataCheckItem> GetNoInputDataCheckItems(McAccidentCtrlMode mode)
        {
            // These local factories build the checks shared by several modes. Each check pairs a
            // resource label and a panel with a predicate that returns true when the field is
            // missing.
            NoInputDataCheckItem MaintName()
            => new NoInputDataCheckItem(ResStr(15), pnlMaintName, () => Item.MaintenanceName.IsNullOrWhiteSpace());//保全部署
            NoInputDataCheckItem MailAddress()
            => new NoInputDataCheckItem(ResStr(16), pnlMailAddress, () =>//メールアドレス(@で前後に２つあるか。
            {
                var xs = Item.MaintenanceStaffMailAddress.Split('@').ToList();
                // The address counts as missing when it has no '@' or when the first or last part
                // is blank. So "abc@", which the write-back above can store, is still flagged
                // here.
                return xs.Count < 2 || xs.FirstOrDefault().IsNullOrWhiteSpace() || xs.LastOrDefault().IsNullOrWhiteSpace();
            });
            NoInputDataCheckItem StartDate()
            => new NoInputDataCheckItem(ResStr(17), pnlStartDate, () => Item.StartDate.IsDefault());//開始日

            // The mode decides which fields are required. Any mode not listed returns an empty
            // list, so nothing is painted.
            switch (mode)
            {
                // Adding an accident requires only the impact level and the occurred date.
                case McAccidentCtrlMode.EditableWhenAdd:
                    return new List<NoInputDataCheckItem>
                    {
                        new NoInputDataCheckItem(ResStr(4), pnlImpact, () => Item.ImpactLevel == default),//影響レベル
                        new NoInputDataCheckItem(ResStr(5), pnlOccuredDate, () => Item.OccuredDate.IsDefault()),//発生日
                    };
                // Starting work requires the impact level, content, staff mail address and start
                // date.
                case McAccidentCtrlMode.EditableWhenStart:
                    return new List<NoInputDataCheckItem>
                    {
                        new NoInputDataCheckItem(ResStr(4), pnlImpact, () => Item.ImpactLevel == default),//影響レベル
                        new NoInputDataCheckItem(ResStr(6), pnlContent, () => Item.Content.IsNullOrWhiteSpace()),//要因
                        MailAddress(),
                        StartDate(),
                    };
                // Completion requires the part details, maintenance name, mail address, start and
                // end dates, actual man-hours, money and currency symbol. Zero man-hours and the
                // InvalidMoney value count as empty.
                case McAccidentCtrlMode.EditableWhenComplete:
                    return new List<NoInputDataCheckItem>
                    {
                        new NoInputDataCheckItem(ResStr(7), pnlMcPartsName, () => Item.McPartsName.IsNullOrWhiteSpace()),//部品名
                        new NoInputDataCheckItem(ResStr(8), pnlMcPartsMaker, () => Item.McPartsMaker.IsNullOrWhiteSpace()),//部品メーカ
                        new NoInputDataCheckItem(ResStr(9), pnlMcPartsNo, () => Item.McPartsNo.IsNullOrWhiteSpace()),//部品番号
                        MaintName(),
                        MailAddress(),
                        StartDate(),
                        new NoInputDataCheckItem(ResStr(10), pnlEndDate, () => Item.EndDate.IsDefault()),//終了日
                        new NoInputDataCheckItem(ResStr(11), pnlActual, () => Item.ActualManHours.Nearly0()),//実績工数
                        new NoInputDataCheckItem(ResStr(12), pnlMoney, () => Item.Money.NearlyEquals(Item.InvalidMoney)),//金額
                        new NoInputDataCheckItem(ResStr(13), pnlSymbol, () => Item.CurrencySymbol.IsNullOrWhiteSpace()),//記号
                    };
                // Read-only modes fall here, so they have no required fields.
                default:
                    return new List<NoInputDataCheckItem> { };
            }
        }


        /// <summary>
        /// 文書は複数あるし、登録には時間がかかるので、このフォームより前に登録する
        /// （保全台帳と同じ）。
        /// そして、当画面ではTitleやFile名やPath名などチェックが有るので
        /// EditorFlowを使わず別にしている。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDocuments_Click(object sender, EventArgs e)
        {
            // If the document form reports no edit, nothing changes. Otherwise the flag is stored,
            // the document list is reflected into Item, and the panel is redrawn.
            var edited = DocumentCondition.ShowForm(this);
            if (edited.Not()) return;//何も処理が無い
            EditedDocuments = edited;
            DocumentCondition.Reflect(Item, Documents);
            Draw(true);
        }
        /// <summary>
        /// 発生日選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOccuredDate_Click(object sender, EventArgs e)
        {
            // The date form gets a getter and a setter on Item plus a redraw callback, so the
            // chosen date is written straight to Item rather than through Flow.
            DateSelectForm.ShowAndSelectDate(btnOccuredDate, () => Item.OccuredDate,
                date => Item.OccuredDate = date,
                () => Draw(true));
        }
        /// <summary>
        /// 開始日選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnStartDate_Click(object sender, EventArgs e)
        {
            DateSelectForm.ShowAndSelectDate(btnStartDate, () => Item.StartDate,
                date => Item.StartDate = date,
                () => Draw(true));
        }
        /// <summary>
        /// 終了日選択
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEndDate_Click(object sender, EventArgs e)
        {
            DateSelectForm.ShowAndSelectDate(btnEndDate, () => Item.EndDate,
                date => Item.EndDate = date,
                () => Draw(true));
        }
        /// <summary>
        /// 終了日クリア
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClearEndDate_Click(object sender, EventArgs e)
        {
            // A new DateTime() is the default value, which the labels and required-field checks
            // treat as unset.
            Item.EndDate = new DateTime();
            Draw(true);
        }

        /// <summary>
        /// Resource strings are looked up by this control's name and a number, with the same
        /// numbers used in the labels above.
        /// </summary>
        private static string ResStr(int no) => ViewerPlugin.ResStr.Get(nameof(McAccidentCtrl), no);

        /// <summary>
        /// The designer-created components are disposed only on an explicit dispose, before the
        /// base class disposes the control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

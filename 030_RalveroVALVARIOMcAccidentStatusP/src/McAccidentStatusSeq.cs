/*
 * Runs a machine-accident status window. It loads the machines and the full-access machine ids,
 * keeps a working copy of the plugin config, and runs accident and document searches together with
 * fetching machine images. It then builds table rows for the machines on display. ShowForm fills
 * Mcs first. UpdateAccidentsAndGetMcImages fills Accidents and AccidentDocumentInfos, and SelectMc
 * or SelectNoMc sets DisplayMcs. SetUpTableData derives DisplayAccidents, which the row, view and
 * document methods read. Dialogs that return OK call UpdateForm, and closing the form writes the
 * config back and disposes the cached images.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Columns;
using Ralvero.VALVARIO.KMLib.Forms;
using Ralvero.VALVARIO.KMLib.McImages;
using Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Documents;
using Ralvero.VALVARIO.McAccidentStatusPlugin.Forms;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;

namespace Ralvero.VALVARIO.McAccidentStatusPlugin {
    public class McAccidentStatusSeq {
        /// <summary>
        /// Created in the constructor with this instance, so the form can call back into the
        /// members below.
        /// </summary>
        McAccidentStatusForm Form { get; }

        /// <summary>
        /// Recomputed on every access. It filters Mcs by the committed SearchCondition, so the
        /// result keeps the order of Mcs, not the order of the id list.
        /// </summary>
        public List<MachineInfo> SelectedMcs => GetSelectedMcs( SearchCondition);
        public List<MachineInfo> GetSelectedMcs(McAccidentSearchCondition searchCondition) {
            return Mcs.Where( x => searchCondition.SelectedMcIdList.Contains( x.McId)).ToList();
        }

        /// <summary>
        /// Set only when exactly one machine is displayed. With zero machines, or several (as after
        /// choosing the "all selected" entry), it is null, and so are the image and full-access
        /// values.
        /// </summary>
        public MachineInfo DisplayMc => ( DisplayMcs.Count == 1) ? DisplayMcs.First() : null;
        public bool DisplayMcIsFullAccess => DisplayMc != null && FullAccessMcIds.Contains( DisplayMc.McId);
        public System.Drawing.Bitmap DisplayMcImg => ( DisplayMc == null) ? null : GetDisplayImg( DisplayMc.McId);
        public Config Config { get; } = new Config();
        /// <summary>
        /// Holds the condition of the last search that finished. Config.SearchCondition is the one
        /// being edited, and it is copied here only when a search completes.
        /// </summary>
        McAccidentSearchCondition SearchCondition { get; } = new McAccidentSearchCondition();
        public McImgSeq McImgSeq { get; } = new McImgSeq();

        public List<MachineInfo> Mcs { get; private set; } = new List<MachineInfo>();
        public List<string> FullAccessMcIds { get; private set; } = new List<string>();

        public List<MachineInfo> DisplayMcs { get; protected set; } = new List<MachineInfo>();

        /// <summary>
        /// Keyed by machine id, as SetUpTableData looks it up by McId.
        /// </summary>
        public Dictionary<string, List<McAccident>> Accidents { get; private set; } = new Dictionary<string, List<McAccident>>();
        /// <summary>
        /// Keyed by accident Id. It holds only the accidents of the machines in DisplayMcs.
        /// </summary>
        public Dictionary<string, McAccident> DisplayAccidents { get; private set; } = new Dictionary<string, McAccident>();
        /// <summary>
        /// Keyed by accident Id, matching the TryGetValue on accident.Id during the search.
        /// </summary>
        public Dictionary<string, List<McAccidentDocumentInfo>> AccidentDocumentInfos { get; private set; } = new Dictionary<string, List<McAccidentDocumentInfo>>();

        public McAccidentStatusSeq() {
            Form = new McAccidentStatusForm( this);
        }

        public void ShowForm() {
            // Order matters: the plugin config is copied first, so the committed condition starts
            // from the saved one before the machines are loaded.
            Config.CopyFrom( ViewerPlugin.Config);
            SearchCondition.CopyFrom( Config.SearchCondition);
            (Mcs, FullAccessMcIds) = Program.Viewer.DbManager.GetAllMcInfosAndFullAccessMcIds(
                enableOnly: true,
                strokesRefresh: false);
            // With no saved selection, it defaults to the machines of the user's own company that
            // also have full access. The committed condition is then copied again so both
            // conditions agree.
            if ( Config.SearchCondition.SelectedMcIdList.IsNullOrEmpty()) {
                Config.SearchCondition.SelectedMcIdList =
                    Mcs.Where( x => x.IsMyCompany && FullAccessMcIds.Contains( x.McId)).ToList( x => x.McId);
                SearchCondition.CopyFrom( Config.SearchCondition);
            }
            Form.FormClosed += Form_FormClosed;
            Program.Viewer.AddChildForm( Form);
        }
        void Form_FormClosed( object sender, FormClosedEventArgs e) {
            // The handler removes itself, so the form's close is handled once per ShowForm call.
            Form.FormClosed -= Form_FormClosed;
            // Persists the edited config to the plugin and frees the cached images.
            ViewerPlugin.Config.CopyFrom( Config);
            McImgSeq.DisposeMcImgs();
        }

        public void ReloadDisplayMcImg() {
            // Reloading needs a single displayed machine; with several or none it does nothing.
            if ( DisplayMc == null) {
                return;
            }
            McImgSeq.ReloadMcImg( DisplayMc.McId);
        }

        System.Drawing.Bitmap GetDisplayImg( string selectedMcId) {
            return McImgSeq.GetDisplayImg( selectedMcId);
        }

        public List<MachineInfo> GetSelectedMcItems() {
            var ret = SelectedMcs.ToList();
            // With more than one selected machine, a synthetic "all selected" entry is added. It
            // is inserted before sorting, so its final position is decided by the sort comparison.
            if ( SelectedMcs.Count > 1) {
                ret.Insert( 0, McInfoForAllSelected);
            }
            ret.Sort( ( x, y) => MachineInfo.GetSortComparison( isDetail:false)( x, y));
            return ret;
        }

        public string ConvertMcItemToName( MachineInfo mcItem) {
            // Blank parts are dropped before joining. For example, factory "A", blank building,
            // line "L1" and name "M" give "A - L1 - M".
            return new List<string> {
                    mcItem.Factory,
                    mcItem.Building,
                    mcItem.LineName,
                    mcItem.Name,
                }.RemoveNullOrWhiteSpace().JoinStr( " - ");
        }

        public void SelectNoMc() {
            DisplayMcs = new List<MachineInfo>();
        }

        public List<MachineInfo> SelectMc( MachineInfo mcItem) {
            // The synthetic entry is recognized by an invalid id plus a matching name, because
            // McInfoForAllSelected builds a new instance each time and a reference check would
            // fail.
            System.Func<MachineInfo, bool> IsForAllSelected = mcInfo =>
                mcInfo.ValidMcId.Not() && mcInfo.Name == McInfoForAllSelected.Name;
            var ret = new List<MachineInfo>();
            // A valid id displays just that machine; the synthetic entry displays all selected
            // machines; anything else displays none.
            if ( mcItem.ValidMcId) {
                ret = new List<MachineInfo> { mcItem };
            }
            if ( IsForAllSelected( mcItem)) {
                ret = SelectedMcs.ToList();
            }
            DisplayMcs = ret;
            return ret;
        }

        static MachineInfo McInfoForAllSelected =>
            new MachineInfo { Name = ResStr( 1) };

        public bool UpdateAccidentsAndGetMcImages( bool cancelable) {
            // The search works on a clone, so the committed state stays unchanged unless both
            // phases finish.
            var searchCondition = Config.SearchCondition.CloneAndCast<McAccidentSearchCondition>();
            // Restricts completed accidents to those ending no earlier than 31 days before today.
            searchCondition.CompletedMinEndDate = System.DateTime.Today - 31.Day();
            Dictionary<string, List<McAccident>> accidents = null;
            Dictionary<string, List<McAccidentDocumentInfo>> accidentDocumentInfos = null;
            // Images are fetched into a temporary holder and handed to the kept McImgSeq only on
            // success.
            var mcImgSeq = new McImgSeq();
            var doneSearch = false;
            if ( cancelable) {
                // Cancellation is checked between each step. An early return leaves doneSearch
                // false, so the method returns false and keeps the previous results.
                Skin.ForcedCancelableProgress( ResStr( 2), args => {
                    accidents = Program.Viewer.Service.SearchDwhMcAccidents( searchCondition);
                    if ( args?.CancellationPending == true) {
                        return;
                    }
                    accidentDocumentInfos = Program.Viewer.Service.SearchDwhMcAccidentDocumentInfos( new SearchMcAccidentDocumentInfoArgs {
                            MaintenanceIds = accidents.Values.Flat().ToList( x => x.Id),
                    });
                    if ( args?.CancellationPending == true) {
                        return;
                    }
                    // Marks each accident that has document infos; accidents without an entry are
                    // skipped.
                    foreach ( McAccident accident in accidents.Values.Flat()) {
                        if ( args?.CancellationPending == true) {
                            return;
                        }
                        if ( accidentDocumentInfos.TryGetValue( accident.Id, out List<McAccidentDocumentInfo> documentInfos).Not()) {
                            continue;
                        }
                        accident.SetHasDocuments( documentInfos);
                    }
                    if ( args?.CancellationPending == true) {
                        return;
                    }
                    doneSearch = true;
                });
            } else {
                // Runs the same steps as the cancelable path, with no cancellation checks.
                Skin.Progress( ResStr( 2), () => {
                    accidents = Program.Viewer.Service.SearchDwhMcAccidents( searchCondition);
                    accidentDocumentInfos = Program.Viewer.Service.SearchDwhMcAccidentDocumentInfos( new SearchMcAccidentDocumentInfoArgs {
                            MaintenanceIds = accidents.Values.Flat().ToList( x => x.Id),
                    });
                    foreach ( McAccident accident in accidents.Values.Flat()) {
                        if ( accidentDocumentInfos.TryGetValue( accident.Id, out List<McAccidentDocumentInfo> documentInfos).Not()) {
                            continue;
                        }
                        accident.SetHasDocuments( documentInfos);
                    }
                    doneSearch = true;
                });
            }
            if ( doneSearch.Not()) {
                return false;
            }
            var doneGetImgs = false;
            if ( cancelable) {
                Skin.ForcedCancelableProgress( ResStr( 3), args => {
                    // Uses the cloned condition's selection, since the committed one is not
                    // updated until the end.
                    var selectedMcs = this.GetSelectedMcs( searchCondition);
                    mcImgSeq.GetMcImgsWithNoDisposing( selectedMcs, useCache:true);
                    if ( args?.CancellationPending == true) {
                        // The temporary images are disposed on cancel, as they will not be handed
                        // over.
                        mcImgSeq.DisposeMcImgs();
                        return;
                    }
                    doneGetImgs = true;
                });
            } else {
                Skin.Progress( ResStr( 3), () => {
                    var selectedMcs = this.GetSelectedMcs( searchCondition);
                    mcImgSeq.GetMcImgsWithNoDisposing( selectedMcs, useCache:true);
                    doneGetImgs = true;
                });
            }
            if ( doneGetImgs.Not()) {
                return false;
            }
            // The committed condition, results and images are replaced together only after both
            // phases succeed.
            SearchCondition.CopyFrom( searchCondition);
            Accidents = accidents;
            AccidentDocumentInfos = accidentDocumentInfos;
            McImgSeq.SetMcImgs( mcImgSeq.McImgs);
            return true;
        }

        public Dictionary<string, bool> ClmVisibles => Config.AccidentClmVisibles;
        /// <summary>
        /// Builds a new list on each access. Each displayed accident is cloned by name into a row,
        /// and its machine is looked up in DisplayMcs, falling back to an empty MachineInfo.
        /// </summary>
        public SortableBindingList<McAccidentTableColumns> AccidentsRows => new SortableBindingList<McAccidentTableColumns>(
            DisplayAccidents.Values.ToList( x => {
                var clm = NameBasedConverter.Clone<McAccidentTableColumns>( x);
                clm.McInfo =
                    DisplayMcs.Find( y => y.McId == clm.McId) ??
                    new MachineInfo();
                return clm;
            }));

        public void SetUpTableData() {
            // Gathers the accidents of every displayed machine, using an empty list for machines
            // with none, and keys them by accident Id.
            DisplayAccidents = DisplayMcs.ToList( x => Accidents.ValueOrDefault( x.McId, new List<McAccident>())).Flat().ToDictionary( x => x.Id, x => x);
        }

        public bool SelectVisibleColumn( IWin32Window owner, List<string> visibleClms) {
            // The given columns are forced visible in the config's dictionary before the dialog
            // opens. The method returns whether the user changed the settings.
            visibleClms.ForEach( x => ClmVisibles[ x] = true);
            var updated = CommonColumnVisibleSelectForm.SelectAndReflectSettingsWithOk(
                    owner,
                    McAccidentTableColumns.GetInfos(),
                    ClmVisibles);
            return updated;
        }

        public void AddAccident() {
            var form = new McAccidentAddForm();
            // The image is null when no single machine is displayed or the machine has no image.
            form.Init( DisplayMc, DisplayMcImg?.Clone() as Bitmap);
            if ( form.ShowDialogAndDispose( Form).IsOk()) {
                UpdateForm();
            }
        }

        void UpdateForm() {
            // The committed condition is copied back into Config before the form refreshes, so the
            // refresh searches with what was last committed.
            Config.SearchCondition.CopyFrom( SearchCondition);
            Form.Update( DisplayMc, false);
        }

        public (MachineInfo mcItem, Bitmap clonedImg) GetMcAndClonedImg( string mcId) {
            // The machine is null when the id is not among the displayed machines.
            return (
                DisplayMcs.Find( x => x.McId == mcId),
                GetDisplayImg( mcId)?.Clone( ) as Bitmap
            );
        }

        public void ShowAccident( string maintenanceId) {
            // Unknown ids are ignored.
            if ( DisplayAccidents.TryGetValue( maintenanceId, out var accident).Not()) {
                return;
            }
            var (mcItem, clonedImg) = this.GetMcAndClonedImg( accident.McId);

            bool updated = false;
            // Completed accidents open McAccidentViewForm and others open McAccidentEditForm. Both
            // receive the accident's document infos, or an empty list.
            if ( accident.State == GalleVio.McAccidentStatus.McAccidentState.Complete) {
                var form = new McAccidentViewForm();
                form.Init( mcItem, clonedImg, accident, AccidentDocumentInfos.ValueOrDefault( accident.Id, new List<McAccidentDocumentInfo>()));
                updated = form.ShowDialogAndDispose( Form).IsOk();
            } else {
                var form = new McAccidentEditForm();
                form.Init( mcItem, clonedImg, accident, AccidentDocumentInfos.ValueOrDefault( accident.Id, new List<McAccidentDocumentInfo>()));
                updated = form.ShowDialogAndDispose( Form).IsOk();
            }

            if ( updated) {
                this.UpdateForm();
            }
        }
        public void ShowDocumentList( string maintenanceId) {
            if ( DisplayAccidents.TryGetValue( maintenanceId, out var accident).Not()) {
                return;
            }
            var (mcItem, clonedImg) = this.GetMcAndClonedImg( accident.McId);

            var condition = new McAccidentDocumentCondition();
            // The list opens in create-capable mode; the form refreshes only when ShowForm reports
            // a change.
            var formMode = McMaintenanceDocumentFormMode.CanCreate;
            condition.Init( accident, AccidentDocumentInfos.ValueOrDefault( accident.Id, new List<McAccidentDocumentInfo>()), formMode, exceptreport:false);
            if ( condition.ShowForm( Form, mcItem, clonedImg, accident)) {
                UpdateForm();
            }
        }

        static string ResStr( int no) {
            // Strings are looked up by this class's section name and a number.
            return ViewerPlugin.ResStr.Get( "McAccidentStatusSeq", no);
        }

    }
}

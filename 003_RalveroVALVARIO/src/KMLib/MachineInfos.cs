/*
 * Keeps a list of machine records that callers can only read, reloaded in place by Refresh and
 * then searched or offered in selection dialogs. Refresh gets the records from the database
 * manager, or from the service's tool-maker query when forToolMaker is set, and then replaces the
 * contents held in the protected Items list. Every lookup and dialog works on whatever the last
 * Refresh loaded, so the collection is empty until Refresh has run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using GalleVio;
using Encoding = System.Text.Encoding;

namespace Ralvero.VALVARIO.KMLib
{
    public class MachineInfos : ReadOnlyCollection<MachineInfo>, Plugin.IMachineInfos
    {
        /// <summary>
        /// Passed to GetMcList only, so it has no effect on the tool-maker path.
        /// </summary>
        public bool ProgressEnabled { get; set; } = true;
        //
        public MachineInfos()
            : base(new List<MachineInfo>())
        {
        }
        //
        public void Refresh( bool myCompanyOnly )
        {
            // With every other flag false, this form always takes the database path.
            Refresh( myCompanyOnly, false, false, false, false );
        }
        //
        public void Refresh( bool myCompanyOnly, bool forToolMaker, bool enableOnly, bool strokesRefresh, bool addDataDisclosureToMaker )
        {
            Skin.Log( this.Method(), () =>
            {
                List<MachineInfo> items;
                if (forToolMaker.Not())
                {
                    // myCompanyOnly, enableOnly, strokesRefresh and addDataDisclosureToMaker are
                    // used only here, on the database path.
                    if (App.DbManager.GetMcList( out items, myCompanyOnly, enableOnly, strokesRefresh, addDataDisclosureToMaker, ProgressEnabled ).Not())
                    {
                        App.ThrowException();
                    }
                }
                else
                {
                    // This path ignores the other filter flags and builds each record from its
                    // info key with MachineInfo.FromInfoKey.
                    items = App.Service.GetMcInfosForToolMaker().Select( MachineInfo.FromInfoKey ).ToList();
                }
                // Clearing and refilling the wrapped list in place means anyone holding this
                // collection sees the new records.
                Items.Clear();
                Items.AddMany( items.ToArray() );
            } );
        }

        public List<MachineInfo> MyCompanyMcs()
        {
            var user = App.Service.OperationUserName.ToUpper();
            // Both names are upper-cased, so a user "abc" matches an EditUser of "ABC".
            return Items.Where(x => x.EditUser.ToUpper().Equals(user)).ToList();
        }
        //
        public List<MachineInfo> SelectItems( IWin32Window owner, IList<MachineInfo> selectedMcs = null )
        {
            // ToList hands the dialog a copy, so it cannot add to or remove from this collection.
            return MachineInfoMixIn.SelectItems( Items.ToList(), owner, false, selectedMcs );
        }
        //
        public MachineInfo SelectItem( IWin32Window owner, MachineInfo selectedMc = null, bool majorTypeSelectEnable = true, Func<IMachineInfoLite, bool> selectFilter = null )
        {
            return MachineInfoMixIn.SelectItem( Items.ToList(), owner, selectedMc, majorTypeSelectEnable, selectFilter );
        }
        //
        public MachineInfo SelectItem( IWin32Window owner, MachineMajorType majorType, MachineInfo selectedMc = null )
        {
            // Only machines of majorType are offered, and the dialog is given
            // majorTypeSelectEnable false.
            return MachineInfoMixIn.SelectItem( Items.Where( x => x.MajorType == majorType ).ToList(), owner, selectedMc, false, null );
        }
        //
        public List<MachineInfo> GetItemsFromId( IList<string> ids )
        {
            // Results follow collection order, not the order of ids, and a repeated id does not
            // repeat a record.
            return Items.Where( x => ids.Contains( x.McId ) ).ToList();
        }
        //
        public MachineInfo GetItemFromId( string id )
        {
            // Returns null when no record has this id, and the first match if several do.
            return Items.FirstOrDefault( x => x.McId == id );
        }
    }
}

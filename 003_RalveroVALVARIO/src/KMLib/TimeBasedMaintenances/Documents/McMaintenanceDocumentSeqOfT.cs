/*
 * Holds a document list's editing logic over a McMaintenanceDocumentCondition; adds and deletes
 * edit the condition's DocInfos lists. Init must run first, because Mode and every list access go
 * through SrcCondition. Outside Entry mode, Registor and Delete(id) reach the service at once. In
 * Entry mode, new files wait in the condition's Pending with their bytes, and removals wait for
 * Refresh to diff DocInfos against SrcDocInfos.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GalleVio.TimeBasedMaintenance;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.TimeBasedMaintenances.Documents
{
    /// <summary>The document list's work: add (upload), download and delete, at once or (Entry) kept in the condition.</summary>
    public abstract class McMaintenanceDocumentSeq<T> : IMcMaintenanceDocumentSeq where T : McMaintenanceDocumentInfoBase, new()
    {
        public McMaintenanceDocumentCondition<T> SrcCondition { get; private set; }
        public McMaintenanceDocumentFormMode Mode => SrcCondition.Mode;
        public MachineInfo McInfo { get; private set; }
        public Bitmap McImg { get; private set; }
        public bool IsDisplayedFullInfo => McInfo != null;
        public bool IsDisplayedMainInfo => Mode != McMaintenanceDocumentFormMode.CanCreate;
        /// <summary>
        /// CanCreate, Edit and Entry allow editing; every other mode is view only. Of these, only
        /// Entry defers sending.
        /// </summary>
        public bool IsEditable => Mode == McMaintenanceDocumentFormMode.CanCreate || Mode == McMaintenanceDocumentFormMode.Edit || Mode == McMaintenanceDocumentFormMode.Entry;
        public bool WillImidiatelySend => Mode != McMaintenanceDocumentFormMode.Entry;
        public bool Changed { get; private set; }

        public void Init(McMaintenanceDocumentCondition<T> srcCondition, MachineInfo mcInfo, Bitmap mcImg)
        {
            SrcCondition = srcCondition;
            McInfo = mcInfo;
            McImg = mcImg;
        }

        protected abstract string DownloadDirName { get; }
        protected abstract McMaintenanceDocumentFormBase CreateForm();
        protected abstract T CreateInfoInner();
        public virtual string GetFormName() => "";
        public abstract void Registor(T info, byte[] bytes);
        public abstract void Delete(string id);
        public abstract List<byte> GetBinaries(string id);

        internal McMaintenanceDocumentFormBase CreateFormOf() => CreateForm();

        public List<T> GetInfos(McMaintenanceDocumentType type) => SrcCondition.DocInfos.TryGetValue(type, out var list) ? list : new List<T>();

        public List<McMaintenanceDocumentType> Types => SrcCondition.DocInfos.Keys.ToList();

        /// <summary>Adds the file as a document of the type; sent now unless the mode keeps it.</summary>
        public T Add(McMaintenanceDocumentType type, string path)
        {
            // The whole file is read into memory, so in Entry mode Pending holds every added
            // file's bytes until Refresh sends them.
            var info = CreateInfoInner();
            info.Type = type;
            info.Title = Path.GetFileName(path);
            var bytes = File.ReadAllBytes(path);
            if (WillImidiatelySend) Registor(info, bytes);
            else SrcCondition.Pending[info] = bytes;
            // The info joins the condition's DocInfos list, so the form shows it on the next
            // redraw. Nothing in this class resets Changed, and it is what ShowForm and HasDiff
            // report.
            GetInfos(type).Add(info);
            Changed = true;
            return info;
        }

        public void Delete(T info)
        {
            // A document still in Pending was never sent, so it is only dropped from Pending. A
            // sent one is deleted on the service now, or in Entry mode by Refresh once it is
            // missing from DocInfos.
            if (WillImidiatelySend && SrcCondition.Pending.ContainsKey(info).Not()) Delete(info.Id);
            SrcCondition.Pending.Remove(info);
            SrcCondition.DocInfos.Values.ToList().ForEach(x => x.Remove(info));
            Changed = true;
        }

        /// <summary>
        /// This is a new dictionary with cast copies of the lists; changing these lists does not
        /// change DocInfos.
        /// </summary>
        public Dictionary<McMaintenanceDocumentType, List<McMaintenanceDocumentInfoBase>> Infos =>
            SrcCondition.DocInfos.ToDictionary(x => x.Key, x => x.Value.Cast<McMaintenanceDocumentInfoBase>().ToList());

        public void Add(IWin32Window owner, McMaintenanceDocumentType type)
        {
            using (var dialog = new OpenFileDialog())
                if (dialog.ShowDialog(owner) == DialogResult.OK) Add(type, dialog.FileName);
        }

        public void Delete(McMaintenanceDocumentInfoBase info) => Delete((T)info);

        /// <summary>Downloads the document into the temporary folder and opens it.</summary>
        public void Open(McMaintenanceDocumentInfoBase info) => System.Diagnostics.Process.Start(Download((T)info, Path.GetTempPath()));

        public bool HasDiff() => Changed;

        /// <summary>Writes the document into dir\DownloadDirName and gives its path.</summary>
        public string Download(T info, string dir)
        {
            // Pending bytes are checked first, so a file kept in Entry mode can be opened before
            // it is sent. Example: the temp path as dir, DownloadDirName "Maintenance" and Title
            // "a.pdf" give temp\Maintenance\a.pdf. CreateDirectory returns an existing folder, and
            // WriteAllBytes overwrites a file of the same name.
            var bytes = SrcCondition.Pending.TryGetValue(info, out var kept) ? kept : GetBinaries(info.Id).ToArray();
            var dst = Directory.CreateDirectory(Path.Combine(dir, DownloadDirName)).FullName;
            var path = Path.Combine(dst, info.Title);
            File.WriteAllBytes(path, bytes);
            return path;
        }
    }
}

/*
 * Holds one image-judgement setting while a sequence of pages edits it. New or Edit starts an
 * edit, Complete validates the setting and saves it through the subclass's UpdateConfigs, and
 * Cancel ends the edit. Config is the shared state, and CreatePage hands each page this object in
 * its Tag. The machine's photo list is read once per machine id and reused until it is forced or
 * cleared. RefreshImage reuses a single photo bitmap while its machine/photo key still matches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib.ToolRelated;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.AzureDb;
using GalleVio.AzureDb.SearchConditions;
using GalleVio.ServiceArgses;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    /// <summary>
    /// Edits one image-judgement setting through the pages of GetPages, in that order: a new one
    /// (New) or a copy of a stored one (Edit). The last page calls Complete, which saves it.
    /// </summary>
    internal abstract class ConfigEditSeqBase
    {
        public ConfigForm Form { get; set; }

        public IImageJudgeConfig Config { get; set; }

        public bool IsEditing => Config != null;

        /// <summary>The machine's photos of the last PhotoDays days, newest first (at most PhotoLimit).</summary>
        public List<Photo> Photos { get; private set; } = new List<Photo>();
        string PhotosKey { get; set; } = "";
        const int PhotoDays = 30;
        const int PhotoLimit = 200;

        protected abstract IImageJudgeConfig CreateConfig();
        public abstract Tool Tool { get; }
        public abstract void SelectTool(IWin32Window owner);
        protected abstract void UpdateConfigs(IImageJudgeConfig config);
        public abstract List<(Type pageType, string headerText)> GetPages();

        public void New(string mcId)
        {
            // Clear runs first, so photos read for the previous machine are not reused for the new
            // setting.
            Clear();
            Config = CreateConfig();
            Config.Id = DateGuid.NewStr();
            Config.McId = mcId;
        }

        public void Edit(IImageJudgeConfig config)
        {
            Clear();
            Config = config.Clone();
        }

        /// <summary>Ends the edit without saving.</summary>
        public void Cancel()
        {
            Clear();
            Config = null;
        }

        /// <summary>Saves the setting and ends the edit.</summary>
        public void Complete()
        {
            Config.Validate();
            Save();
            // Cancel after Save drops Config and the photo cache, so IsEditing becomes false. If
            // Validate or Save throws, Config is kept and the edit continues.
            Cancel();
        }

        protected virtual void Clear()
        {
            Photos = new List<Photo>();
            PhotosKey = "";
        }

        protected virtual void Save()
        {
            Config.UpdateDate = DateTimeOffset.Now;
            UpdateConfigs(Config);
        }

        public void RefreshPhotos(bool force)
        {
            // PhotosKey records the machine the list was read for, so the list is read again only
            // when McId differs or force is set.
            if (!force && PhotosKey == Config.McId)
            {
                return;
            }

            // The window runs from PhotoDays days before today up to the start of tomorrow, sorted
            // by Id in descending order.
            var condition = new PhotoSearchCondition
            {
                FromDate = DateTime.Today.AddDays(-PhotoDays),
                ToDate = DateTime.Today.AddDays(1),
                McIdFilterEnabled = true,
                SelectedMcIdList = new List<string> { Config.McId },
                SortColumn = nameof(Photo.Id),
                Acending = false,
            };
            Photos = Program.Viewer.Service.SearchDwhPhoto(condition, PhotoLimit, 0).ResultList;
            PhotosKey = Config.McId;
        }

        /// <summary>
        /// The photo of photoId; image when imageKey still names it (changed false), otherwise read
        /// from the service (null when there is none).
        /// </summary>
        protected (bool changed, Bitmap image, string imageKey) RefreshImage(string photoId, Bitmap image, string imageKey)
        {
            var key = $"{Config.McId}/{photoId}";
            // Example: with McId M1 and photoId P5 the key is M1/P5. A later call passing that key
            // and the bitmap it returned gets the same bitmap back without a service call.
            if (image != null && key == imageKey)
            {
                return (false, image, imageKey);
            }

            // A null or empty photoId returns changed with no image, and the key is still
            // recorded.
            if (photoId.IsNullOrEmpty())
            {
                return (true, null, key);
            }

            var ret = Program.Viewer.Service.GetPhotoFile(new GetPhotoFileArgs { McId = Config.McId, PhotoId = photoId });
            return (true, ret.Exist ? ret.Bytes.ToBitmap() : null, key);
        }

        /// <summary>
        /// The key built above always contains "/", so it never equals the empty key passed here
        /// and the photo is always read again.
        /// </summary>
        protected (bool changed, Bitmap image, string imageKey) RefreshImage(string photoId, Bitmap image) => RefreshImage(photoId, image, "");

        public Control CreatePage(int index)
        {
            var pages = GetPages();
            // Page types need a public parameterless constructor for Activator.CreateInstance.
            var page = (Control)Activator.CreateInstance(pages[index].pageType);
            page.Tag = this;
            page.Text = pages[index].headerText;
            return page;
        }

        public int IndexOf(Control page) => GetPages().FindIndex(x => x.pageType == page.GetType());

        public Control CreateNextPage(Control page) => CreatePage(IndexOf(page) + 1);

        /// <summary>
        /// IndexOf gives -1 for a page type that GetPages does not list, so CreateNextPage then
        /// creates the first page.
        /// </summary>
        public Control CreatePrevPage(Control page) => CreatePage(Math.Max(0, IndexOf(page) - 1));
    }
}

/*
 * Loads an image file into an IplImage and publishes it as this task's image together with its
 * image information. The config holds only the file path, which can be edited with a file picker.
 * The task resolves a relative path against the configuration folder and passes loading to the
 * static Action overloads.
 */
using System;

using System.ComponentModel;
using System.Drawing;
using OpenCvSharp;
using Ralvero.Common.Data;
using System.IO;

namespace Ralvero.Common.IA
{
    [TypeConverterAttribute(typeof(Ralvero.Common.UI.CommentPropertyConverter))]
    public class IAFileReadTaskConfig : IATaskConfigBase 
    {

        #region Colser

        [System.ComponentModel.EditorAttribute(typeof(System.Windows.Forms.Design.FileNameEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public string FilePath { get; set; }

        #endregion

        #region IATaskConfigBase メンバ

        protected override bool ReadInner(IniBase ini)
        {
            if (!base.ReadInner(ini)) { return false; }
            FilePath = ini.GetValue("FilePath", "");
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) { return false; }
            ini.SetValue("FilePath", FilePath);
            return true;
        }

        public override void Validate()
        {
            
        }

        public override IATaskBase CreateTask()
        {
            return new IAFileReadTask();
        }

        [Browsable(false)]
        public override string Name
        {
            get { return ResStr(1); }
        }

        #endregion

        #region IATaskConfigBase メンバ


        public override IATaskCategory Category
        {
            get { return IATaskCategory.File; }
        }

        #endregion

        static string ResStr(int no) { return Program.ResStr.Get("IAFileReadTask",no); }
    }

    public class IAFileReadTask : IATaskBase 
    {
        #region IATaskBase メンバ

        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            string filePath = (configBase as IAFileReadTaskConfig).FilePath;
            // A relative path is combined with IAConfig.Folder, so a path such as images\a.png is
            // looked up under that folder.
            if (!System.IO.Path.IsPathRooted(filePath)) { filePath = System.IO.Path.Combine(base.IAConfig.Folder,filePath); }

            IplImage dstImg = Action(filePath);

            
            taskResult.Images.Add("", dstImg);
            // The image information is stored under an empty prefix, next to the image.
            taskResult.Objects.AddImageInfo(dstImg,"");
            
        }

        public static IplImage Action(string filePath)
        {
            IplImage dstImg;
            // A path that FromPath maps to an image format is loaded through System.Drawing, and
            // the bitmap is disposed once the conversion returns. Any other path is read by
            // LoadBinaly.
            if (ImageFormatMixIn.FromPath(filePath) != null)
            {
                using (var bitmap = new System.Drawing.Bitmap(filePath))
                {
                    dstImg = bitmap.ToIplImage();
                }
            }
            else
            {
                return OpenCvSharpMixIn.LoadBinaly(filePath);
            }

            return dstImg;

        }

        /// <summary>
        /// This overload loads the file by its full path through the string overload.
        /// </summary>
        public static IplImage Action(System.IO.FileInfo file)
        {
            return Action(file.FullName);
        }


        #endregion
    }
}

/*
 * Holds the settings of the character-reading task: the source image key, the open and close
 * sizes, the width and height limits, whether characters are white, a debug flag and a fixed list
 * of 40 templates. ReadInner and WriteInner store these in an ini, and each template uses its own
 * SubKey section from Template0 to Template39. The list itself is hidden from the property browser
 * and shown instead through the Template0…Template39 properties. UsedTaskKeys and
 * UsedImageTaskKeys report the upstream task keys that the settings refer to, and CreateTask
 * produces the matching IACharMatchTask.
 */
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    [TypeConverter(typeof(CommentPropertyConverter))]
    public class IACharMatchTaskConfig : IATaskConfigBase
    {
        public string SrcImgKey { get; set; }

        /// <summary>
        /// Size of the rectangular element for the open step; CloseSize plays the same part for the
        /// close step.
        /// </summary>
        public IAIntTag OpenSize { get; set; }

        public IAIntTag CloseSize { get; set; }

        /// <summary>
        /// The width and height limits bound the bounding boxes of contours accepted as characters.
        /// </summary>
        public IAIntTag MinWidth { get; set; }

        public IAIntTag MaxWidth { get; set; }

        public IAIntTag MinHeight { get; set; }

        public IAIntTag MaxHeight { get; set; }

        /// <summary>
        /// When this resolves to false, the image is inverted before the gray conversion so that
        /// the characters become white.
        /// </summary>
        public IABoolTag CharacterIsWhite { get; set; }

        [Browsable(false)]
        public FixedList<IACharMatchTemplate> Templates { get; private set; }

        public bool CanCreateDebugImg { get; set; }

        /// <summary>
        /// Each TemplateN exposes one entry of the hidden list; there are exactly 40 of them,
        /// matching Range(0, 40) in ReadInner.
        /// </summary>
        public IACharMatchTemplate Template0 { get { return Templates[0]; } }

        public IACharMatchTemplate Template1 { get { return Templates[1]; } }

        public IACharMatchTemplate Template2 { get { return Templates[2]; } }

        public IACharMatchTemplate Template3 { get { return Templates[3]; } }

        public IACharMatchTemplate Template4 { get { return Templates[4]; } }

        public IACharMatchTemplate Template5 { get { return Templates[5]; } }

        public IACharMatchTemplate Template6 { get { return Templates[6]; } }

        public IACharMatchTemplate Template7 { get { return Templates[7]; } }

        public IACharMatchTemplate Template8 { get { return Templates[8]; } }

        public IACharMatchTemplate Template9 { get { return Templates[9]; } }

        public IACharMatchTemplate Template10 { get { return Templates[10]; } }

        public IACharMatchTemplate Template11 { get { return Templates[11]; } }

        public IACharMatchTemplate Template12 { get { return Templates[12]; } }

        public IACharMatchTemplate Template13 { get { return Templates[13]; } }

        public IACharMatchTemplate Template14 { get { return Templates[14]; } }

        public IACharMatchTemplate Template15 { get { return Templates[15]; } }

        public IACharMatchTemplate Template16 { get { return Templates[16]; } }

        public IACharMatchTemplate Template17 { get { return Templates[17]; } }

        public IACharMatchTemplate Template18 { get { return Templates[18]; } }

        public IACharMatchTemplate Template19 { get { return Templates[19]; } }

        public IACharMatchTemplate Template20 { get { return Templates[20]; } }

        public IACharMatchTemplate Template21 { get { return Templates[21]; } }

        public IACharMatchTemplate Template22 { get { return Templates[22]; } }

        public IACharMatchTemplate Template23 { get { return Templates[23]; } }

        public IACharMatchTemplate Template24 { get { return Templates[24]; } }

        public IACharMatchTemplate Template25 { get { return Templates[25]; } }

        public IACharMatchTemplate Template26 { get { return Templates[26]; } }

        public IACharMatchTemplate Template27 { get { return Templates[27]; } }

        public IACharMatchTemplate Template28 { get { return Templates[28]; } }

        public IACharMatchTemplate Template29 { get { return Templates[29]; } }

        public IACharMatchTemplate Template30 { get { return Templates[30]; } }

        public IACharMatchTemplate Template31 { get { return Templates[31]; } }

        public IACharMatchTemplate Template32 { get { return Templates[32]; } }

        public IACharMatchTemplate Template33 { get { return Templates[33]; } }

        public IACharMatchTemplate Template34 { get { return Templates[34]; } }

        public IACharMatchTemplate Template35 { get { return Templates[35]; } }

        public IACharMatchTemplate Template36 { get { return Templates[36]; } }

        public IACharMatchTemplate Template37 { get { return Templates[37]; } }

        public IACharMatchTemplate Template38 { get { return Templates[38]; } }

        public IACharMatchTemplate Template39 { get { return Templates[39]; } }

        protected override bool ReadInner(IniBase ini)
        {
            // The list is rebuilt on every read, before the base read, so earlier template
            // settings are discarded and the list exists even if the base read fails.
            Templates = Enumerable.Range(0, 40).Select(no => new IACharMatchTemplate()).ToList().AsFixed();

            if (!base.ReadInner(ini)) return false;

            SrcImgKey = ini.GetValue<string>("SrcImgKey", "");
            // The defaults are open and close sizes of 1, widths from 30 to 60, heights from 50 to
            // 70 and white characters.
            OpenSize = ini.GetValue<IAIntTag>("OpenSize", 1);
            CloseSize = ini.GetValue<IAIntTag>("CloseSize", 1);
            MinWidth = ini.GetValue<IAIntTag>("MinWidth", 30);
            MaxWidth = ini.GetValue<IAIntTag>("MaxWidth", 60);
            MinHeight = ini.GetValue<IAIntTag>("MinHeight", 50);
            MaxHeight = ini.GetValue<IAIntTag>("MaxHeight", 70);
            CharacterIsWhite = ini.GetValue<IABoolTag>("CharacterIsWhite", true);

            for (var i = 0; i < Templates.Count; i++) {
                // Each template is read from its own section, from Template0 to Template39.
                ini.SubKey = "Template{0}".FormatStr(i);
                Templates[i].ImgKey = ini.GetValue<string>("ImgKey", "");
                // A template with no stored character defaults to '0'.
                Templates[i].Character = ini.GetValue<char>("Character", '0');
            }
            CanCreateDebugImg = ini.GetValue<bool>("CanCreateDebugImg", false);
            return true;
        }

        protected override bool WriteInner(IniBase ini, bool all)
        {
            if (!base.WriteInner(ini, all)) return false;

            ini.SetValue<string>("SrcImgKey", SrcImgKey);
            ini.SetValue<IAIntTag>("OpenSize", OpenSize);
            ini.SetValue<IAIntTag>("CloseSize", CloseSize);
            ini.SetValue<IAIntTag>("MinWidth", MinWidth);
            ini.SetValue<IAIntTag>("MaxWidth", MaxWidth);
            ini.SetValue<IAIntTag>("MinHeight", MinHeight);
            ini.SetValue<IAIntTag>("MaxHeight", MaxHeight);
            ini.SetValue<IABoolTag>("CharacterIsWhite", CharacterIsWhite);

            // Writes mirror the reads: the same keys and the same per-template sections, so a
            // write followed by a read round-trips all 40 templates.
            for (var i = 0; i < Templates.Count; i++) {
                ini.SubKey = "Template{0}".FormatStr(i);
                ini.SetValue<string>("ImgKey", Templates[i].ImgKey);
                ini.SetValue<char>("Character", Templates[i].Character);
            }
            ini.SetValue<bool>("CanCreateDebugImg", CanCreateDebugImg);
            return true;
        }

        public override void Validate()
        {
        }

        public override IATaskBase CreateTask()
        {
            return new IACharMatchTask();
        }

        /// <summary>
        /// Adds the image dependencies, then adds the task keys of each tag whose Key is non-empty;
        /// tags that hold plain values add nothing.
        /// </summary>
        public override List<string> UsedTaskKeys
        {
            get
            {
                var result = base.UsedTaskKeys;
                result.AddRange(UsedImageTaskKeys);
                if (OpenSize.Key.Any()) {
                    result.AddRange(OpenSize.TaskKeys);
                }
                if (CloseSize.Key.Any()) {
                    result.AddRange(CloseSize.TaskKeys);
                }
                if (MinWidth.Key.Any()) {
                    result.AddRange(MinWidth.TaskKeys);
                }
                if (MaxWidth.Key.Any()) {
                    result.AddRange(MaxWidth.TaskKeys);
                }
                if (MinHeight.Key.Any()) {
                    result.AddRange(MinHeight.TaskKeys);
                }
                if (MaxHeight.Key.Any()) {
                    result.AddRange(MaxHeight.TaskKeys);
                }
                if (CharacterIsWhite.Key.Any()) {
                    result.AddRange(CharacterIsWhite.TaskKeys);
                }
                return result;
            }
        }

        public override List<string> UsedImageTaskKeys
        {
            get
            {
                var result = base.UsedImageTaskKeys;
                // Adds the task keys behind the source image and behind the image of every valid
                // template, so invalid templates add no dependency.
                result.AddRange(IAResult.KeyToTaskKeys(SrcImgKey));
                foreach (var temp in Templates) {
                    if (temp.Valid) {
                        result.AddRange(IAResult.KeyToTaskKeys(temp.ImgKey));
                    }
                }
                return result;
            }
        }

        [Browsable(false)]
        public override string Name
        {
            get
            {
                // The display name is entry 1 of the "IACharMatchTest" resource strings.
                return ResStr(1);
            }
        }

        static string ResStr(int no)
        {
            return Program.ResStr.Get("IACharMatchTest", no);
        }

        public override IATaskCategory Category
        {
            get
            {
                return IATaskCategory.ImageCalc;
            }
        }
    }
}

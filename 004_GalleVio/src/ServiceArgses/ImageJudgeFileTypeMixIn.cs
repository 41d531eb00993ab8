using System;
using System.Collections.Generic;
using System.IO;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLL.Configs;

namespace GalleVio.ServiceArgses
{
    public static class ImageJudgeFileTypeMixIn
    {
        static readonly EnumInfo<ImageJudgeFileType> Info = new EnumInfo<ImageJudgeFileType>(PipeApp.ResStr, nameof(ImageJudgeFileType));

        public static List<ImageJudgeFileType> GetAll() => Info.GetAll();

        public static string Name(this ImageJudgeFileType type) => Info[type].GetName();

        /// <summary>The judge that makes this kind of image.</summary>
        public static ImageJudgeType ImageJudgeType(this ImageJudgeFileType type) =>
            type == ImageJudgeFileType.BlankResult ? Ralvero.VALVARIO.KMLL.Configs.ImageJudgeType.Blank
            : type == ImageJudgeFileType.BlumtsReferenceDiff ? Ralvero.VALVARIO.KMLL.Configs.ImageJudgeType.Blumts
            : Ralvero.VALVARIO.KMLL.Configs.ImageJudgeType.ReferenceDiff;

        /// <summary>The kind a judge file is, by its name without extension (the member name).</summary>
        public static (bool, ImageJudgeFileType) FromFileName(string fileName) =>
            Enum.TryParse(Path.GetFileNameWithoutExtension(fileName ?? ""), true, out ImageJudgeFileType type) && Enum.IsDefined(typeof(ImageJudgeFileType), type)
                ? (true, type)
                : (false, default);
    }
}

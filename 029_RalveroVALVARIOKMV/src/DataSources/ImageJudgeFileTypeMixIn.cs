/*
 * Maps each image judgement file type to its name, to the judgement that writes it, and back from
 * a file name. The enum member's name is the file name stem, so FromFileName reverses Name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JudgeType = Ralvero.VALVARIO.KMLL.Configs.ImageJudgeType;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    public static class ImageJudgeFileTypeMixIn
    {
        public static List<ImageJudgeFileType> GetAll() => Enum.GetValues(typeof(ImageJudgeFileType)).Cast<ImageJudgeFileType>().ToList();

        public static string Name(this ImageJudgeFileType type) => type.ToString();

        /// <summary>The judgement that writes files of this type.</summary>
        public static JudgeType ImageJudgeType(this ImageJudgeFileType type) => type switch
        {
            ImageJudgeFileType.BlankResult => JudgeType.Blank,
            ImageJudgeFileType.ReferenceDiff => JudgeType.ReferenceDiff,
            ImageJudgeFileType.BlumtsReferenceDiff => JudgeType.Blumts,
            _ => throw new ArgumentOutOfRangeException(nameof(type)),
        };

        /// <summary>
        /// A judgement file is named after its type (the extension aside); other names give false.
        /// </summary>
        public static (bool, ImageJudgeFileType) FromFileName(string fileName)
        {
            // Enum.TryParse also accepts a number such as "5", which gives an undefined value that
            // IsDefined rejects. Matching is case-sensitive, so "blankresult.png" gives false.
            var ok = Enum.TryParse(Path.GetFileNameWithoutExtension(fileName), out ImageJudgeFileType type)
                && Enum.IsDefined(typeof(ImageJudgeFileType), type);
            // When the bool is false, ignore the type: it is BlankResult after a failed parse, or
            // the undefined number.
            return (ok, type);
        }
    }
}

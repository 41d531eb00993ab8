using System;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMV.Columns;
using GalleVio.Enums;

namespace Ralvero.VALVARIO.KMV.DataSources
{
    /// <summary>
    /// GridDisplayAttributeBase
    /// </summary>
    public abstract class GridDisplayAttributeBase : Attribute
    {
        /// <summary>
        /// ResString
        /// </summary>
        protected abstract ResString ResString { get; }

        /// <summary>
        /// IsDisplay
        /// </summary>
        public bool IsDisplay { get; set; }

        /// <summary>
        /// 詳細グリッド
        /// </summary>
        public bool IsDetail { get; set; }

        /// <summary>
        /// このセルがソート可能かどうか。
        /// </summary>
        public bool IsSortEnable { get; set; }

        /// <summary>
        /// ColumnOrder
        /// </summary>
        public int ColumnOrder { get; set; }

        /// <summary>
        /// ヘッダ名resource。リソース内容が必要な場合はintを指定する。もしくはヘッダ名直接指定。
        /// <para> where int is the identification number of the header in the resource.</para>
        /// </summary>
        public object Resource { get; set; }

        /// <summary>
        /// ヘッダ名英語版resource。もしくはヘッダ名直接指定。
        /// <para> c:\kms1\lang\en\DataSources.ColumnsBase.lng のセクション名</para>
        /// </summary>
        public string ResourceEn { get; set; }

        /// <summary>
        /// 文字列形式
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 表示しない
        /// </summary>
        public bool IsObsolate { get; set; }

        /// <summary>
        /// 中央に表示するか
        /// </summary>
        public bool IsCenter { get; set; }

        /// <summary>
        /// Width
        /// <para>if 0 the Width is auto, default is 0</para>
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 対象列のDataGridViewタイプ
        /// </summary>
        public Type ColType { get; set; }

        /// <summary>
        /// Excel書き出しで単セルで書き出すかどうか。
        /// </summary>
        public bool EnableSingleCotInEXCEL { get; set; }

        ///<summary>
        /// haveToSameCutErrorLog用 正しくない表示値でソートすると見づらくなるので、値が入っているfalseの所には矢印を出さない。
        ///</summary>
        public bool IsRight { get; set; }

        /// <summary>
        /// 列の固定の有無。true の際は、垂直方向のスクロールをしても表示される。
        /// </summary>
        public bool IsFrozen { get; set; }

        /// <summary>
        /// IsFill
        /// </summary>
        public bool IsFill { get; set; }

        /// <summary>
        /// ヘッダの状況を解釈して戻す
        /// </summary>
        /// <typeparam name="TColumn">type name</typeparam>
        /// <param name="language">null is current language</param>
        /// <returns>header name</returns>
        public string GetHeader<TColumn>(string language = null)
        {
            return GetHeader(typeof(TColumn), language);
        }

        /// <summary>
        /// ヘッダの状況を解釈して戻す
        /// <para>IUseBaseColumnTypeがインターフェースにあれば、内容はベースクラスの記述を使用する</para>
        /// <para>グリッドのカラム用、グラフの凡例用途で使用する</para>
        /// </summary>
        /// <param name="type">type name</param>
        /// <param name="language">null is current language</param>
        /// <param name="declaringType">declaring type</param>
        /// <returns>header name</returns>
        public string GetHeader(Type type, string language = null, System.Type declaringType = null)
        {
            // A null language means the current ResString language.
            if (language == null)
            {
                language = ResString.Language;
            }
            // For "EN" (compared case-sensitively) with ResourceEn set, that text is used
            // directly. Resource lookup and IUseBaseColumnType handling are both skipped.
            if (language == "EN" && ResourceEn != null)
            {
                var src = ResourceEn;
                var r = src.RemoveWPipe();
                return r;
            }
            else
            {

                // インターフェース IUseBaseColumnType を使用するかどうか
                var useBaseType = type.GetInterface("IUseBaseColumnType") != null;

                // IUseBaseColumnType のベースセクションを使用する
                var thisType = useBaseType ? type.BaseType : type;
                // A non-int Resource is used as literal header text.
                string src = Resource?.ToString();
                // An int Resource is an entry number. The base-class section is tried first, and
                // only when the property is declared there or no declaringType was given. If that
                // yields nothing, the concrete type's own section is tried. Example: a column
                // class deriving from BaseCols and using IUseBaseColumnType looks in BaseCols
                // first, then in its own section.
                if (Resource is int r)
                {
                    // "|" の前にヘッダ名の指定がある
                    src = "";
                    // DataSources.ColumnsBase  セクションからヘッダを取得する
                    if (declaringType == null || declaringType == thisType)
                        src = ResStr(thisType, r, language);

                    // DataSources.XXXColumns. どちらかにあれば採用する
                    if (src.IsNullOrEmpty() && thisType != type)
                        src = ResStr(type, r, language);
                }
                
                return src.RemoveWPipe();
            }
        }

        private string ResStr(Type type, int no, string language)
        {
            // The section name is the type's simple Name, so types with the same name in different
            // namespaces share a section.
            return ResString.Get(type.Name, no, language);
        }
    }
}

/*
 * Builds DataGridView column descriptions from attributes on the properties of a row type, then
 * turns them into WinForms columns. GetDisplayColumns reads each property's
 * GridDisplayAttributeBase and optional InchConvertAttribute, keeps the displayed properties
 * sorted by ColumnOrder, and copies the attribute settings into a GridDisplayInfo, building the
 * header with CreateHeader. ToColumn picks an image, checkbox or text column by ColType, and each
 * of these goes through ToDgvColumn. ToDgvColumn sets the binding, format, read-only state and
 * visibility, and sizes the column from its header text when no width is given. The columns are
 * returned without being added to a grid.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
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
    /// GridDisplayInfo
    /// </summary>
    public class GridDisplayInfo
    {
        /// <summary>
        /// Get display columns.
        /// </summary>
        /// <param name="type">Column type info.</param>
        /// <param name="lengthUnitType">Current unit type of length.</param>
        /// <returns>Display columns.</returns>
        public static List<GridDisplayInfo> GetDisplayColumns(Type type, GalleVio.Enums.LengthUnitType? lengthUnitType)
        {
            // Drops properties that have no grid attribute or have IsDisplay false; OrderBy is
            // stable, so equal ColumnOrder values keep the order GetProperties returned, and the
            // second ToList is the overload that takes a selector.
            return type.GetProperties()
                .Select(p => new { p, att1 = Attribute.GetCustomAttribute(p, typeof(GridDisplayAttributeBase)) as GridDisplayAttributeBase, att2 = Attribute.GetCustomAttribute(p, typeof(InchConvertAttribute)) as InchConvertAttribute })
                .Where(a => a.att1 != null && a.att1.IsDisplay)
                .OrderBy(a => a.att1.ColumnOrder)
                .ToList()
                .ToList(a => new GridDisplayInfo()
                {
                    DisplayProperty = a.p.Name,
                    Format = a.att1.Format,
                    Width = a.att1.Width,
                    IsDetail = a.att1.IsDetail,
                    Header = CreateHeader(type, a.att1, a.att2, lengthUnitType, a.p.DeclaringType),
                    IsObsolate = a.att1.IsObsolate,
                    IsCenter = a.att1.IsCenter,
                    EnableSingleCotInEXCEL = a.att1.EnableSingleCotInEXCEL,
                    IsRight = a.att1.IsRight,
                    IsFrozen = a.att1.IsFrozen,
                    IsFill = a.att1.IsFill,
                    ColType = a.att1.ColType
                });
        }

        private static string CreateHeader(Type type, GridDisplayAttributeBase att, InchConvertAttribute att2, LengthUnitType? lengthUnitType, Type declaringType)
        {
            // Passes the property's declaring type so that GetHeader can choose which type's
            // resource section supplies the header.
            var header = att.GetHeader(type, declaringType: declaringType);

            if (att2 == null)
            {
                return header;
            }

            // Any bracketed part of the resource header is removed before the current unit is
            // added; the pattern is greedy, so it removes everything from the first '[' to the
            // last ']'; for example "Diameter[mm]" with an inch account becomes "Diameter[" plus
            // InchUnit plus "]".
            header = header.ReplaceByRegex(@"\[.*\]", "");  
            // When no length unit is given, the brackets are still added but empty, as in
            // "Diameter[]".
            var unit = lengthUnitType.HasValue == false ? "" : att2.GetUnit(lengthUnitType.Value);

            return header + "[" + unit + "]";
        }

        /// <summary>
        /// ヘッダ名
        /// </summary>
        public string Header { get; set; }

        /// <summary>
        /// 表示するプロパティ名
        /// </summary>
        public string DisplayProperty { get; set; }

        /// <summary>
        /// 詳細グリッド
        /// </summary>
        public bool IsDetail { get; set; }

        /// <summary>
        /// 文字列形式
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// 横幅
        /// </summary>
        public int Width { get; set; }

        /// <summary>
        /// 表示しない
        /// </summary>
        public bool IsObsolate { get; set; }

        /// <summary>
        /// 中央寄せかどうか
        /// </summary>
        public bool IsCenter { get; set; }

        /// <summary>
        /// Excel出力時に１つのセルに出力するかどうか
        /// </summary>
        public bool EnableSingleCotInEXCEL { get; set; }

        ///<summary>
        /// haveToSameCutErrorLog用プロパティ 正しくない表示値でソートすると見づらくなるので、値が入っているfalseの所には矢印を出さない。
        ///</summary>
        public bool IsRight { get; set; }

        /// <summary>
        /// IsFrozen
        /// </summary>
        public bool IsFrozen { get; set; }

        /// <summary>
        /// IsFill
        /// </summary>
        public bool IsFill { get; set; }

        /// <summary>
        /// 対象列のDataGridViewタイプ
        /// </summary>
        public Type ColType { get; set; }

        /// <summary>
        /// グリッドにSetする
        /// <para> ColTypeにより作成カラムクラスを選択する。</para>
        /// </summary>
        /// <param name="grid">DataGridView</param>
        /// <returns>生成した<see cref="DataGridViewColumn"/></returns>
        public DataGridViewColumn ToColumn(DataGridView grid)
        {
            // Only the grid's font is used, sorting stays enabled, and the column is not added to
            // the grid.
            return ToColumn(grid.Font);
        }

        /// <summary>
        /// グリッドにSetする
        /// <para> ColTypeにより作成カラムクラスを選択する。</para>
        /// </summary>
        /// <param name="font"><see cref="DataGridView"/>のフォント</param>
        /// <param name="sortDisable">ソート機能停止するか</param>
        /// <returns>生成した<see cref="DataGridViewColumn"/></returns>
        public DataGridViewColumn ToColumn(Font font, bool sortDisable = false)
        {
            // Any other ColType, including null, gives a text column; only the text route passes
            // sortDisable on.
            if (ColType == typeof(DataGridViewImageColumn))
                return ToImageColumn(font);
            else if (ColType == typeof(DataGridViewCheckBoxExColumn))
                return ToCheckBoxColumn(font);
            else
                return ToTextBoxColumn(font, sortDisable);
        }

        /// <summary>
        /// グリッドにSetする
        /// <para> <see cref="DataGridViewTextBoxColumn"/> のみ生成する。 列追加は実行しないので、外部で実行すること</para>
        /// </summary>
        /// <param name="grid">DataGridView</param>
        /// <returns>生成した<see cref="DataGridViewTextBoxColumn"/></returns>
        public DataGridViewTextBoxColumn ToTextBoxColumn(DataGridView grid)
        {
            return ToTextBoxColumn(grid.Font);
        }

        /// <summary>
        /// グリッドにSetする
        /// <para> <see cref="DataGridViewTextBoxColumn"/> のみ生成する。 列追加は実行しないので、外部で実行すること</para>
        /// </summary>
        /// <param name="font"><see cref="DataGridView"/>のフォント</param>
        /// <param name="sortDisable">ソート機能停止するか</param>
        /// <returns>生成した<see cref="DataGridViewTextBoxColumn"/></returns>
        public DataGridViewTextBoxColumn ToTextBoxColumn(Font font, bool sortDisable = false)
        {
            return ToDgvColumn<DataGridViewTextBoxColumn>(font, sortDisable);
        }

        /// <summary>
        /// グリッドにSetする
        /// <para> <see cref="DataGridViewCheckBoxExColumn"/> のみ生成する。 列追加は実行しないので、外部で実行すること</para>
        /// </summary>
        /// <param name="font"><see cref="DataGridView"/>のフォント</param>
        /// <returns>生成した<see cref="DataGridViewCheckBoxExColumn"/></returns>
        public DataGridViewCheckBoxExColumn ToCheckBoxColumn(Font font)
        {
            // Built with sortDisable true, so the header gets the smaller 10 pixel allowance, then
            // made editable and fixed in width.
            var column = ToDgvColumn<DataGridViewCheckBoxExColumn>(font, true);
            column.ReadOnly = false;
            column.Resizable = DataGridViewTriState.False;
            return column;
        }

        /// <summary>
        /// グリッドにSetする
        /// <para> <see cref="DataGridViewImageColumn"/> のみ生成する。 列追加は実行しないので、外部で実行すること</para>
        /// </summary>
        /// <param name="font"><see cref="DataGridView"/>のフォント</param>
        /// <returns>生成した<see cref="DataGridViewImageColumn"/></returns>
        private DataGridViewImageColumn ToImageColumn(Font font)
        {
            // Uses the default sortDisable of false, so the auto width includes the 25 pixel
            // allowance.
            var col = ToDgvColumn<DataGridViewImageColumn>(font);
            col.DefaultCellStyle.Padding = new Padding(2);
            col.Image = KMLib.Properties.Resources.Cancel150; 
            col.ImageLayout = DataGridViewImageCellLayout.Zoom;
            return col;
        }

        /// <summary>
        /// <para>グリッドにSetする</para>
        /// </summary>
        /// <typeparam name="T">型</typeparam>
        /// <param name="font">DataGridViewのフォント</param>
        /// <param name="sortDisable">ソート機能停止するか</param>
        /// <returns>生成した<see cref="DataGridViewColumn"/></returns>
        public T ToDgvColumn<T>(Font font, bool sortDisable = false) where T : DataGridViewColumn, new()
        {
            // The nested initializer sets Format on the column's existing DefaultCellStyle without
            // replacing that style; obsolete columns are created but hidden.
            var column = new T
            {
                HeaderText = Header,
                DataPropertyName = DisplayProperty,
                DefaultCellStyle = { Format = Format },
                ReadOnly = true,
                Visible = !IsObsolate,
            };

            // 戻り値型
            var col = column as T;

            // Header幅
            var hardare = sortDisable ? 10 : 25;
            // Width 0 means auto: the header text is measured in the given font, 25 pixels are
            // added (10 when sorting is off), and the result is at least 20; for example a
            // PreferredWidth of 60 with sorting on gives 85.
            if (Width == 0)
            {
                int width;
                // The label is only used to measure the text, so it is disposed at once.
                using (var lab = new System.Windows.Forms.Label() { Font = font, Text = Header })
                {
                    width = lab.PreferredWidth + hardare;
                }

                col.Width = Math.Max(width, 20);
            }
            else
                col.Width = Width;
            // Setting the minimum to the chosen width stops the column from being resized narrower
            // than its header.
            col.MinimumWidth = col.Width;

            return col;
        }
    }
}

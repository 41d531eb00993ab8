/*
 * Describes one dashboard menu entry: its text, summary, icon, priority, category, and the Action
 * or form factory that opens it. The constructors chain down to the last one, which fills in a
 * missing summary with an empty string and a missing identifier with category and priority.
 * Setting Favorite reports the identifier to FavoriteAction. ToInfo copies the display fields into
 * a MenuItemInfo, and Dispose releases the icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralvero.VALVARIO.KMLib.AppDashBoards;
using Ralvero.VALVARIO.KMLib.Menu;

namespace Ralvero.VALVARIO.KMLib
{
    public class MenuItem : IDisposable
    {
        public string Text { get; }
        public string Summary { get; }
        public Action Action { get; set; }
        public Func<AppDashboardSeq, Form> GetFormFunc { get; set; }
        public Bitmap Icon { get; }
        public double PriorityNo { get; }
        public MenuCategory Category { get; }

        /// <summary>
        /// 識別子
        /// ユーザーのページ順登録のために、一意な文字列でなければならず、変更不可
        /// </summary>
        public string Identifier { get; }

        /// <summary>
        /// ダッシュボードを更新したら、そのページを更新する
        /// </summary>
        public bool IsRefreshTargetApp { get; set; }


        /// <summary>
        /// 常に有効にするか
        /// </summary>
        public bool AlwaysEnabled { get; set; }

        /// <summary>
        /// お気に入り
        /// </summary>
        private bool _Favorite = false;
        /// <summary>
        /// The setter ignores a write of the current value, so FavoriteAction runs only on a real
        /// change.
        /// </summary>
        public bool Favorite
        {
            get { return _Favorite; }
            set
            {
                if (_Favorite == value) return;

                _Favorite = value;
                // The default handler does nothing, so the setter is usable before a handler is
                // assigned.
                FavoriteAction(Identifier, _Favorite);
            }
        }
        /// <summary>
        ///  お気に入り登録が呼び出された時の動作
        ///  MenuItemの操作を別ロジッククラスファイルから行う時に使用
        /// </summary>
        internal Action<string, bool> FavoriteAction { get; set; } = (_, _) => { };

        /// <summary>
        /// 説明なし
        /// </summary>
        [Obsolete("It's old constructor. Do not use!!!")]
        public MenuItem(string text, Action action)
            : this(text, action, null, 100, MenuCategory.Improve)
        {
        }

        /// <summary>
        /// Chains with an empty summary to the constructor that builds the identifier as
        /// category_priority. For example, Improve and 100 give "Improve_100", so two items with
        /// the same category and priority share an identifier.
        /// </summary>
        public MenuItem(string text, Action action, Bitmap icon, double priorityNo, MenuCategory category)
            : this(text, action, icon, priorityNo, category, "")
        {
        }

        /// <summary>
        /// 識別子なし（同名だと行先の画面が同名表示対象外になる　※一意になるためのフォロー入れていない）
        /// </summary>
        public MenuItem(string text, Action action, Bitmap icon, double priorityNo, MenuCategory category, string summary)
            : this(text, action, icon, priorityNo, category, summary, $"{category}_{priorityNo}", null)
        {
        }

        /// <summary>
        /// 識別子あり
        /// </summary>
        public MenuItem(string text, Action action, Bitmap icon, double priorityNo, MenuCategory category, string summary, string identifier)
            : this(text, action, icon, priorityNo, category, summary, identifier, null)
        {
        }

        /// <summary>
        /// 識別子あり
        /// </summary>
        public MenuItem(string text, Action action, Bitmap icon, double priorityNo, MenuCategory category,
            string summary, string identifier, Func<AppDashboardSeq, Form> formFunc = null)
        {
            Text = text;
            Action = action;
            GetFormFunc = formFunc;
            Icon = icon;

            PriorityNo = priorityNo;
            Category = category;
            Summary = summary;

            Identifier = identifier;
        }

        /// <summary>
        /// Copies only display fields; Summary, Action, GetFormFunc and the flags are left out. The
        /// MenuItemInfo holds the same Bitmap that Dispose releases.
        /// </summary>
        public MenuItemInfo ToInfo()
        {
            return new MenuItemInfo
            {
                Text = Text,
                Icon = Icon,
                PriorityNo = PriorityNo,
                Category = Category,
                Identifier = Identifier,
            };
        }

        public void Dispose()
        {
            // Icon can be null, as the obsolete constructor passes null, so the null-conditional
            // call is needed.
            Icon?.Dispose();
        }
    }
}

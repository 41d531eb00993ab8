/*
 * Hosts a WinForms TreeView that turns a nested IDictionary of items into branch and leaf nodes
 * and lets the user pick leaf values, one at a time or many. Setting Items, MultiSelect,
 * BranchVisible, SortOrder or the filter runs InitTreeView, which filters the dictionary, rebuilds
 * every node, records each leaf value in Values, sorts and calls Draw. Draw then sets node icons,
 * the count label and toolbar visibility from the current state. Selections live in
 * _SelectedValues and are matched through ValueEquals, and ValidateSelectedValues parks values
 * missing from the tree in _SelectedDisableValues so a later rebuild can bring them back. Leaf
 * clicks and the select-all buttons and menu items change that list, then redraw and raise
 * SelectedValuesChanged.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Diagnostics.CodeAnalysis;
using Ralvero.Common.Data;

namespace Ralvero.Common.UI
{
    public partial class CheckedTreeView : UserControl
    {
        public CheckedTreeView()
        {
            InitializeComponent();

            // The designer's placeholder menu texts are replaced with strings looked up by number
            // through ResStr; the tooltips below use the same lookup, except the three filter
            // tooltips, which are fixed text.
            mnuAllSelect.Text = ResStr(3);
            mnuAllUnselect.Text = ResStr(4);
            mnuAllExpand.Text = ResStr(5);
            mnuAllCollapse.Text = ResStr(6);

            toolTip.SetToolTip(btnAllSelect, ResStr(7));
            toolTip.SetToolTip(btnAllUnselect, ResStr(8));
            toolTip.SetToolTip(btnAllExpand, ResStr(9));
            toolTip.SetToolTip(btnAllCollapse, ResStr(10));

            toolTip.SetToolTip(txtFilter, "絞り込み");
            toolTip.SetToolTip(btnFilterMenu, "絞り込み履歴");
            toolTip.SetToolTip(btnFilterPin, "次回も同じ絞り込み条件を使用する");

            // DrawNodes refers to node images by these six keys, so both image lists must hold
            // every key before InitTreeView first calls Draw at the end of this constructor.
            this.lightImageList.Images.Add("On", Properties.Resources.checkbox);
            this.lightImageList.Images.Add("Off", Properties.Resources.uncheckbox);
            this.lightImageList.Images.Add("On2", Properties.Resources.right);
            this.lightImageList.Images.Add("Off2", Properties.Resources.None);
            this.lightImageList.Images.Add("Expand", Properties.Resources.RightDownWhite);
            this.lightImageList.Images.Add("Collapse", Properties.Resources.RightWhite);
            foreach (var key in this.lightImageList.Images.Keys)
            {
                // The dark list gets an inverted copy of each light image under the same key, so
                // Draw can swap whole lists by background colour without DrawNodes changing any
                // key.
                this.darkImageList.Images.Add(key, this.lightImageList.Images[key].Invert());
            }
            // Items is still null here, so this first build adds no nodes: FilterBranch returns an
            // empty dictionary for null and the count label reads 0 / 0.
            this.InitTreeView();
        }

        //########################################################################################

        public event EventHandler SelectedValuesChanged = (a, b) => { };

        /// <summary>
        /// The events start with an empty handler so they can be raised without a null check, as
        /// the code below does throughout.
        /// </summary>
        public event EventHandler<TreeNodeMouseClickEventArgs> LeafMouseDoubleClick = (a, b) => { };

        public event KeyEventHandler TreeViewKeyDown = (a, b) => { };

        //########################################################################################

        [Browsable(false)]
        private IDictionary _Items { get; set; }

        /// <summary>
        /// _SelectedValues holds chosen values that exist in the current tree;
        /// _SelectedDisableValues holds chosen values that ValidateSelectedValues found missing
        /// from Values, such as leaves hidden by the filter.
        /// </summary>
        [Browsable(false)]
        private List<object> _SelectedValues { get; set; } = new List<object>();

        [Browsable(false)]
        private List<object> _SelectedDisableValues { get; set; } = new List<object>();

        /// <summary>
        /// InitLeaf refills this on each rebuild with every leaf value shown, and it is the
        /// reference list for ValidateSelectedValues and the count label.
        /// </summary>
        [Browsable(false)]
        private List<object> Values { get; } = new List<object>();

        [Browsable(false)]
        private bool _MultiSelect { get; set; }

        [Browsable(false)]
        private bool _AllExpandEnabled { get; set; } = true;

        /// <summary>
        /// Selection membership is tested through this delegate rather than the list's own search;
        /// the default calls x.Equals(y), so a null value in the first argument would throw.
        /// SetValueEquals replaces it.
        /// </summary>
        [Browsable(false)]
        private Func<object, object, bool> ValueEquals { get; set; } = (x, y) => x.Equals(y);

        /// <summary>
        /// Supplies both the leaf node text and the name the filter matches against; the default is
        /// ToString.
        /// </summary>
        [Browsable(false)]
        private Func<object, string> ValueNameSelector { get; set; } = x => x.ToString();

        [Browsable(false)]
        private bool _BranchVisible { get; set; } = true;

        [Browsable(false)]
        private bool _SelectedCountVisible { get; set; } = true;

        [Browsable(false)]
        private bool _AllSelectEnabled { get; set; } = true;

        [Browsable(false)]
        private SortOrder _SortOrder { get; set; }

        /// <summary>
        /// Set by every single click that hits a node and read only by the double-click guard in
        /// treeView_NodeMouseDoubleClick.
        /// </summary>
        [Browsable(false)]
        private TreeNode LastClickNode { get; set; }

        [Browsable(false)]
        private Stopwatch LastClickStopwatch { get; set; } = new Stopwatch();

        [Browsable(false)]
        private CheckedTreeViewFilterConfig Filter { get; } = new CheckedTreeViewFilterConfig();

        /// <summary>
        /// int.MaxValue by default, so the count never turns red and ValidateSelectedCount never
        /// throws until a lower limit is set.
        /// </summary>
        [Browsable(false)]
        private int _SelectedUpperLimit { get; set; } = int.MaxValue;

        /// <summary>
        /// When set through SetFilter, a leaf must also pass this predicate to survive filtering;
        /// null means no extra test.
        /// </summary>
        [Browsable(false)]
        private Func<object, bool> CustomMatchFilterFunc { get; set; }

        //########################################################################################

        [Category("動作")]
        public IDictionary Items { get { return this._Items; } set { this._Items = value; this.InitTreeView(); } }

        /// <summary>
        /// Replaces the selection with a new list built from values and forgets parked values, then
        /// redraws; it neither checks the values against the tree nor raises SelectedValuesChanged,
        /// and a null list throws from Cast.
        /// </summary>
        public void SetSelectedValues<TValue>(List<TValue> values)
        {
            this._SelectedValues = values.Cast<object>().ToList();
            this._SelectedDisableValues.Clear();
            this.Draw();
        }

        /// <summary>
        /// The cast is checked while ToList enumerates, so any stored value not of type TValue
        /// throws InvalidCastException here.
        /// </summary>
        public List<TValue> GetSelectedValues<TValue>()
        {
            return this._SelectedValues.Cast<TValue>().ToList();
        }

        [Category("動作")]
        public int SelectedCount { get { return this._SelectedValues.Count; } }

        [Browsable(false)]
        public bool IsSelected { get { return this._SelectedValues.Any(); } }

        [Category("動作")]
        public bool MultiSelect
        {
            get { return this._MultiSelect; }
            set
            {
                // An unchanged value returns early so the tree is not rebuilt; a change rebuilds
                // because leaf icons and the select-all controls depend on this flag.
                if (this._MultiSelect == value) { return; }
                this._MultiSelect = value;
                this.InitTreeView();
            }
        }

        [Category("動作")]
        public int SelectedUpperLimit
        {
            get { return this._SelectedUpperLimit; }
            set
            {
                // Only the count label's colour depends on the limit, so a redraw suffices.
                if (this._SelectedUpperLimit == value) { return; }
                this._SelectedUpperLimit = value;
                this.Draw();
            }
        }

        [Category("動作")]
        public bool BranchVisible
        {
            get { return this._BranchVisible; }
            set
            {
                // When false, InitBranch and InitLeaf create no branch nodes and put leaves
                // straight into the parent collection, giving a flat list, so a change needs a
                // rebuild.
                if (this._BranchVisible == value) { return; }
                this._BranchVisible = value;
                this.InitTreeView();
            }
        }

        [Category("動作")]
        public bool AllExpandEnabled
        {
            get { return this._AllExpandEnabled; }
            set
            {
                if (this._AllExpandEnabled == value) { return; }
                this._AllExpandEnabled = value;
                this.Draw();
            }
        }

        [Category("動作")]
        public bool AllSelectEnabled
        {
            get { return this._AllSelectEnabled; }
            set
            {
                if (this._AllSelectEnabled == value) { return; }
                this._AllSelectEnabled = value;
                this.Draw();
            }
        }

        [Category("動作")]
        public bool SelectedCountVisible
        {
            get { return this._SelectedCountVisible; }
            set
            {
                if (this._SelectedCountVisible == value) { return; }
                this._SelectedCountVisible = value;
                this.Draw();
            }
        }

        /// <summary>
        /// Looks up text number no in the TreeSelectForm group of Program.ResStr.
        /// </summary>
        private static string ResStr(int no)
        {
            return Program.ResStr.Get("TreeSelectForm", no);
        }

        private void Draw()
        {
            // Node icons follow the tree's own background colour, while the toolbar button images
            // below follow the control's BackColor, so the two can differ.
            this.treeView.ImageList = this.TreeBackColor.IsLight() ? this.lightImageList : this.darkImageList;

            this.DrawNodes();

            this.lblCount.Visible = this.SelectedCountVisible;
            // Shows selected over total leaves; e.g. 5 selected of 20 with SelectedUpperLimit 3
            // reads 5 / 20 in red since 5 > 3. Parked values are not counted.
            this.lblCount.Text = $"{this._SelectedValues.Count} / {this.Values.Count}";
            this.lblCount.ForeColor = this._SelectedValues.Count > this.SelectedUpperLimit ? Color.Red : this.ForeColor;

            this.mnuAllSelect.Visible = this.MultiSelect && this.AllSelectEnabled;
            this.mnuAllUnselect.Visible = this.MultiSelect && this.AllSelectEnabled;
            this.mnuAllExpand.Visible = this.AllExpandEnabled;
            this.mnuAllCollapse.Visible = this.AllExpandEnabled;

            this.btnAllSelect.Visible = this.MultiSelect && this.AllSelectEnabled;
            this.btnAllSelect.Image = this.BackColor.IsLight() ? Properties.Resources.AllCheck : DarkAllCheckImage;
            this.btnAllUnselect.Visible = this.MultiSelect && this.AllSelectEnabled;
            this.btnAllUnselect.Image = this.BackColor.IsLight() ? Properties.Resources.AllUncheck : DarkAllUncheckImage;
            this.btnAllExpand.Visible = this.AllExpandEnabled;
            this.btnAllExpand.Image = this.BackColor.IsLight() ? Properties.Resources.Expand : DarkExpandImage;
            this.btnAllCollapse.Visible = this.AllExpandEnabled;
            this.btnAllCollapse.Image = this.BackColor.IsLight() ? Properties.Resources.Collapse : DarkCollapseImage;
            // The toolbar hides only when count, select-all and expand controls are all hidden;
            // pnlFilter sits inside pnlTool, so the filter box is then hidden even if Filter.Use
            // is true.
            this.pnlTool.Visible = this.SelectedCountVisible || (this.MultiSelect && this.AllSelectEnabled) || this.AllExpandEnabled;

            this.pnlFilter.Visible = this.Filter.Use;
            // The 4 extra pixels cover pnlFilter's 2-pixel padding above and below the borderless
            // text box.
            this.pnlFilter.Height = this.txtFilter.Height + 4;
            // Every Draw copies the stored filter text back into the text box.
            this.txtFilter.Text = this.Filter.Text;
            this.btnFilterPin.BackColor = this.Filter.Pin ? Color.Orange : Color.White;
            this.btnFilterPin.Visible = this.Filter.PinEnabled;
            this.btnFilterMenu.Visible = this.Filter.HistoryEnabled;
        }

        public void ValidateSelectedCount()
        {
            // Draw only colours the count red; callers that must enforce the limit call this and
            // get an Exception when the count exceeds it, while a count equal to the limit passes.
            if (this._SelectedValues.Count > this.SelectedUpperLimit) { 
                throw new Exception($"選択数が上限({this.SelectedUpperLimit})を超えています。"); 
            }
        }

        private void DrawNodes()
        {
            // Every node, leaf or branch, gets an image key: the checkbox pair for multi-select
            // leaves, the other pair for single-select leaves, and the expand/collapse pair for
            // branches by their current IsExpanded.
            foreach (var node in this.treeView.GetAllNodes())
            {
                string imageKey;
                if (this.IsLeaf(node))
                {
                    if (this.MultiSelect)
                    {
                        imageKey = this.SelectedValuesContains(node) ? "On" : "Off";
                    }
                    else
                    {
                        imageKey = this.SelectedValuesContains(node) ? "On2" : "Off2";
                    }
                }
                else
                {
                    imageKey = node.IsExpanded ? "Expand" : "Collapse";
                }
                // Keys are assigned only when they differ, so unchanged nodes are left alone;
                // SelectedImageKey gets the same key so a highlighted node shows the same icon.
                if (node.ImageKey != imageKey) { node.ImageKey = imageKey; }
                if (node.SelectedImageKey != imageKey) { node.SelectedImageKey = imageKey; }
            }
        }

        /// <summary>
        /// Only nodes made by InitLeaf get a Tag, the item itself; branch nodes made from
        /// dictionary keys and Nameable names keep a null Tag.
        /// </summary>
        public bool IsLeaf(TreeNode node) { return node.Tag != null; }

        /// <summary>
        /// The candidate goes in ValueEquals' first argument and each stored value in the second.
        /// </summary>
        private bool SelectedValuesContains<TValue>(TValue value) { return this._SelectedValues.Any(x => this.ValueEquals(value, x)); }

        /// <summary>
        /// Uses the node's Tag as the value, so this is meaningful only for leaves.
        /// </summary>
        private bool SelectedValuesContains(TreeNode node) { return this.SelectedValuesContains(this.GetValue<object>(node)); }

        //###################################################################################################################

        private TValue GetValue<TValue>(TreeNode node) { return node.TagOrDefault<TValue>(); }

        //###################################################################################################################

        public void ValidateSelectedValues()
        {
            // The count before regrouping decides at the end whether SelectedValuesChanged is
            // raised.
            var lastCount = this._SelectedValues.Count;

            /*
             *  有効な値は_SelectedValues、無効な値は_SelectedDisableValuesに保存する。
             *  _SelectedValuesには、所属リストに含まれる値以外の値が格納されてしまうことがある。
             *  切り分けして保存しておかないと、その値を所属リストに表示させることができなくなってしまう。
             *  値は別途保存しておき、必要なときに戻せるようにしておく。
             */
            var values = this._SelectedValues.Concat(this._SelectedDisableValues).ToList();
            // Example: Values holds a and b, _SelectedValues is [a, x] and _SelectedDisableValues
            // is [b]; the merged list splits into selected [a, b] and parked [x]. The count stays
            // 2, so no event is raised although the contents changed.
            values = values.RemoveOverlap();
            this._SelectedValues = values.Where(x => this.Values.Any(y => this.ValueEquals(y, x))).ToList();
            this._SelectedDisableValues = values.Where(x => this.Values.Any(y => this.ValueEquals(y, x)).Not()).ToList();

            // 複数選択不可なのに選択数が2以上  →  先頭以外を選択解除
            if (this.MultiSelect.Not() && this._SelectedValues.Count >= 2) { this._SelectedValues.Resize(1); }

            // 選択されている値が増減した
            if (lastCount != this._SelectedValues.Count) { this.SelectedValuesChanged(this, EventArgs.Empty); }
        }

        //###################################################################################################################
        // ####   TreeView   #################################################################################################

        private void btnAllSelect_Click(object sender, EventArgs e)
        {
            // Filter text still being typed is applied first so the action runs on the rebuilt
            // tree; the click is then routed through the menu item, so button and context menu
            // share one handler.
            this.ApplyFilterByCtlIfTxtFilterFocused();
            this.mnuAllSelect.PerformClick();
        }

        private void btnAllUnselect_Click(object sender, EventArgs e)
        {
            this.ApplyFilterByCtlIfTxtFilterFocused();
            this.mnuAllUnselect.PerformClick();
        }

        private void treeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Draw();
        }

        private void btnAllExpand_Click(object sender, EventArgs e)
        {
            this.ApplyFilterByCtlIfTxtFilterFocused();
            this.mnuAllExpand.PerformClick();
        }

        private void btnAllCollapse_Click(object sender, EventArgs e)
        {
            this.ApplyFilterByCtlIfTxtFilterFocused();
            this.mnuAllCollapse.PerformClick();
        }

        //###################################################################################################################

        [Category("動作")]
        public SortOrder SortOrder
        {
            get { return this._SortOrder; }
            set
            {
                if (this._SortOrder == value) { return; }
				this._SortOrder = value;
				this.InitTreeView();
			}
		}

        //###################################################################################################################

        private void InitTreeView()
        {
            // Nodes and Values are cleared together so Values matches the leaves about to be
            // built; the selection lists are left as they are until ValidateSelectedValues
            // regroups them.
            this.treeView.Nodes.Clear();
            this.Values.Clear();

            // Filtering produces a new dictionary starting from an empty key path, and branches
            // left with no leaves are dropped before any node is made.
            var filteredItems = this.FilterBranch(this.Items, new List<string>());
            this.InitBranch(filteredItems, this.treeView.Nodes);

            switch (this.SortOrder)
            {
                // None only clears the sorter without re-sorting, so nodes stay in the enumeration
                // order of the source dictionaries and lists.
                case SortOrder.None:
                    this.treeView.TreeViewNodeSorter = null;

                    break;
                case SortOrder.Ascending:
                    this.treeView.TreeViewNodeSorter = new AscendingSorter();
                    this.treeView.Sort();

                    break;
                case SortOrder.Descending:
                    this.treeView.TreeViewNodeSorter = new DescendingSorter();
                    this.treeView.Sort();

                    break;
            }

            this.Draw();
        }

        /// <summary>
        /// Recursively copies items while keeping the chain of keys from the root, so a leaf can
        /// match the filter through any ancestor's name. IDictionary is tested first because a
        /// dictionary is also IEnumerable; values that are neither are dropped, and a string value
        /// counts as an IEnumerable of its characters.
        /// </summary>
        private Dictionary<object, object> FilterBranch(IDictionary items, List<string> keys)
        {
            var filteredItems = new Dictionary<object, object>();

            if (items == null) { return filteredItems; }

            foreach (var key in items.Keys)
            {
                if (items[key] is IDictionary)
                {
                    // 内部の辞書がある場合
                    var ks = keys.ToList(); ks.Add(key.ToString());
                    // Each level extends its own copy of the path, so sibling branches never see
                    // each other's keys.
                    var filteredChildItems = this.FilterBranch(items[key] as IDictionary, ks);
                    // A sub-dictionary that filters down to nothing is omitted, so empty branches
                    // vanish from the tree.
                    if (filteredChildItems.Any()) { filteredItems.Add(key, filteredChildItems); }
                }
                else if (items[key] is IEnumerable)
                {
                    // 葉がある場合
                    var ks = keys.ToList(); ks.Add(key.ToString());
                    var filterdValues = this.FilterLeaf((items[key] as IEnumerable).Cast<object>(), ks);
                    if (filterdValues.Any()) { filteredItems.Add(key, filterdValues); }
                }
            }

            return filteredItems;
        }

        /// <summary>
        /// With the filter off every item passes. With it on, the path is the ancestor keys plus
        /// the item's name; e.g. path [Fruits, Apple] is kept if NearlyContains finds the filter
        /// text in Fruits. Nameable items are judged by their own name; InitLeaf later expands
        /// their inner values without filtering.
        /// </summary>
        private List<object> FilterLeaf(IEnumerable<object> items, List<string> keys)
        {
            var filteredItems = new List<object>();

            foreach (var item in items)
            {
                if (this.Filter.Use)
                {
                    var ks = keys.ToList(); ks.Add(this.ValueNameSelector.Invoke(item));

                    if (this.MatchFilter(item, ks).Not()) { continue; }
                }
                filteredItems.Add(item);
            }

            return filteredItems;
        }

        private bool MatchFilter(string text)
        {
            // An empty filter text matches everything.
            if (this.Filter.Text.IsNullOrEmpty()) { return true; }
            return text.NearlyContains(this.Filter.Text);
        }

        private bool MatchFilter(object value, IList<string> texts)
        {
            // An item fails when no path segment matches or when the custom predicate rejects it;
            // both tests must pass.
            if (texts.All(x => this.MatchFilter(x).Not())) { return false; }
            if (this.CustomMatchFilterFunc != null && this.CustomMatchFilterFunc(value).Not()) { return false; }
            return true;
        }

        private void InitBranch(IDictionary items, TreeNodeCollection nodes)
        {
            if (items == null) { return; }

            foreach (var key in items.Keys)
            {
                // When BranchVisible is false no node is created for the key and its children go
                // into nodes itself, so all leaves end up in one flat collection.
                var childNodes = this.BranchVisible ? nodes.Add(key.ToString()).Nodes : nodes;
                if (items[key] is IDictionary)
                {
                    // 内部の辞書 → Branch
                    this.InitBranch(items[key] as IDictionary, childNodes);
                }
                else if (items[key] is IEnumerable)
                {
                    // 葉 → Leaf
                    this.InitLeaf((items[key] as IEnumerable).Cast<object>(), childNodes);
                }
            }
        }

        private void InitLeaf(IEnumerable<object> items, TreeNodeCollection nodes)
        {
            foreach (var item in items)
            {
                // Nameable<> items are unpacked through dynamic; the dictionary test must come
                // first because a dictionary is also enumerable, and a Value that is neither falls
                // through so the Nameable itself becomes a leaf. A null item would throw at
                // GetType.
                if (item.GetType().IsGenericType && item.GetType().GetGenericTypeDefinition() == typeof(Nameable<>))
                {
                    // Nameable<>の場合
                    //   ValueがIEnumerableの場合はその要素を葉にする
                    //   ValueがIEnumerableでない場合はNameableオブジェクトを葉にする
                    dynamic nameable = item;
                    // ディクショナリが含まれている場合
                    if (nameable.Value as IDictionary != null)
                    {
                        // The branch is labelled with the Nameable's Name, and BranchVisible again
                        // decides whether that node exists.
                        var childNodes = this.BranchVisible ? nodes.Add(nameable.Name).Nodes : nodes;
                        this.InitBranch(nameable.Value as IDictionary, childNodes);
                        continue;
                    }
                    // ディクショナリが含まれていない場合
                    if ((dynamic)nameable.Value as IEnumerable != null)
                    {
                        var childNodes = this.BranchVisible ? nodes.Add(nameable.Name).Nodes : nodes;
                        this.InitLeaf((nameable.Value as IEnumerable).Cast<object>(), childNodes);
                        continue;
                    }
                }

                // 項目の名前でノードを生成する
                nodes.Add(this.ValueNameSelector.Invoke(item)).Tag = item;
                // The Tag set above makes the node a leaf for IsLeaf, and Values records the item
                // so selections can be checked against what the tree shows.
                this.Values.Add(item);
            }
        }

        //###################################################################################################################

        public void ExpandSeletedOnly()
        {
            // Branches are only expanded here, never collapsed, so already open branches stay
            // open.
            this.ExecHeavyAction(() =>
            {
                // Filter hits count only for a non-empty text; with an empty text MatchFilter
                // would accept every node and the whole tree would open.
                var hasFilter = this.Filter.Use && this.Filter.Text.IsNullOrEmpty().Not();

                // 選択された葉を含む枝を展開
                foreach (var node in this.treeView.GetAllNodes())
                {
                    // A selected leaf, or any node whose own text matches the filter, has every
                    // ancestor opened, so filter hits show even when not selected.
                    var valid = this.IsLeaf(node) && this.SelectedValuesContains(node);
                    if (hasFilter && this.MatchFilter(node.Text)) { valid = true; }
                    if (valid.Not()) { continue; }
                    foreach (var parentNode in node.GetAllParents())
                    {
                        parentNode.Expand();
                    }
                }

                // 選択された葉のうち先頭を画面上端にもってくる
                // オートスクロールのオフセットを上端から30に設定
                this.treeView.AutoScrollOffset = new Point(0, 30);
                // Stops at the first selected leaf in GetAllNodes order; the last node
                // GetAllParents yields is made visible first, then the leaf itself.
                foreach (var node in this.treeView.GetAllNodes())
                {
                    if (this.IsLeaf(node).Not()) { continue; }
                    if (this.SelectedValuesContains(node).Not()) { continue; }
                    node.GetAllParents().LastOrDefault()?.EnsureVisible();
                    node.EnsureVisible();
                    break;
                }

                // 描画
                this.Draw();
            });
        }

        /// <summary>
        /// Tree-wide expand, collapse and filter work is handed to doubleBufferPanel.Execute as one
        /// action.
        /// </summary>
        private void ExecHeavyAction(Action act)
        {
            this.doubleBufferPanel.Execute(act);
        }

        private void mnuAllExpand_Click(object sender, EventArgs e)
        {
            // With no highlighted node, for example after clicking empty space, the whole tree is
            // expanded.
            var node = this.treeView.SelectedNode;
            this.ExpandAll(node);
            this.Draw();
        }

        private void mnuAllCollapse_Click(object sender, EventArgs e)
        {
            var node = this.treeView.SelectedNode;
            this.CollapseAll(node);
            this.Draw();
        }

        private void mnuAllSelect_Click(object sender, EventArgs e)
        {
            this.ChangeSelectAll(this.treeView.SelectedNode, true);
        }

        private void mnuAllUnselect_Click(object sender, EventArgs e)
        {
            this.ChangeSelectAll(this.treeView.SelectedNode, false);
        }

        private void ChangeSelectAll(TreeNode node, bool on)
        {
            // Example: right-clicking a leaf under branch Fruits and choosing select all adds
            // every leaf in Fruits, then ValidateSelectedValues regroups against Values before the
            // redraw and event.
            this.ChangeSelectAllInner(node, on);
            this.ValidateSelectedValues();

            // 表示中の部分のみ展開
            //   TreeNode.ExpandAllが部分的に展開に失敗し、全体展開になってしまうバグへの対処
            this.ExpandAll(node);

            // 再描画
            this.Draw();

            // イベント発生
            this.SelectedValuesChanged(this, EventArgs.Empty);
        }

        private void ExpandAll(TreeNode node)
        {
            // TopNode is saved and restored so the view keeps its scroll position after expanding.
            var topNode = this.treeView.TopNode;
            this.ExecHeavyAction(() =>
            {
                // A null node expands the whole tree.
                if (node == null) { this.treeView.ExpandAll(); return; }
                node.ExpandAll();
            });
            this.treeView.TopNode = topNode;
        }

        private void CollapseAll(TreeNode node)
        {
            this.ExecHeavyAction(() =>
            {
                // Collapse(false) also collapses every descendant of node, not just node itself.
                if (node == null) { this.treeView.CollapseAll(); return; }
                node.Collapse(false);
            });
        }

        private void ChangeSelectAllInner(TreeNode node, bool on)
        {
            // Picks the scope: a branch covers its own subtree, a leaf covers its parent's nodes
            // and their subtrees, and a top-level leaf or no node covers the whole tree.
            var nodes = node?.Nodes;
            if (node == null || this.IsLeaf(node)) { nodes = node?.Parent?.Nodes ?? this.treeView.Nodes; }
            foreach (var nodeX in nodes.GetAllNodes())
            {
                if (this.IsLeaf(nodeX).Not()) { continue; }

                if (on)
                {
                    // Only values not already selected are added, so repeating select all creates
                    // no duplicates; removal drops every stored value equal to the leaf's value.
                    if (this.SelectedValuesContains(nodeX).Not())
                    {
                        this._SelectedValues.Add(this.GetValue<object>(nodeX));
                    }
                }
                else
                {
                    if (this.SelectedValuesContains(nodeX))
                    {
                        this._SelectedValues.RemoveAll(x => this.ValueEquals(x, this.GetValue<object>(nodeX)));
                    }
                }
            }
        }

        private void treeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // ノードのある場所だけ反応する
            if (this.IsHit(e.Location).Not())
            {
                // A click beside a node, right of its label, clears the highlighted node and
                // returns, so neither the selection nor the menu is touched.
                this.treeView.SelectedNode = null;
                return;
            }

            // クリックしたノードとストップウォッチを保管しておく
            this.LastClickNode = e.Node;
            // Restarted on every hit so the double-click guard measures from the latest single
            // click.
            this.LastClickStopwatch = Stopwatch.StartNew();

            // The clicked node becomes highlighted before any menu opens, so select-all and expand
            // actions chosen next work on this node's scope.
            this.treeView.SelectedNode = e.Node;
            if (this.IsLeaf(e.Node))
            {
                if (e.Button == MouseButtons.Left)
                {
                    // Multi-select toggles the clicked value; single-select replaces the selection
                    // with it, even if it was already selected.
                    if (this.MultiSelect)
                    {
                        if (this.SelectedValuesContains(e.Node))
                        {
                            this._SelectedValues.RemoveAll(x => this.ValueEquals(x, this.GetValue<object>(e.Node)));
                        }
                        else
                        {
                            this._SelectedValues.Add(this.GetValue<object>(e.Node));
                        }
                    }
                    else
                    {
                        this._SelectedValues.Clear();
                        this._SelectedValues.Add(this.GetValue<object>(e.Node));
                    }
                    // Regrouping here also trims the list to one entry when MultiSelect is off.
                    this.ValidateSelectedValues();

                    this.Draw();

                    this.SelectedValuesChanged(this, EventArgs.Empty);
                }
            }
            else
            {
                // 枝の展開アイコンをクリックしたら展開or折りたたむ
                if (e.Button == MouseButtons.Left && this.treeView.HitTest(e.Location).Location == TreeViewHitTestLocations.Image)
                {
                    // Only a left click on a branch's icon toggles it; clicking its label just
                    // highlights it.
                    e.Node.ExpandOrCollapse();

                    this.Draw();
                }
            }

            // 右クリックでメニューを出す
            if (e.Button == MouseButtons.Right)
            {
                // The menu font is rebuilt from the control's font at size 12 through
                // CreateSizeChangedFont on each open.
                this.mnuBranch.Font = this.Font.CreateSizeChangedFont(12);
                this.mnuBranch.Show(this.treeView, e.Location);
            }
        }

        private void treeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left double-click redraws, refreshing branch icons after any expand or
                // collapse it caused.
                this.Draw();
            }
            if (this.IsLeaf(e.Node))
            {
                // 葉をダブルクリックしたらイベント発生
                // シングルクリック→イベント発生→テスト画面から所属リストを開く途中で画面が隠れる対策
                // クリックしたノードが同じ場合、ストップウォッチが動いていない場合、もしくは0.5秒以上経過した場合は続行
                if (this.LastClickNode == e.Node || this.LastClickStopwatch.IsRunning.Not() || this.LastClickStopwatch.ElapsedMilliseconds >= 500)
                {
                    // Example: a single click on leaf A at 0 ms followed by a double-click
                    // reported on leaf B at 200 ms is ignored, because B differs from A and 200 <
                    // 500; the same double-click on A, or on B after 500 ms, raises the event.
                    this.LeafMouseDoubleClick(this, e);
                }
            }
        }

        //###################################################################################################################

        public void SetValueEquals<TValue>(Func<TValue, TValue, bool> func)
        {
            // Values are cast to TValue on each comparison, so a stored value of another type
            // throws InvalidCastException; the tree is rebuilt under the new comparison.
            this.ValueEquals = (x, y) => func((TValue)x, (TValue)y);
            this.InitTreeView();
        }

        public void SetValueNameSelector<TValue>(Func<TValue, string> func)
        {
            // The selector sets node text and the names the filter matches, so the tree is
            // rebuilt.
            this.ValueNameSelector = (x) => func((TValue)x);
            this.InitTreeView();
        }

        private void treeView_MouseDown(object sender, MouseEventArgs e)
        {
            // ノード以外をクリックしたら選択解除
            if (this.IsHit(e.Location).Not()) { this.treeView.SelectedNode = null; }
        }

        private bool IsHit(Point location)
        {
            var hitInfo = this.treeView.HitTest(location);
            // A row counts as hit only up to the right edge of the node's label; e.g. a label
            // ending at x 120 and a click at x 200 on that row returns false.
            return hitInfo.Node == null ? false : location.X <= hitInfo.Node.Bounds.Right;
        }

        //##################################################################################################################

        private void txtFilter_Validated(object sender, EventArgs e)
        {
            // Leaving the text box commits its text as the filter.
            this.ApplyFilterByCtl();
        }

        private void ApplyFilterByCtl()
        {
            // Unchanged text returns early, so the history is not extended and the tree is not
            // rebuilt.
            if (this.Filter.Text == this.txtFilter.Text) { return; }

            this.Filter.Text = this.txtFilter.Text;
            this.Filter.AddHistory(this.Filter.Text);
            this.ApplyFilter();
        }

        public void ApplyFilter()
        {
            this.ExecHeavyAction(() =>
            {
                // Rebuilding drops non-matching leaves from Values, and ValidateSelectedValues
                // then parks their selected values in _SelectedDisableValues; clearing the filter
                // later returns them to the selection. Meanwhile SelectedCount counts only visible
                // selections.
                this.InitTreeView();
                this.ValidateSelectedValues();

                this.Draw();
                // ExpandSeletedOnly redraws again after opening the branches.
                this.ExpandSeletedOnly();
            });
        }

        private void ApplyFilterByCtlIfTxtFilterFocused()
        {
            if (this.txtFilter.Focused) {  this.ApplyFilterByCtl(); }
        }

        private void txtFilter_KeyDown(object sender, KeyEventArgs e)
        {
            // Return commits the filter without waiting for the text box to lose focus.
            if (e.KeyCode == Keys.Return) { this.ApplyFilterByCtl(); }
        }

        private void btnFilterPin_Click(object sender, EventArgs e)
        {
            this.ApplyFilterByCtlIfTxtFilterFocused();

            // Pin decides whether GetFilter and SetFilter keep the text; Draw marks a pinned
            // filter with an orange button.
            this.Filter.Pin = this.Filter.Pin.Not();
            this.Draw();
        }

        public CheckedTreeViewFilterConfig GetFilter()
        {
            // The result comes from Filter.Clone(), and its text is blanked unless pinned, so only
            // pinned text is handed out for reuse.
            var filter = this.Filter.Clone() as CheckedTreeViewFilterConfig;
            if (filter.Pin.Not()) { filter.Text = ""; }
            return filter;
        }

        public void SetFilter(CheckedTreeViewFilterConfig config)
        {
            this.SetFilter(config, null);
        }

        public void SetFilter(CheckedTreeViewFilterConfig config, Func<object, bool> customMatchFilterFunc)
        {
            // As in GetFilter, unpinned text is cleared; the tree is then rebuilt with the new
            // settings and predicate, and passing null removes a previous predicate.
            this.Filter.CopyFrom(config);
            if (this.Filter.Pin.Not()) { this.Filter.Text = ""; }
            this.CustomMatchFilterFunc = customMatchFilterFunc;
            this.InitTreeView();
        }

        private void btnFilterMenu_MouseUp(object sender, MouseEventArgs e)
        {
            // With no history the menu does not open.
            if (this.Filter.GetHistory().Count <= 0) { return; }
            this.ApplyFilterByCtlIfTxtFilterFocused();

            this.mnuFilter.Font = this.txtFilter.Font;
            var height = this.mnuFilter.Font.PreferredHeight() + 2;

            this.mnuFilter.Items.Clear();
            // History is listed in reverse of GetHistory's order; item text is padded with spaces
            // for display while Tag keeps the exact text that mnuFilter_ItemClicked applies.
            foreach (var text in this.Filter.GetHistory().AsEnumerable().Reverse())
            {
                var item = this.mnuFilter.Items.Add($" {text} ");
                item.AutoSize = false;
                item.Size = new Size(this.pnlFilter.Width - 2, height);
                item.Tag = text;
            }
            // Equal minimum and maximum widths make the menu exactly as wide as the filter box.
            this.mnuFilter.MinimumSize = new Size(this.pnlFilter.Width, 0);
            this.mnuFilter.MaximumSize = new Size(this.pnlFilter.Width, 0);
            this.mnuFilter.ShowLower(this.pnlFilter);
        }

        private void mnuFilter_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // An item without a string Tag gives empty text, which ApplyFilterByCtl applies like
            // any other, clearing the filter when the old text was not empty.
            this.txtFilter.Text = e.ClickedItem.TagOrDefault<string>("");
            this.ApplyFilterByCtl();
        }

        //##################################################################################################################

        [Category("ツリービュー")]
        public BorderStyle TreeBorderStyle
        {
            get { return this.treeView.BorderStyle; }
            set { this.treeView.BorderStyle = value; }
        }

        [Category("ツリービュー")]
        public Color TreeBackColor
        {
            get { return this.treeView.BackColor; }
            set
            {
                // Draw picks the node image list from this colour through IsLight, so a change can
                // swap between normal and inverted icons.
                if (this.treeView.BackColor == value) { return; }
                this.treeView.BackColor = value;
                this.Draw();
            }
        }

        [Category("ツリービュー")]
        public Color TreeForeColor
        {
            get { return this.treeView.ForeColor; }
            set
            {
                if (this.treeView.ForeColor == value) { return; }
                this.treeView.ForeColor = value;
                this.Draw();
            }
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // Draw picks the toolbar button images from BackColor, so they are refreshed here.
            this.Draw();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            this.Draw();
        }

        /// <summary>
        /// Built once for the type and shared by every instance; Draw uses them when BackColor is
        /// not light.
        /// </summary>
        private static Image DarkAllCheckImage { get; } = Properties.Resources.AllCheck.Invert();
        private static Image DarkAllUncheckImage { get; } = Properties.Resources.AllUncheck.Invert();
        private static Image DarkExpandImage { get; } = Properties.Resources.Expand.Invert();
        private static Image DarkCollapseImage { get; } = Properties.Resources.Collapse.Invert();

        /// <summary>
        /// pnlCustom is docked below the toolbar and above the tree, so controls added here appear
        /// between them.
        /// </summary>
        public Control CustomContainer { get { return this.pnlCustom; } }

        private void pnlCustom_ControlAdded(object sender, ControlEventArgs e)
        {
            // Each added control is docked Top so several stack, and pnlCustom's grow-and-shrink
            // auto size follows their height.
            e.Control.Dock = DockStyle.Top;
            this.Draw();
        }

        private void treeView_KeyDown(object sender, KeyEventArgs e)
        {
            // Key presses in the tree are forwarded to subscribers with this control as sender.
            this.TreeViewKeyDown(this, e);
        }
    }
}

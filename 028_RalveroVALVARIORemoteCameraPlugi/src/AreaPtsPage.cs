/*
 * Shows the sequence's photo in the image view and lays an orange polygon over it, seeded from the
 * stored area points, so the user can mark the worn region. The sequence and its config are read
 * from Tag on each use. The editor events pass load, save and validation through a new EditorFlow.
 * GoForward copies the polygon's points back into the config, and the clear button empties the
 * polygon.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Ralvero.Common;
using Ralvero.Common.UI;
using Ralvero.VALVARIO.KMLib.Controls;
using Ralvero.VALVARIO.ViewerPluginBase;
using GalleVio.SqlServerModel;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
	/// <summary>
	/// 摩耗度位置を入力するページ
	/// </summary>
	internal partial class AreaPtsPage : KmNavigationPage
	{
		/// <summary>
		///	アリア選択用多角形図形
		/// </summary>
		private MovablePolygon Polygon { get; set; }

		/// <summary>
		///	コンポーネントの初期化とイベント登録を行う。
		/// </summary>
		public AreaPtsPage()
		{
			InitializeComponent();
			// In the designer, return before Gui initialisation and resource lookups, so only the
			// layout is built.
			if (Program.IsDesignMode) return;
			Gui.Init(this);

			//言語登録
			lblDetail.Text = ResStr(2);
			btnClear.Text = ResStr(3);
		}

		#region プロパティ
		/// <summary>
		/// このコントロールのデータインスタンスを取得する
		/// </summary>
		private ToolWearEditSeq Seq => Tag as ToolWearEditSeq;
		/// <summary>
		/// このコントロールに格納されたデータソース名を表すConfigを取得する。
		/// </summary>
		private ToolWearConfig Config => Seq.Config;

		/// <summary>
		/// 前へボタンがあることをしめす。（常にあり）
		/// </summary>
		public override bool CanUsePrevButton => true;
		/// <summary>
		/// 次へボタンがあることをしめす。（常にあり）
		/// </summary>
		public override bool CanUseNextButton => true;
		#endregion

		#region イベント

		/// <summary>
		/// 編集画面起動時に編集内容チェック初期化、画像読み込みを行う。
		/// </summary>
		private void TargetSelectPage_Load(object sender, EventArgs e)
		{
			editor.Update(false);
			InitImage();
		}

		/// <summary>
		/// このコントロールが終了時に、データの保存を行う
		/// </summary>
		public override void GoForward()
		{
			editor.Update();
			// The points are stored before the count check, so a two-point polygon is written to
			// the config even when it is then rejected.
			Config.AreaPts = Polygon.Pts.ToList();

			if (Config.AreaPts.Count < 3)
			{
				Program.ThrowException(ResStr(1));
			}
			NavigationFrame.Navigate(Seq.CreateNextPage(this));
		}

		protected override void DrawInner() {}

		#endregion

		#region メソッド
		/// <summary>
		/// ツール外観画像読み込みと初期化処理を行う
		/// </summary>
		private void InitImage()
		{
			Seq.RefreshImage();
			this.imageView.Image = Seq.PhotoImage;
			// Queued on the message loop so the zoom is adjusted after Load has finished.
			this.BeginInvoke(() => this.imageView.AdjustZoom());
			//摩耗度入力用のポリゴンの初期化
			Polygon = this.imageView.MovableFrames.Add(this.Config.AreaPts.ToList());
			this.Polygon.CanMove = true;
			// With three or more saved points the polygon can be moved but not extended until it
			// is cleared.
			this.Polygon.CanAddPt = this.Config.AreaPts.Count < 3;
			this.Polygon.Width = 3;
			this.Polygon.Color = System.Drawing.Color.Orange;
			this.Polygon.LineAlpha = 255;
			this.Polygon.FillColor = System.Drawing.Color.Orange;
			this.Polygon.FillAlpha = 64;

		}
		/// <summary>
		/// データロードやセーブ処理を行う
		/// </summary>
		protected EditorFlow<ToolWearEditSeq> Flow => new EditorFlow<ToolWearEditSeq>(Seq);

		#endregion

		#region イベント
		/// <summary>コンフィグの内容を画面コントロールに反映します。</summary>
		private void editor_ConfigToCtl(object sender, EventArgs e)
		{
			Flow.ConfigToCtl();
		}

		/// <summary>画面コントロールの値をコンフィグに反映します。</summary>
		private void editor_CtlToConfig(object sender, EventArgs e)
		{
			Flow.CtlToConfig();
		}

		/// <summary>コンフィグの内容を検証します。</summary>
		private void editor_Validate(object sender, EventArgs e)
		{
			Config?.Validate();
		}

		/// <summary>コンフィグの更新が完了しました。</summary>
		private void editor_AfterUpdate(object sender, EventArgs e)
		{
			Draw();
		}

		/// <summary>
		/// 摩耗部入力ポリゴンクリア時処理
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnClear_Click(object sender, EventArgs e)
		{
			Polygon.Pts.Clear();
			// Re-enables point adding, which InitImage may have turned off.
			Polygon.CanAddPt = true;
			imageView.Refresh();
		}

		#endregion

		#region Resource
		private static string ResStr(int no)
		{
			// Strings are keyed by this page's name plus the number.
			return ViewerPlugin.ResStr.Get("AreaPtsPage", no);
		}
		#endregion
	}
}

/*
 * Shows a PLC's debug register values in a grid, lets the user edit them, and keeps them moving by
 * sync or wave settings. A 50 ms draw timer copies bit and word values from Plc.DebugValues into
 * the Items list, sorted by address, and rebuilds the visible rows, hiding keys that match the
 * exclude pattern. Edits and clicks in the grid go back through SetValue into Plc.DebugValues, and
 * a 1 ms timer pushes synced or generated values for each item. Settings are read through IniFlow
 * on Load and written on FormClosed, after the item configs have been copied back into Configs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

using Ralvero.Common.UI;
using Ralvero.Common.Data;

namespace Ralvero.Common.Device
{
	/// <summary>
	/// PLCレジスタ一覧フォームクラス
	/// </summary>
	class PlcDebugForm : DialogBase
	{
		//------------------------------------------------------------
		//■フィールド

		/// <summary>
		/// コンポーネント
		/// </summary>
		private IContainer components;

		private DataGridViewEx dgv;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
		private DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
		/// <summary>
		/// Redraw timer with a 50 ms interval; it creates Items entries and refreshes every visible
		/// row.
		/// </summary>
		private Timer tmrDraw;
		/// <summary>
		/// Value timer with a 1 ms interval; it applies each item's Sync or wave mode to the PLC.
		/// </summary>
		private Timer tmrValueRefresh;
		private DataGridViewTextBoxColumn colName;
		private DataGridViewTextBoxColumn colDec;
		private DataGridViewTextBoxColumn colHex;
		private DataGridViewTextBoxColumn colStr;
		private DataGridViewButtonExColumn colConfig;
		private LinerPanel linerPanel1;
		private Label label1;
		private TextBox txtExclude;
		/// <summary>
		/// Links txtExclude to ExcludePattern through its ConfigToCtl and CtlToConfig events.
		/// </summary>
		private Editor editor;

		/// <summary>
		/// 参照中のPLC
		/// </summary>
		PlcConcreteBase Plc { get; }

		/// <summary>
		/// INIファイル入出力ワークフロー
		/// </summary>
		IniFlow<PlcDebugForm> IniFlow { get; }

		/// <summary>
		/// 表示アイテムの設定を保管する辞書
		/// 辞書のキーはレジスタのアドレス
		/// </summary>
		SortedList<string, PlcDebugValueConfig> Configs { get; } = new SortedList<string, PlcDebugValueConfig>();

		/// <summary>
		/// 表示アイテムのリスト
		/// 辞書のキーはレジスタのアドレス
		/// </summary>
		SortedList<string, PlcDebugValueItem> Items { get; } = new SortedList<string, PlcDebugValueItem>();

		/// <summary>
		/// 表示除外キーパターン
		/// </summary>
		string ExcludePattern { get; set; } = "";

		//------------------------------------------------------------
		//■publicメソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public PlcDebugForm()
		{
			// Only builds the controls; the constructor that takes a PLC is the one that sets Plc
			// and IniFlow.
			InitializeComponent();
		}

		/// <summary>
		/// 参照中のPLCを指定して初期化する
		/// </summary>
		public PlcDebugForm( PlcConcreteBase plc ) : this()
		{
			// PLCの参照
			this.Plc = plc;

			//-------------
			//■INIファイルの読み書き定義

			// INIファイルワークフローの作成
			this.IniFlow = new IniFlow<PlcDebugForm>( this );

			// セクション
			this.IniFlow.AddSection( "General" );

			// 画面サイズと位置
			this.IniFlow.Add( x => x.WindowState, FormWindowState.Normal );

			// 除外キーパターン
			this.IniFlow.Add( x => x.ExcludePattern, "" );

			// 画面サイズと位置
			this.IniFlow.AddAction(
				() =>
				{
					// 書き出し時のウィンドウ状態を判定
					var exit = false;
					// When the window is minimized or maximized at write time, the flag stops
					// Location and Size from being registered, so those bounds are not saved.
					this.IniFlow.AddWrite( () => exit = ( this.WindowState != FormWindowState.Normal ) );
					if ( exit )
						return;

					// 画面サイズと位置
					this.IniFlow.Add( x => x.Location, new Point( 0, 0 ) );
					this.IniFlow.Add( x => x.Size, new Size( 300, 300 ) );
				}
			);

			// 表示アイテムの設定情報
			this.IniFlow.AddRead( () =>
			{
				// With no saved key list the default is an empty list, so Configs starts empty.
				var keys = this.IniFlow.Ini.GetValue( "ItemKeys", new List<string>() );
				// Fills Configs with a fresh config for each saved register address; these are
				// then filled by the child configs registered below.
				Configs.Initialize( keys, key => new PlcDebugValueConfig() );
			} );

			// 表示アイテムの設定情報
			this.IniFlow.AddWrite( () =>
			{
				// Saves the current address list; because FormClosed merges Items into Configs,
				// addresses from earlier sessions stay in the list.
				this.IniFlow.Ini.SetValue( "ItemKeys", Configs.Keys.ToList() );
			} );

			// 表示アイテムの設定情報
			this.IniFlow.AddAction( () =>
			{
				Configs.ForEach( ( key, config ) =>
				{
					// Registers each config as a child section named by its address; this needs
					// the keys loaded by the read step above.
					this.IniFlow.AddChildConfig( config, key );
				} );
			} );
		}

		//============================================================
		//■イベントハンドラ

		/// <summary>
		/// 書き出し成功時のイベントハンドラ
		/// 保持しているプロパティをエディタに反映する
		/// </summary>
		private void editor_ConfigToCtl( object sender, EventArgs e )
		{
			txtExclude.Text = ExcludePattern;
		} //editor_ConfigToCtl

		/// <summary>
		/// 保存前のイベントハンドラ
		/// エディタ内の値をプロパティに反映する
		/// </summary>
		private void editor_CtlToConfig( object sender, EventArgs e )
		{
			// The new pattern takes effect on the next draw tick.
			ExcludePattern = txtExclude.Text;
		} //editor_CtlToConfig

		/// <summary>
		/// コントロールの値が変更された場合のイベントハンドラ
		/// </summary>
		private void ctl_Change( object sender, EventArgs e )
		{
			// エディタの未保存状態を更新
			editor.Update();
		} //ctl_Change

		/// <summary>
		/// フォームロード前のイベントハンドラ
		/// </summary>
		private void PlcDebugForm_Load( object sender, EventArgs e )
		{
			// 設定ファイルの読み込み
			ReadFile();

			// フォームのタイトル
			Text = "PLC {0}".FormatStr( this.Name );

			// フォームを手前に表示
			this.TopMost = false;
			// Setting TopMost to false first means setting it to true is a real change, so the
			// form is brought to the front again.
			this.TopMost = true;

			//-----------------
			//■タイマードリブンの開始

			// テキスト、色の更新
			tmrDraw.Enabled = true;

			// プロパティにより値を送信
			tmrValueRefresh.Enabled = true;

			//-----------------
			//■通常処理の開始

			// 未保存マークの更新
			editor.StartEnterToTab( this );
			editor.Update( false );
		} //PlcDebugForm_Load

		/// <summary>
		/// 表示更新のタイマードリブン
		/// </summary>
		private void tmrDraw_Tick( object sender, EventArgs e )
		{
			// アイテムの値と色を表示
			Skin.ExceptionResult( () =>
			{
				//---------------------
				//■PLCの一式を取得
				//	アクセス中の例外対策

				// ダイアログのタイトル
				Text = Plc.Name;

				// 名前
				var names = Plc.DebugValues.CloneNames();
				// A name from the PLC itself overrides the debug name for the same address.
				foreach ( var pair in Plc.CloneNames() )
					names[ pair.Key ] = pair.Value;

				// ビット値
				Plc.DebugValues.CloneBitValues().ForEach( ( key, value ) =>
				{
					// An existing item is reused so its Config and generator survive between
					// ticks; a new item takes the saved config for its address.
					var item = Items.ValueOrDefault( key ) ?? new PlcDebugValueItem( key, Configs.ValueOrDefault( key ) );
					item.Name = names.ValueOrDefault( key, "" );
					// A bit is stored as 0 or 1 in the short value.
					item.Value = value.To01().ToShort();
					item.IsBit = true;
					Items[key] = item;
				} );

				// 汎用値
				Plc.DebugValues.CloneWordValues().ForEach( ( key, value ) =>
				{
					var item = Items.ValueOrDefault( key ) ?? new PlcDebugValueItem( key, Configs.ValueOrDefault( key ) );
					item.Name = names.ValueOrDefault( key, "" );
					item.Value = value;
					item.IsBit = false;
					Items[key] = item;
				} );

				// 除外パターンに合致しないアイテムリスト
				var targets = Items.Where( x => ExcludePattern.IsNullOrWhiteSpace() || !x.Key.IsMatch( ExcludePattern ) ).ToList();

				//---------------------
				//■アイテムリストを表示

				// 行の作成
				dgv.RowCount = targets.Count;

				// 行
				targets.ToList().ForEach( ( i, key, item ) =>
				{
					// 行
					var row = dgv.Rows[i];
					// The row index follows the filtered, key-sorted targets list, so the Tag is
					// what lets the click and validate handlers map a row back to its register.
					row.Tag = item;

					// 名前
					row.Cell( colName ).Value = item.Key + " " + item.Name;

					// Dec
					if ( item.IsBit )
					{
						// Bit rows show a filled or empty square and are made read-only, so a
						// click toggles the bit instead of starting an edit.
						row.Cell( colDec ).Value = ( item.Value == 0 ? "||□||" : "||■||" ).RemoveBracket( "||" );
						row.Cell( colDec ).ReadOnly = true;
						// The background still shows whether Dec input is allowed, even though the
						// cell stays read-only.
						row.Cell( colDec ).Style.SetColors( Color.Black, item.CanInputDec ? SystemColors.Window : SystemColors.Control );
					}
					else
					{
						row.Cell( colDec ).Value = item.Value.ToString();
						row.Cell( colDec ).SetReadOnly( !item.CanInputDec, Color.Black );
						row.Cell( colDec ).Style.SelectionBackColor = Color.Empty;
						// Empty selection colors make the cell fall back to the grid's default
						// selection style.
						row.Cell( colDec ).Style.SelectionForeColor = Color.Empty;
					}

					// Hex
					row.Cell( colHex ).Value = item.IsBit ? "" : item.Value.ToString( "x04" );
					// Hex is four lowercase digits of the 16-bit value, for example 255 gives
					// "00ff" and -1 gives "ffff".
					row.Cell( colHex ).SetReadOnly( !item.CanInputHex, Color.Black );

					// Str
					row.Cell( colStr ).Value = item.IsBit ? "" : BitConverter.GetBytes( item.Value ).DecodeToStr( SJis.Encoding );
					// Str decodes the value's two bytes in machine byte order as Shift-JIS; on a
					// little-endian machine 0x4241 shows as "AB".
					row.Cell( colStr ).SetReadOnly( !item.CanInputStr, Color.Black );

					// Config
					row.Cell( colConfig ).Value = "...";
					// Each row gets the same "..." button, whose click opens the config dropdown.
					row.Cell( colConfig ).ToolTipText = "Edit";
				} );
			} );
		} //tmrDraw_Tick

		/// <summary>
		/// Vが押された場合のイベントハンドラ
		/// </summary>
		private void dgv_CellClick( object sender, DataGridViewCellEventArgs e )
		{
			//----------------------
			//■Vボタン
			//	詳細設定フォームを表示
			if (
				e.ColumnIndex == this.colConfig.Index &&
				e.RowIndex >= 0
			)
			{
				// 行のタグから取得
				var valueItem = dgv.Rows[e.RowIndex].TagOrDefault<PlcDebugValueItem>();

				// フォームを開く
				var frm = new PlcDebugValueConfigForm();
				frm.Config.CopyFrom( valueItem.Config );
				// The dropdown edits a copy, and the item's config is updated only when the
				// dropdown closes.
				frm.FormClosed += ( sx, ex ) =>
				{
					// 閉じられたら設定を反映してジェネレーターを更新
					valueItem.Config.CopyFrom( frm.Config );
					// Rebuilds the generator so the next value tick uses the new wave settings.
					valueItem.RefreshGenerator();
				};

				// セルの下にフォームを開く
				var rc = dgv.GetCellDisplayRectangle( e.ColumnIndex, e.RowIndex, true );
				// Opens the dropdown just below the clicked button cell.
				frm.ShowDropDown( dgv, rc.Left, rc.Bottom );
			}

			//----------------------
			//■Decフィールド
			//	ワンクリックでビット反転
			if (
				e.ColumnIndex == this.colDec.Index &&
				e.RowIndex >= 0
			)
			{
				// 行のタグから取得
				var item = dgv.Rows[e.RowIndex].TagOrDefault<PlcDebugValueItem>();

				// Only bit rows toggle on click; word rows are written through CellValidated.
				if ( item.IsBit )
				{
					// Sends the inverted bit (0 becomes true); the grid shows it on the next draw
					// tick.
					Plc.DebugValues.SetValue( item.Key, item.Value == 0 );
				}
			}
		} //dgv_CellClick

		/// <summary>
		/// セルの編集後のイベントハンドラ
		/// </summary>
		private void dgv_CellValidated( object sender, DataGridViewCellEventArgs e )
		{
			// 値を設定
			Skin.ExceptionMsg( () =>
			{
				//----------------
				//■対象行の取得

				// ヘッダなら無視
				if ( e.RowIndex < 0 )
				{
					// A header row has no item to update.
					return;
				}

				// 値
				var str = dgv[ e ].Value?.ToString() ?? "";

				// アイテム
				var item = dgv.Rows[ e.RowIndex ].TagOrDefault<PlcDebugValueItem>();
				// Bit rows change only by clicking, so text validation skips them.
				if ( item.IsBit )
					return;

				//---------------------
				//■Dec

				// ターゲットフィールドがデシマルなら更新
				if ( e.ColumnIndex == this.colDec.Index )
				{
					// Decの文字列をShortに変換して更新
					SetValue( item.Key, str.ToShort(), item.IsBit );
				}

				//---------------------
				//■Hex

				// ターゲットフィールドが16進数なら更新
				if ( e.ColumnIndex == this.colHex.Index )
				{
					// Hexの文字列をShortに変換して更新
					SetValue( item.Key, str.HexStrToInt().ToShort(), item.IsBit );
				}

				//---------------------
				//■Str

				// ターゲットフィールドが文字列なら更新
				if ( e.ColumnIndex == this.colStr.Index )
				{
					// 文字列をバイト配列に分解Shortと同サイズにした後にShortに変換
					var bytes = str.EncodeToBytes( SJis.Encoding ).ToList();
					// Longer strings keep only their first two bytes and shorter ones are padded
					// with zero; on a little-endian machine "A" becomes 0x0041, which is 65.
					bytes.Resize( 2, (byte)0 );	//文字列長を2文字と見て2Byte＝Shortサイズに強制調整
					SetValue( item.Key, BitConverter.ToInt16( bytes.ToArray(), 0 ), item.IsBit );
				}
			} );
		} //dgv_CellValidated

		/// <summary>
		/// 値をセットする
		/// </summary>
		private void SetValue( string key, short value, bool isBit )
		{
			// Bit値は0-1 Word値は-32768-32767の範囲で更新
			if ( isBit )
			{
				// Any nonzero value sets the bit.
				Plc.DebugValues.SetValue( key, value != (short)0 );
			}
			else
			{
				Plc.DebugValues.SetValue( key, value );
			}
		} //SetValue

		/// <summary>
		/// 同期・波形の設定に従い値を送信する
		/// </summary>
		private void tmrValueRefresh_Tick( object sender, EventArgs e )
		{
			// 全アイテムについて処理
			Items.ForEach( ( key, item ) =>
			{
				// 同期
				if ( item.Config.Mode == PlcDebugValueMode.Sync )
				{
					// The source item is found by SyncKey; if no item has that address, nothing is
					// sent.
					var syncItem = Items.ValueOrDefault( item.Config.SyncKey );
					if ( syncItem != null )
					{
						// The source value is copied once it has been unchanged for Delay seconds,
						// and again on each later tick; with Delay 2, copying starts 2 s after the
						// last change.
						if ( ( DateTime.Now - syncItem.ValueChangedDate ).TotalSeconds >= item.Config.Delay )
						{
							SetValue( key, syncItem.Value, item.IsBit );
						}
					}
				}

				// 波形
				if ( item.Config.Mode.IsWave() )
				{
					// An item with no generator sends 0; otherwise the generated double is
					// converted to short.
					var value = ( item.Generator?.GetValue() ?? 0d ).ToShort();
					// Wave values are sent on each 1 ms tick.
					SetValue( key, value, item.IsBit );
				}
			} );
		} //tmrValueRefresh_Tick

		/// <summary>
		/// フォームが閉じられた後のイベントハンドラ
		/// </summary>
		private void PlcDebugForm_FormClosed( object sender, FormClosedEventArgs e )
		{
			tmrValueRefresh.Enabled = false;
			// Both timers are stopped first, so no tick reads or changes Items while the configs
			// are copied and saved.
			tmrDraw.Enabled = false;

			// コンフィグの更新
			Items.ForEach( ( key, item ) =>
			{
				// Each item's config replaces the saved one for its address; configs for addresses
				// not seen this session are kept.
				Configs[ key ] = item.Config;
			} );

			// 設定ファイルの書き出し
			WriteFile();
		} //PlcDebugForm_FormClosed

		/// <summary>
		/// アウトプットファイルのパス
		/// </summary>
		string FilePath
		{
			// Sits beside the executable and is named after the form's Name; for example, a Name
			// of "A" gives "PlcDebugA.param".
			get { return "{0}\\PlcDebug{1}.param".FormatStr( Path.GetDirectoryName( Application.ExecutablePath ), this.Name ); }
		} //FilePath

		/// <summary>
		/// 設定ファイルをフォームに読み込む
		/// </summary>
		private void ReadFile()
		{
			Skin.ExceptionResult( () =>
			{
				using ( var ini = new IniOnMemory( FilePath ) )
				{
					// Applies the sections, values and read actions registered in the constructor.
					IniFlow.Read( ini );
				}
			} );
		} //ReadFile

		/// <summary>
		/// 設定ファイルを書き出す
		/// </summary>
		private void WriteFile()
		{
			Skin.ExceptionResult( () =>
			{
				using ( var ini = new IniOnMemory( FilePath ) )
				{
					// Writes the same registered items, including the address list and one child
					// section for each config.
					IniFlow.Write( ini, true );
				}
			} );
		} //WriteFile

		/// <summary>
		/// フォームが表示されたあとのイベントハンドラ
		/// </summary>
		private void PlcDebugForm_Shown( object sender, EventArgs e )
		{
			// フォームを手前に表示
			this.TopMost = false;
			// Repeats the TopMost toggle once the form is visible, bringing it to the front after
			// it appears.
			this.TopMost = true;
		} //PlcDebugForm_Shown

		//============================================================
		//■デザイナ

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップする
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				// Both timers and the editor were created in this container, so disposing it
				// disposes them too.
				components.Dispose();
			}
			base.Dispose( disposing );
		} //Dispose

		/// <summary>
		/// コントロールの初期化
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			var dataGridViewCellStyle1 = new DataGridViewCellStyle();
			var dataGridViewCellStyle2 = new DataGridViewCellStyle();
			var dataGridViewCellStyle3 = new DataGridViewCellStyle();
			var dataGridViewCellStyle4 = new DataGridViewCellStyle();
			this.tmrDraw = new Timer( this.components );
			this.dgv = new DataGridViewEx();
			this.colName = new DataGridViewTextBoxColumn();
			this.colDec = new DataGridViewTextBoxColumn();
			this.colHex = new DataGridViewTextBoxColumn();
			this.colStr = new DataGridViewTextBoxColumn();
			this.colConfig = new DataGridViewButtonExColumn();
			this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
			this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
			this.tmrValueRefresh = new Timer( this.components );
			this.linerPanel1 = new LinerPanel();
			this.txtExclude = new TextBox();
			this.label1 = new Label();
			this.editor = new Editor( this.components );
			( (ISupportInitialize)( this.dgv ) ).BeginInit();
			this.linerPanel1.SuspendLayout();
			this.SuspendLayout();
			//
			// tmrDraw
			//
			this.tmrDraw.Interval = 50;
			this.tmrDraw.Tick += new EventHandler( this.tmrDraw_Tick );
			//
			// dgv
			//
			this.dgv.AllowUserToAddRows = false;
			this.dgv.AllowUserToDeleteRows = false;
			this.dgv.AllowUserToResizeColumns = false;
			this.dgv.AllowUserToResizeRows = false;
			this.dgv.BackgroundColor = Color.White;
			this.dgv.BorderColor = SystemColors.ControlDarkDark;
			this.dgv.BorderStyle = BorderStyle.None;
			this.dgv.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
			dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle1.BackColor = SystemColors.Control;
			dataGridViewCellStyle1.Font = new Font( "MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 128 ) ) );
			dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
			dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
			this.dgv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
			this.dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.dgv.Columns.AddRange( new DataGridViewColumn[] {
				this.colName,
				this.colDec,
				this.colHex,
				this.colStr,
				this.colConfig} );
			dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle2.BackColor = SystemColors.Window;
			dataGridViewCellStyle2.Font = new Font( "MS UI Gothic", 9F, FontStyle.Regular, GraphicsUnit.Point, ( (byte)( 128 ) ) );
			dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
			dataGridViewCellStyle2.SelectionBackColor = SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
			this.dgv.DefaultCellStyle = dataGridViewCellStyle2;
			this.dgv.Dock = DockStyle.Fill;
			this.dgv.DoubleBuffered = true;
			this.dgv.HideSelection = false;
			this.dgv.Location = new Point( 0, 24 );
			this.dgv.Margin = new Padding( 0 );
			this.dgv.Name = "dgv";
			this.dgv.ReadOnlyCellSkip = false;
			this.dgv.RowHeadersVisible = false;
			this.dgv.RowTemplate.Height = 17;
			this.dgv.ShowCellErrors = false;
			this.dgv.ShowEditingIcon = false;
			this.dgv.ShowRowErrors = false;
			this.dgv.Size = new Size( 346, 354 );
			this.dgv.TabIndex = 0;
			this.dgv.UseEditMenu = false;
			this.dgv.CellClick += new DataGridViewCellEventHandler( this.dgv_CellClick );
			this.dgv.CellValidated += new DataGridViewCellEventHandler( this.dgv_CellValidated );
			//
			// colName
			//
			this.colName.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle3.BackColor = SystemColors.Control;
			dataGridViewCellStyle3.ForeColor = Color.Black;
			dataGridViewCellStyle3.SelectionBackColor = SystemColors.Control;
			dataGridViewCellStyle3.SelectionForeColor = Color.Black;
			this.colName.DefaultCellStyle = dataGridViewCellStyle3;
			this.colName.HeaderText = "Name";
			this.colName.Name = "colName";
			this.colName.ReadOnly = true;
			this.colName.Resizable = DataGridViewTriState.False;
			this.colName.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// colDec
			//
			this.colDec.HeaderText = "Dec";
			this.colDec.Name = "colDec";
			this.colDec.Resizable = DataGridViewTriState.False;
			this.colDec.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colDec.Width = 50;
			//
			// colHex
			//
			this.colHex.HeaderText = "Hex";
			this.colHex.Name = "colHex";
			this.colHex.Resizable = DataGridViewTriState.False;
			this.colHex.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colHex.Width = 50;
			//
			// colStr
			//
			this.colStr.HeaderText = "Str";
			this.colStr.Name = "colStr";
			this.colStr.Resizable = DataGridViewTriState.False;
			this.colStr.SortMode = DataGridViewColumnSortMode.NotSortable;
			this.colStr.Width = 50;
			//
			// colConfig
			//
			dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
			dataGridViewCellStyle4.BackColor = Color.White;
			dataGridViewCellStyle4.ForeColor = Color.Black;
			dataGridViewCellStyle4.SelectionBackColor = Color.White;
			dataGridViewCellStyle4.SelectionForeColor = Color.Black;
			this.colConfig.DefaultCellStyle = dataGridViewCellStyle4;
			this.colConfig.FlatStyle = FlatStyle.Flat;
			this.colConfig.HeaderText = "";
			this.colConfig.Name = "colConfig";
			this.colConfig.Resizable = DataGridViewTriState.False;
			this.colConfig.Text = "V";
			this.colConfig.Width = 18;
			//
			// dataGridViewTextBoxColumn1
			//
			this.dataGridViewTextBoxColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn1.HeaderText = "IN";
			this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
			this.dataGridViewTextBoxColumn1.ReadOnly = true;
			this.dataGridViewTextBoxColumn1.Resizable = DataGridViewTriState.False;
			this.dataGridViewTextBoxColumn1.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// dataGridViewTextBoxColumn2
			//
			this.dataGridViewTextBoxColumn2.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewTextBoxColumn2.HeaderText = "OUT";
			this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
			this.dataGridViewTextBoxColumn2.ReadOnly = true;
			this.dataGridViewTextBoxColumn2.Resizable = DataGridViewTriState.False;
			this.dataGridViewTextBoxColumn2.SortMode = DataGridViewColumnSortMode.NotSortable;
			//
			// tmrValueRefresh
			//
			this.tmrValueRefresh.Interval = 1;
			this.tmrValueRefresh.Tick += new EventHandler( this.tmrValueRefresh_Tick );
			//
			// linerPanel1
			//
			this.linerPanel1.Controls.Add( this.txtExclude );
			this.linerPanel1.Controls.Add( this.label1 );
			this.linerPanel1.Dock = DockStyle.Top;
			this.linerPanel1.Location = new Point( 0, 0 );
			this.linerPanel1.Name = "linerPanel1";
			this.linerPanel1.Size = new Size( 346, 24 );
			this.linerPanel1.TabIndex = 1;
			this.linerPanel1.UnderlineColor = SystemColors.ControlDark;
			this.linerPanel1.UnderlineVisible = false;
			//
			// txtExclude
			//
			this.linerPanel1.SetHorizontalDock( this.txtExclude, LinerPanelHorizontalDock.Fill );
			this.txtExclude.Location = new Point( 45, 3 );
			this.txtExclude.Name = "txtExclude";
			this.txtExclude.Size = new Size( 301, 19 );
			this.txtExclude.TabIndex = 1;
			this.linerPanel1.SetVerticalDock( this.txtExclude, LinerPanelVerticalDock.Center );
			this.txtExclude.Validated += new EventHandler( this.ctl_Change );
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.linerPanel1.SetHorizontalDock( this.label1, LinerPanelHorizontalDock.Left );
			this.label1.Location = new Point( 0, 6 );
			this.label1.Name = "label1";
			this.label1.Size = new Size( 45, 12 );
			this.label1.TabIndex = 0;
			this.label1.Text = "Exclude";
			this.linerPanel1.SetVerticalDock( this.label1, LinerPanelVerticalDock.Center );
			//
			// editor
			//
			this.editor.ConfigToCtl += new EventHandler( this.editor_ConfigToCtl );
			this.editor.CtlToConfig += new EventHandler( this.editor_CtlToConfig );
			//
			// PlcDebugForm
			//
			this.AutoScaleDimensions = new SizeF( 6F, 12F );
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size( 346, 378 );
			this.ControlBox = true;
			this.Controls.Add( this.dgv );
			this.Controls.Add( this.linerPanel1 );
			this.FormBorderStyle = FormBorderStyle.Sizable;
			this.MinimizeBox = true;
			this.Name = "PlcDebugForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = true;
			this.StartPosition = FormStartPosition.Manual;
			this.Text = "PLC";
			this.TopMost = true;
			this.FormClosed += new FormClosedEventHandler( this.PlcDebugForm_FormClosed );
			this.Load += new EventHandler( this.PlcDebugForm_Load );
			this.Shown += new EventHandler( this.PlcDebugForm_Shown );
			( (ISupportInitialize)( this.dgv ) ).EndInit();
			this.linerPanel1.ResumeLayout( false );
			this.linerPanel1.PerformLayout();
			this.ResumeLayout( false );
		} //InitializeComponent
	}
}

/*
 * Code-behind for a description panel that shows an optional message and an optional image.
 * SetDescription only assigns the text and the image source. OnLoaded later hides the empty parts,
 * shrinks an image wider than the available width, and caps the text width at the image's width. A
 * description set after OnLoaded runs therefore keeps the earlier layout.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Ralvero.Common.Data;
using BitmapImage = System.Drawing.Bitmap;
namespace Ralvero.VALVARIO.KMLib
{
    /// <summary>
    /// MenuButtonの説明欄コントロール(Image,TextBlock)を制御する。
    /// 画像はMenuButtonのimage（運用上原寸大で）、メッセージはTextBlock（Multi改行、折り返し）で見せる。
    /// </summary>
    public partial class MenuButtonDescription : System.Windows.Controls.UserControl
    {
        public MenuButtonDescription()
        {
            InitializeComponent();
        }

        /// <summary>
        /// メッセージ、画像を指定する。デフォルトでは画像はリサイズしない。
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="image"></param>
        public void SetDescription(
            System.String msg = null,
            BitmapImage image = null
            )
        {
            this.text.Text = msg;
            this.img.Source =
                image == null
                    ? null
                    : image.ToImageSource();
        }
        //制限幅と枠を考慮した使える画像サイズ
        private double MaxImageWidth => Math.Max(0.0, this.Width - this.img.Margin.Left - this.img.Margin.Right);

        private void OnLoaded(object sender, RoutedEventArgs e)
        {
            //メッセージの指定がなければテキスト非表示
            this.text.Visibility = this.text.Text.IsNullOrEmpty() ? Visibility.Collapsed : Visibility.Visible;
            //画像の指定がなければ画像非表示
            this.img.Visibility = this.img.Source == null ? Visibility.Collapsed : Visibility.Visible;

            //画像指定があれば
            if (this.img.Visibility.Equals(Visibility.Visible))
            {
                //幅を大きく超える場合はフィットさせる
                this.img.Stretch = this.img.Source.Width > this.MaxImageWidth ? Stretch.Uniform : Stretch.None;
                // The message wraps at the image's source width, so a 400-wide image keeps the
                // text at most 400 wide.
                this.text.MaxWidth = this.img.Source.Width;
            }
        }
    }
}

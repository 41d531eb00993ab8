/*
 * Shows a splash window on a separate background STA thread with its own WPF dispatcher, apart
 * from the application's Windows Forms UI thread. ShowAsync starts that thread on first use and
 * queues work on it that shows the window and then polls the open forms. Once a form other than
 * KmSelectForm or a Ralvero.Common form is open, or two minutes have passed, it fades the splash
 * out and closes it. A marker file next to the entry assembly chooses between the logo and the
 * text image. The version label falls back to the product version.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Common.Wpf;
using Ralvero.VALVARIO.KMLib.Forms;

namespace Ralvero.VALVARIO.KMLib.SplashWindows
{
    using Application = System.Windows.Forms.Application;

    public partial class SplashWindow : Window
    {
        static Dispatcher MyDispatcher { get; set; }

        static void Init()
        {
            // Only the first call starts the thread; later calls return once the dispatcher
            // exists.
            if (MyDispatcher != null) return;

            // The thread publishes its dispatcher and then blocks in Dispatcher.Run, pumping
            // messages for the splash window.
            var t = new Thread(
                 () =>
                 {
                     MyDispatcher = Dispatcher.CurrentDispatcher;

                     Dispatcher.Run();
                 });

            // WPF windows need an STA thread, and the apartment state must be set before Start.
            t.SetApartmentState(ApartmentState.STA);
            t.IsBackground = true;
            t.Start();
            t.Name = "SplashWindow";

            var sw = Stopwatch.StartNew();
            // Busy-waits for the thread to publish its dispatcher, giving up after 5 seconds;
            // MyDispatcher can then still be null, which the null-conditional call in ShowAsync
            // tolerates.
            while (MyDispatcher == null)
            {
                if (sw.Elapsed >= 5.Sec()) break;
            }
        }

        public SplashWindow()
        {
            InitializeComponent();

            this.MoveCenterToScreen(Screen.PrimaryScreen);
        }

        void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LogoImage.SetVisible(LogoVisible);
            TextImage.SetVisible(!LogoVisible);

            // A null or empty Version falls back to the Windows Forms ProductVersion.
            if (Version.IsNullOrEmpty()) Version = Application.ProductVersion;

            VersionLabel.Content = $"Ver.{Version}";
            VersionLabel.Height = LogoVisible ? 290 : 325;
        }

        void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e) => Skin.Log(Current.Method, "",
            delegate ()
            {
                // Exceptions from DragMove go to Skin.ExceptionResult rather than escaping the
                // handler.
                return Skin.ExceptionResult(DragMove);
            });

        public static string Version { get; set; } = "";

        public static void ShowAsync()
        {
            Init();

            // BeginInvoke only queues the work, so the caller returns at once and never waits for
            // the splash to close.
            MyDispatcher?.BeginInvoke(
                new System.Func<Task>(delegate
                {
                    return Skin.ExceptionIgnore(
                        async delegate
                        {
                            var win = new SplashWindow();

                            win.Show();

                            var sw = Stopwatch.StartNew();
                            List<Form> d;
                            // Polls every 0.1 s until an open form remains after dropping
                            // KmSelectForm and Ralvero.Common forms, or until 2 minutes pass.
                            do
                            {
                                await 0.1.Sec().Delay();

                                // After two minutes the loop ends even with no qualifying form,
                                // and the splash still fades out.
                                if (sw.Elapsed > 2.Minute()) break;

                                d = Application.OpenForms.ToList();
                                d.RemoveAll(x =>x.Name.EqualsAny(nameof(KmSelectForm<object>)) || x.GetType().Namespace.StartsWith("Ralvero.Common"));
                            } while (!d.Any());
                            // Keeps the splash up one more second after a form appears.
                            1.Sec().Sleep();

                            // Fades opacity to 0 over 0.2 seconds and closes the window only when
                            // the storyboard completes.
                            var sb = new Storyboard();

                            var anim = new DoubleAnimation();
                            Storyboard.SetTarget(anim, win);
                            Storyboard.SetTargetProperty(anim, new PropertyPath(OpacityProperty));
                            anim.To = 0.0;
                            anim.Duration = 0.2.Sec();
                            sb.Children.Add(anim);

                            sb.Completed += (_, _) => win.Close();
                            sb.Begin();
                        });
                }));
        }

        /// <summary>
        /// The marker file is LogoVisible.txt in the entry assembly's directory.
        /// </summary>
        static FileInfo LogoVisibleFile => System.Reflection.Assembly.GetEntryAssembly().Location.ToFile().Directory.GetFile($"{nameof(LogoVisible)}.txt");

        public static bool LogoVisible
        {
            get => LogoVisibleFile.Exists;
            // Setting true writes the marker file empty and setting false deletes it; the getter
            // only checks whether it exists.
            set
            {
                if (value) LogoVisibleFile.WriteAllText("");
                else LogoVisibleFile.Delete();
            }
        }
    }
}

/*
 * Shows a splash window on its own STA background thread and fades it out once the application has
 * opened a form of its own. Init starts that thread once and stores its dispatcher in a static
 * property. ShowAsync then queues creation of the window on that dispatcher. Whether the logo or
 * the text image shows depends on a LogoVisible.txt file beside the entry assembly.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Common.Wpf;
using Thread = System.Threading.Thread;
using Forms = System.Windows.Forms;

namespace Ralvero.VALVARIO.KMLib.SplashWindows
{
    /// <summary>
    /// KmSplashWindow.xaml の相互作用ロジック
    /// </summary>
    public partial class KmSplashWindow
    {
        /// <summary>
        /// Null until the splash thread publishes its dispatcher. It is set on that thread and read
        /// on the caller's thread.
        /// </summary>
        private static Dispatcher MyDispatcher { get; set; }

        private static void Init()
        {
            // Once a dispatcher exists, later calls reuse the same thread.
            if (MyDispatcher != null) return;

            var th = new Thread(() =>
            {
                MyDispatcher = Dispatcher.CurrentDispatcher;
                Dispatcher.Run();
            });
            // WPF windows need an STA thread. Marking the thread as background keeps it from
            // holding the process open.
            th.SetApartmentState(System.Threading.ApartmentState.STA);
            th.IsBackground = true;
            th.Start();
            th.Name = "KmSplashWindow";

            var sw = Stopwatch.StartNew();
            // Spins until the new thread sets the dispatcher, for up to 5 seconds. If it is still
            // null after that, ShowAsync's null-conditional call queues nothing.
            while (MyDispatcher == null)
            {
                if (sw.Elapsed >= 5.Sec()) break;
            }
        }

        public static string Version { get; set; } = "";

        public KmSplashWindow()
        {
            InitializeComponent();

            this.MoveCenterToScreen(Forms::Screen.PrimaryScreen);
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            LogoImage.SetVisible(LogoVisible);
            TextImage.SetVisible(!LogoVisible);

            // An empty Version is replaced by the product version on first load and kept from then
            // on.
            if (Version.IsNullOrEmpty()) Version = Forms::Application.ProductVersion;
            VersionLabel.Content = "Ver." + Version;
            // The label is 290 high with the logo image and 325 with the text image.
            VersionLabel.Height = LogoVisible ? 290 : 325;
        }

        private void Window_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Lets the window be dragged with the mouse, with DragMove run through
            // Skin.ExceptionResult and logged.
            Skin.Log(this.Method(nameof(Window_MouseLeftButtonDown)), "", () => Skin.ExceptionResult(DragMove));
        }

        public static void ShowAsync()
        {
            Init();

            // Everything inside runs on the splash dispatcher, not the caller's thread.
            MyDispatcher?.BeginInvoke(new System.Func<Task>(() => Skin.ExceptionIgnore(async () =>
            {
                var win = new KmSplashWindow();
                win.Show();

                var sw = Stopwatch.StartNew();
                var ls = new List<Forms::Form>();
                // Polls every 0.1 s until a form other than KmSelectForm or a Ralvero.Common form
                // is open. Gives up after 2 minutes.
                do
                {
                    await 0.1.Sec().Delay();
                    if (sw.Elapsed > 2.Minute()) break;
                    ls = Forms::Application.OpenForms.ToList();
                    // With only KmSelectForm open, the list ends up empty and polling continues.
                    ls.RemoveAll(x => x.Name.EqualsAny("KmSelectForm") || x.GetType().Namespace.StartsWith("Ralvero.Common"));
                } while (!ls.Any());
                // Pauses about a second more on the splash thread before the fade starts.
                1.Sec().Sleep();

                // Fades opacity to 0 over 0.2 s. The window is closed only in Completed, so it
                // stays until the fade ends.
                var st = new Storyboard();
                var anim = new DoubleAnimation();
                Storyboard.SetTarget(anim, win);
                Storyboard.SetTargetProperty(anim, new PropertyPath(OpacityProperty));
                anim.To = 0;
                anim.Duration = 0.2.Sec();
                st.Children.Add(anim);
                st.Completed += delegate
                {
                    win.Close();
                };
                st.Begin();
            })));
        }

        /// <summary>
        /// Resolved on each access from the entry assembly's folder.
        /// </summary>
        private static FileInfo LogoVisibleFile => System.Reflection.Assembly.GetEntryAssembly().Location.ToFile().Directory.GetFile("LogoVisible.txt");

        public static bool LogoVisible
        {
            get => LogoVisibleFile.Exists;
            set
            {
                // True creates an empty file and false deletes it. The change shows on the next
                // Window_Loaded.
                if (value) LogoVisibleFile.WriteAllText("");
                else LogoVisibleFile.Delete();
            }
        }
    }
}

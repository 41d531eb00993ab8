/*
 * Runs cancelable work under the progress window. The work sets a value, waits until the window
 * shows it and clicks the window's one button. It then expects the cancel flag, and the window's
 * message to match the title given.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Xunit;

namespace Ralvero.Tests.Common.UI
{
    [Collection("WinForms")]
    public class SkinProgressTests
    {
        [Fact]
        public void TheProgressWindowShowsTheWorkAndItsCancelButtonStopsIt()
        {
            var shown = "";
            var cancelled = Skin.CancelableProgress("Counting", 0, args =>
            {
                args.BarStyle = ProgressFormBarStyle.Percentage;
                var sw = Stopwatch.StartNew();
                // The 10 s cap ends the loop if the cancel never arrives.
                while (!args.CancellationPending && sw.ElapsedMilliseconds < 10000)
                {
                    args.Value = 42;
                    var form = Application.OpenForms.OfType<ProgressForm>().FirstOrDefault();
                    // Acts only once the value set on args has reached the window.
                    if (form != null && form.Value == 42)
                    {
                        shown = form.Message;
                        // BeginInvoke runs the click on the thread that owns the form.
                        form.BeginInvoke(new Action(() => form.Controls.OfType<Button>().Single().PerformClick()));
                    }
                    Thread.Sleep(20);
                }
                // The return value becomes the result of CancelableProgress, asserted true below.
                return args.CancellationPending;
            });
            Assert.Equal("Counting", shown);
            Assert.True(cancelled);
        }
    }
}

using System;
using System.IO;
using Ralvero.Common.Data;
using Ralvero.Common.UI;
using Ralvero.Tests.KMV;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLL;
using Xunit;

namespace Ralvero.Tests.KMLL
{
    [Collection("WinForms")]
    public class WebView2InstallTests
    {
        /// <summary>The logger's InstallDotNetAndWebView2: with the runtime missing and its setup beside the exe, the user is asked first, and a No cancels.</summary>
        [Fact]
        public void TheLoggerAsksBeforeInstallingAndNoCancels()
        {
            var dir = Path.Combine(Path.GetTempPath(), "wv2" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "Resources")).FullName, "MicrosoftEdgeWebview2Setup.exe"), "");
            App.Initialize(Path.Combine(dir, "AppData"), "Test", Path.Combine(dir, "Temp"), null, null, dir, null, null, null);

            ViewerFixture.AnswerMsgBox(MsgBoxButtons.No);
            Assert.ThrowsAny<CanceledException>(() => new LoggerHost().InstallDotNetAndWebView2());
        }
    }
}

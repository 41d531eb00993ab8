using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GalleVio;
using Ralvero.Common.UI;
using Ralvero.Valvario.KMC;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLib.Forms;
using Xunit;

namespace Ralvero.Tests.Core
{
    [Collection("WinForms")]
    public class PcAuthenticationTests : ServerAppBase
    {
        // The viewer's start for a login that is not a master on the company network and has no stored key: the token dialog
        // comes; a wrong token is refused with a message and leaves the dialog open, and closing it refuses the start with
        // nothing stored and the PC still unknown to the server.
        [Fact]
        public void WithoutAValidTokenThePcIsNotAuthenticated()
        {
            var seq = new PcAuthenticationSeq { LoginId = "user" };
            var seen = new List<string>();
            var step = 0;
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (s, e) =>
                {
                    var open = Application.OpenForms.Cast<Form>().ToList();
                    if (open.OfType<MsgBox>().FirstOrDefault() is MsgBox box) { seen.Add("message"); box.BeginInvoke(new Action(box.Close)); return; }
                    if (!(open.OfType<PcAuthenticationForm>().FirstOrDefault() is PcAuthenticationForm form)) return;
                    var token = form.Controls.OfType<TextBox>().First();
                    var buttons = form.Controls.OfType<Button>().ToList();
                    if (step++ == 0)
                    {
                        seen.Add("dialog");
                        token.Text = "WRONG";
                        form.BeginInvoke(new Action(buttons.Single(x => x.Text == "OK").PerformClick));
                    }
                    else if (seen.Contains("message"))
                        form.BeginInvoke(new Action(buttons.Single(x => x.Text == "Cancel").PerformClick));
                };
                timer.Start();

                Assert.Equal((false, true), seq.Execute(null));
            }

            Assert.Equal(new[] { "dialog", "message" }, seen);
            Assert.Equal("", seq.EncryptedPcAuthenticationInfo);
            Assert.Empty(Server.Store.Find("PcAuthentication", null));
        }

        // On a PC the server does not know, raising the access level is refused and the admin-edited personal data is not
        // taken.
        [Fact]
        public void AnUnknownPcGetsNoAccessLevelAndNoPersonalData()
        {
            var seq = new PcAuthenticationSeq { LoginId = "user" };
            Assert.Equal("NotAuthenticated", Assert.Throws<WebServiceException>(seq.SetAccessLevel2).Code);
            Assert.False(PcAuthenticationSeq.UpdateUserInfo(new PersonalInfo()));
        }
    }
}

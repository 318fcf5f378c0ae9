using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using GarreRia;
using Xunit;

namespace GarreRia.Tests
{
    /// <summary>
    /// Ends the program: runs last (see ExitLast).
    /// </summary>
    [TestCaseOrderer("GarreRia.Tests.ExitLast", "GarreRia.Tests")]
    public class ExitTests
    {
        [Fact]
        public void ExitEndsTheProgramLogOutClearsTheStoredTokenAndATransferTokenSignsInAgain()
        {
            TestHost.StartProgram();
            TestHost.Ui(async () =>
            {
                TestHost.Click(Forms.frmMainContext, "afsluitenToolStripMenuItem_Click");
                Assert.True(App.isClosingApplication);
                await TestHost.WaitFor(() => Application.OpenForms.Count == 0);

                Assert.NotEqual("", Properties.Settings.Default.token);
                TestHost.Click(Forms.frmMainContext, "uitloggenToolStripMenuItem_Click");
                Assert.Equal("", Properties.Settings.Default.token);

                string session = Auth.token;
                Auth.transferToken = await Auth.GenerateTransferToken();
                Auth.Init(new frmLogin());
                await TestHost.WaitFor(() => Properties.Settings.Default.token != "" && Auth.token != session);
                Assert.Equal(Properties.Settings.Default.token, Auth.token);
            });
        }

        [Fact]
        public void UnpaidSignInEndsAtTheRefusalBoxAndTheProgramDoesNotStart()
        {
            TestHost.StartProgram();
            TestHost.Ui(async () => await TestHost.WaitFor(() => Forms.frmMain != null && !Forms.frmMain.IsDisposed));
            TestHost.Api.SetSubscription("anna@example.com", null);
            bool exited = false;
            EventHandler onExit = (sender, e) => exited = true;
            Application.ApplicationExit += onExit;
            TestHost.SignedOut(async () =>
            {
                frmMain bar = Forms.frmMain;
                // As a new run has it.
                App.activeProduct = ActivatedProduct.NULL;
                frmLogin form = new frmLogin();
                TestHost.Get<TextBox>(form, "txtEmail").Text = "anna@example.com";
                TestHost.Get<TextBox>(form, "txtPassword").Text = "welcome1";

                // The box is modal: a timer of this thread reads and closes it.
                string refusal = null;
                Timer closer = new Timer { Interval = 100 };
                closer.Tick += (sender, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box == null) return;
                    closer.Stop();
                    refusal = TestHost.Get<string>(box, "msgbox_text");
                    box.Close();
                };
                closer.Start();
                await form.Login();
                await Task.Delay(1500);

                Assert.Equal("You have no active subscription for GarreRia.", refusal);
                Assert.True(exited);
                Assert.Equal(ActivatedProduct.NULL, App.activeProduct);
                Assert.Same(bar, Forms.frmMain);
            });
            Application.ApplicationExit -= onExit;
            TestHost.Api.SetSubscription("anna@example.com", "timesheets");
        }
    }
}

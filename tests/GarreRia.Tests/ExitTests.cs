using System.Windows.Forms;
using GarreRia;
using Xunit;

namespace GarreRia.Tests
{
    /// <summary>
    /// Ends the program: runs last (see ExitLast).
    /// </summary>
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
    }
}

using System.Threading.Tasks;
using System.Windows.Forms;
using GarreRia;
using Xunit;

namespace GarreRia.Tests
{
    public class AuthTests
    {
        [Fact]
        public void SignInStoresTokenAndRefusesWrongPasswordOrAnUnreachableService()
        {
            TestHost.Api.SetSubscription("anna@example.com", "timesheets");
            TestHost.SignedOut(async () =>
            {
                frmLogin form = new frmLogin();
                TestHost.Get<TextBox>(form, "txtEmail").Text = "anna@example.com";
                TestHost.Get<TextBox>(form, "txtPassword").Text = "wrong";
                await form.Login();
                Assert.Equal("Wrong e-mail or password.", TestHost.Get<Label>(form, "lblError").Text);

                Task<string> unreachable = TestHost.Unreachable(() => Auth.LegacyLogin("anna@example.com", "welcome1"));
                Assert.Equal("connection_failed", await unreachable);

                Assert.Equal("success", await Auth.LegacyLogin("anna@example.com", "welcome1"));
                Assert.NotEmpty(Auth.token);
                Assert.Equal(Auth.token, Properties.Settings.Default.token);
                Assert.Equal(1, Auth.User.id);
                Assert.Equal(ActivatedProduct.TIMESHEETS, App.activeProduct);
            });
        }

        [Fact]
        public void TwoFactorCodeIsAskedForAndChecked()
        {
            TestHost.SignedOut(async () =>
            {
                frmLogin form = new frmLogin();
                form.LoginFailed();
                TestHost.Get<TextBox>(form, "txtEmail").Text = "bram@example.com";
                TestHost.Get<TextBox>(form, "txtPassword").Text = "secret22";
                await form.Login();
                Assert.True(TestHost.Get<TextBox>(form, "txtTwoFactor").Visible);
                Assert.Equal("Enter your two-factor code.", TestHost.Get<Label>(form, "lblError").Text);

                TestHost.Get<TextBox>(form, "txtTwoFactor").Text = "000000";
                await form.Login();
                Assert.Equal("The two-factor code is wrong.", TestHost.Get<Label>(form, "lblError").Text);
                form.Close();
            });
        }

        [Fact]
        public void StoredTokenTheServiceRefusesShowsTheForm()
        {
            TestHost.Ui(async () =>
            {
                string kept = Properties.Settings.Default.token;
                Properties.Settings.Default.token = "not-issued";
                frmLogin form = new frmLogin();
                Auth.Init(form);
                await TestHost.WaitFor(() => form.Visible);
                Properties.Settings.Default.token = kept;
            });
        }
    }
}

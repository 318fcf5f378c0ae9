using System;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GarreRia
{
    public partial class frmLogin : Form
    {
        static string translationResource = "form.frmlogin";

        public frmLogin()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        private async void btnLogin_Click(object sender, EventArgs e)
        {
            await Login();
        }

        /// <summary>
        /// The two-factor code is sent once the service asked for it.
        /// </summary>
        internal async Task Login()
        {
            btnLogin.Enabled = false;
            lblError.Text = "";

            string result;
            try
            {
                result = await Auth.LegacyLogin(txtEmail.Text, txtPassword.Text, txtTwoFactor.Visible ? txtTwoFactor.Text : null);
            }
            catch (Exception ex)
            {
                Logs.Log(ex);
                result = "connection_failed";
            }

            btnLogin.Enabled = true;

            if (result == "success")
            {
                LoginSuccesful();
                return;
            }

            if (result == "two_factor")
            {
                lblTwoFactor.Visible = true;
                txtTwoFactor.Visible = true;
                txtTwoFactor.Focus();
            }

            lblError.Text = Translation.Get(result.ToUpper(), translationResource);
        }

        public void LoginFailed()
        {
            Show();
        }

        /// <summary>
        /// Starts the program for the signed-in user. Nothing starts when the subscription check
        /// found no product: the program is closing then.
        /// </summary>
        public async void LoginSuccesful()
        {
            Hide();

            if (App.activeProduct == ActivatedProduct.NULL)
                return;

            await Program.Start();
        }
    }
}

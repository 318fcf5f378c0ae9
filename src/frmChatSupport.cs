using System;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// Opens the partner's support chat in the browser.
    /// </summary>
    public partial class frmChatSupport : Form
    {
        public frmChatSupport()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
            Functions.OpenUrl(Partners.config.urls.chat);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}

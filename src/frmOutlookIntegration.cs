using System;
using System.Windows.Forms;
using Microsoft.Win32;

namespace GarreRia
{
    /// <summary>
    /// Shows how Outlook is connected, and on confirm writes the add-in's registry keys.
    /// </summary>
    public partial class frmOutlookIntegration : Form
    {
        public frmOutlookIntegration()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        private void btnConfirm_Click(object sender, EventArgs e)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(MSOffice.outlookAddinKey))
            {
                key.SetValue("FriendlyName", Partners.config.name);
                key.SetValue("LoadBehavior", 3);
                key.SetValue("Manifest", Requests.serverUrl + "addins/outlook/manifest.xml");
            }
            Close();
        }
    }
}

using System;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// The user's preferences that the program reads, and the customer folders.
    /// </summary>
    public partial class frmSettings : Form
    {
        private static string translationResource = "form.frmsettings";

        private static readonly string[] languages = { "en", "nl", "de" };

        public frmSettings()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
            cmbLanguage.Items.AddRange(languages);
        }

        /// <summary>
        /// A section ("calendars", "attach_office", ...) opens the service's connect page for it.
        /// </summary>
        public void ShowForm(string section = null)
        {
            UserPreferences preferences = Preferences.userPreferences;
            cmbLanguage.SelectedItem = Array.IndexOf(languages, preferences.language.code) >= 0 ? preferences.language.code : "en";
            chkCollapseMenu.Checked = preferences.windows_options.collapse_menu;
            chkRecordButton.Checked = preferences.windows_options.record_button;
            chkRecordingDisabled.Checked = preferences.reminders.recording_disabled;
            chkBookPreviousDay.Checked = preferences.reminders.book_previous_day;
            chkBookCurrentDay.Checked = preferences.reminders.book_current_day;
            lblFolderResult.Text = "";

            Show();

            if (section != null)
                Functions.OpenUrl(Partners.config.urls.portal + "settings/" + section);
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            UserPreferences preferences = Preferences.userPreferences;
            preferences.language.code = (string)cmbLanguage.SelectedItem;
            preferences.windows_options.collapse_menu = chkCollapseMenu.Checked;
            preferences.windows_options.record_button = chkRecordButton.Checked;
            preferences.reminders.recording_disabled = chkRecordingDisabled.Checked;
            preferences.reminders.book_previous_day = chkBookPreviousDay.Checked;
            preferences.reminders.book_current_day = chkBookCurrentDay.Checked;

            await Preferences.SavePreferences();
            Translation.PreferencesUpdated();
            Hide();
        }

        private async void btnSelectFolder_Click(object sender, EventArgs e)
        {
            string path = await DynamicFolders.SelectFolder(true);
            lblFolderResult.Text = path ?? "";
        }

        private void btnAutoDiscover_Click(object sender, EventArgs e)
        {
            lblFolderResult.Text = Translation.Get(DynamicFolders.AutoDiscover() ? "FOLDERS_FOUND" : "NO_FOLDERS_FOUND", translationResource);
        }
    }
}

using System;
using System.Linq;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// Tags the current activity with a contact, as internal, or ignores it.
    /// </summary>
    public partial class frmTag : Form
    {
        public bool frmShown = false;
        public bool singleSuggestedContactMode = false;
        public bool multipleSuggestedContactsMode = false;

        public frmTag()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        /// <summary>
        /// The suggested contacts come first; with suggestions the form is in suggestion mode.
        /// </summary>
        public void ShowForm()
        {
            ContactObject[] suggested = Detection.currentTagSuggestion ?? new ContactObject[0];
            singleSuggestedContactMode = suggested.Length == 1;
            multipleSuggestedContactsMode = suggested.Length > 1;

            lblDescription.Text = ActiveProcess.GetTagDescription(Detection.activeProcessName);
            lstContacts.Items.Clear();
            lstContacts.Items.AddRange(suggested.Concat(ContactSuggest.contacts.Where(c => !suggested.Any(s => s.id == c.id))).ToArray());
            lstContacts.SelectedItem = Detection.currentTagContact == null ? null : lstContacts.Items.Cast<ContactObject>().FirstOrDefault(c => c.id == Detection.currentTagContact.id);
            chkInternal.Checked = Detection.currentTagInternal == true;

            FormPosition.AboveBar(this);
            Show();
            frmShown = true;
        }

        public void ContactCreated(ContactObject contact)
        {
            lstContacts.Items.Insert(0, contact);
            lstContacts.SelectedIndex = 0;
        }

        private void lnkNewContact_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            new frmContact("", "tagForm").Show();
        }

        private async void btnSave_Click(object sender, EventArgs e)
        {
            ContactObject contact = lstContacts.SelectedItem as ContactObject;
            // An activity that is already tagged gets its tags rewritten with the contact picked.
            if (Conditions.ShouldUpdateTagsOnTagUpdate(contact) ? await Tags.Update(contact) : await Tags.Save(contact, chkInternal.Checked, false))
                HideForm();
        }

        private async void btnIgnore_Click(object sender, EventArgs e)
        {
            if (await Tags.Save(null, false, true))
                HideForm();
        }

        private void HideForm()
        {
            frmShown = false;
            Hide();
        }
    }
}

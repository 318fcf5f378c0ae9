/*
 * Dialog that creates a contact from a name, optional code and a partner checkbox. Saving, by
 * button or Enter in the name box, disables input and posts the data with the bearer token to the
 * service's contacts endpoint. On 201 Created it parses the JSON:API response, reloads suggested
 * contacts, hands the new contact to the form named by the callback and closes; otherwise it shows
 * an error and re-enables input so the user can retry.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Http;
using System.Web.Script.Serialization;
using Newtonsoft.Json;

namespace GarreRia
{
    public partial class frmContact : Form
    {
        /// <summary>
        /// Translation resource used for this form's error message.
        /// </summary>
        static string translationResource = "form.frmcontact";

        /// <summary>
        /// Names the form that receives ContactCreated; an empty or unknown value notifies no form.
        /// </summary>
        string callbackAction = "";

        public frmContact(string preloadedName = "", string callback = "")
        {
            InitializeComponent();
            Translation.ProcessForm(this);

            txtName.Text = preloadedName;

            txtName.Focus();

            callbackAction = callback;
        }

        private void BtnSave_Click(object sender, EventArgs e)
        {
            // Inputs are disabled before the request so a second click cannot start another one
            // while it is pending.
            txtName.Enabled = false;
            btnSave.Enabled = false;
            CreateContact();
        }

        /// <summary>
        /// Runs on the UI thread after each await, so it can update controls and close the form
        /// directly.
        /// </summary>
        private async System.Threading.Tasks.Task CreateContact()
        {
            var requestData = new
            {
                name = txtName.Text,
                type = chkPartner.Checked ? "partner" : "regular",
                code = txtCode.Text
            };

            // Starts at 0, so a request that throws lands in the error branch.
            HttpStatusCode status = 0;
            string responseString = null;
            try
            {
                using (HttpClient httpClient = new HttpClient
                {
                    DefaultRequestHeaders =
                        {
                            { "Authorization", "Bearer " + Auth.token }
                        }
                })
                using (HttpResponseMessage response = await httpClient.PostAsync(Requests.serverUrl + "contacts", new StringContent(new JavaScriptSerializer().Serialize(requestData), System.Text.Encoding.UTF8, "application/json")))
                {
                    status = response.StatusCode;
                    responseString = await response.Content.ReadAsStringAsync();
                }
            }
            catch (Exception ex)
            {
                Logs.Log(ex);
            }

            // Only 201 Created counts as success. Any other status, or a request that did not
            // reach the service, shows the error message and lets the user retry.
            if (status == HttpStatusCode.Created)
            {
                // Parsed with JsonApiSerializer settings, as the response is a JSON:API document.
                ContactObject result = JsonConvert.DeserializeObject<ContactObject>(responseString, new JsonApiSerializer.JsonApiSerializerSettings());

                ContactSuggest.LoadSuggestedContacts();

                if (callbackAction == "tagForm")
                {
                    Forms.frmTag.ContactCreated(result);
                }
                if (callbackAction == "appointmentForm")
                {
                    Forms.frmAppointments.ContactCreated(result);
                }
                if (callbackAction == "phoneCallForm")
                {
                    Forms.frmPhoneCalls.ContactCreated(result);
                }

                if (callbackAction == "writeForm")
                {
                    Forms.frmWrite.ContactCreated(result);
                }

                if (callbackAction == "writeAbsenceForm")
                {
                    Forms.frmWriteAbsence.ContactCreated(result);
                }

                this.Close();
            }
            else
            {
                MessageBox.Show(Translation.Get("COULDNT_BE_CREATED", translationResource));
                txtName.Enabled = true;
                btnSave.Enabled = true;
            }
        }

        /// <summary>
        /// Uses the default translation resource, unlike the error message, which passes
        /// translationResource.
        /// </summary>
        private void BtnInfo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MessageBox.Show(Translation.Get("PARTNER_CONTACT_INFO"));
        }

        private void TxtName_KeyUp(object sender, KeyEventArgs e)
        {
            // Submits on key release; KeyDown already suppresses Enter so the textbox does not
            // process it.
            if (e.KeyCode == Keys.Return)
            {
                txtName.Enabled = false;
                btnSave.Enabled = false;
                CreateContact();
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void txtName_KeyDown(object sender, KeyEventArgs e)
        {
            // Stops the Enter press from reaching the textbox; submission happens in
            // TxtName_KeyUp.
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        private void chkPartner_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void txtName_TextChanged(object sender, EventArgs e)
        {

        }

        private void lblTitle_Click(object sender, EventArgs e)
        {

        }

        private void frmContact_Load(object sender, EventArgs e)
        {

        }
    }
}

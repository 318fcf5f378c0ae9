using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// Absence written by hand; it keeps the contact frmContact creates for it.
    /// </summary>
    public partial class frmWriteAbsence : Form
    {
        public ContactObject contact;

        public frmWriteAbsence()
        {
            InitializeComponent();
            Translation.ProcessForm(this);
        }

        public void ContactCreated(ContactObject contact)
        {
            this.contact = contact;
            lblContact.Text = contact.name;
        }
    }
}

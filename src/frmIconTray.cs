using System.Windows.Forms;

namespace GarreRia
{
    public partial class frmIconTray : Form
    {
        public frmIconTray()
        {
            InitializeComponent();
        }
    }
}

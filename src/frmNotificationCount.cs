using System;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// The badge beside the bar with the number of unread notifications; a click opens the menu.
    /// </summary>
    public partial class frmNotificationCount : Form
    {
        public frmNotificationCount()
        {
            InitializeComponent();
        }

        public void ShowNotification()
        {
            lblCount.Text = Notifications.unreadNotificationCount.ToString();
            PositionForm();
            Show();
        }

        public void HideForm()
        {
            Hide();
        }

        /// <summary>
        /// Follows the bar's right edge, which moves when the bar changes width.
        /// </summary>
        public void PositionForm()
        {
            Left = Forms.frmMain.Right - Width / 2;
            Top = Forms.frmMain.Top - Height / 2;
        }

        private void lblCount_Click(object sender, EventArgs e)
        {
            HideForm();
            Forms.frmMainContext.ShowForm();
        }
    }
}

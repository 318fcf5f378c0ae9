using System;
using System.Windows.Forms;

namespace GarreRia
{
    /// <summary>
    /// The pop-up above the bar that shows one notification with its buttons while it counts
    /// down.
    /// </summary>
    public partial class frmNotification : Form
    {
        internal Notification notification;
        internal int secondsLeft;

        public frmNotification()
        {
            InitializeComponent();
        }

        public void ShowNotification(Notification notification)
        {
            this.notification = notification;
            lblTitle.Text = notification.title;
            lblSubtitle.Text = notification.subtitle;
            picIcon.Image = Properties.Resources.ResourceManager.GetObject("notification_" + notification.icon.ToString().ToLower()) as System.Drawing.Image;

            ShowAction(btnAction1, notification.action1);
            ShowAction(btnAction2, notification.action2);
            ShowAction(btnAction3, notification.action3);

            secondsLeft = notification.timeout;
            tmrCountdown.Enabled = true;

            FormPosition.AboveBar(this);
            Show();
        }

        private static void ShowAction(Button button, NotificationAction action)
        {
            button.Visible = action != null;
            button.Text = action?.title;
        }

        public void HideNotification()
        {
            tmrCountdown.Enabled = false;
            Hide();
        }

        private void tmrCountdown_Tick(object sender, EventArgs e)
        {
            secondsLeft--;
            if (secondsLeft <= 0)
            {
                tmrCountdown.Enabled = false;
                Notifications.CountDownEnded();
            }
        }

        private void btnAction_Click(object sender, EventArgs e)
        {
            NotificationAction action = sender == btnAction1 ? notification.action1 : sender == btnAction2 ? notification.action2 : notification.action3;
            Notifications.ActionCallback(notification, action);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Notifications.NotificationClosed();
        }
    }
}

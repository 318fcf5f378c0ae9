namespace GarreRia
{
    class Forms
    {
        public static frmMain frmMain;
        public static frmMenu frmMenu;
        public static frmTag frmTag;
        public static frmAppointments frmAppointments;
        public static frmPhoneCalls frmPhoneCalls;
        public static frmMainContext frmMainContext;
        public static frmWrite frmWrite;
        public static frmWriteAbsence frmWriteAbsence;
        public static frmNote frmNote;
        public static frmTimeline frmTimeline;
        public static frmOnboardingReminder frmOnboardingReminder;
        public static frmNotification frmNotification;
        public static frmNotificationCount frmNotificationCount;
        public static frmIconTray frmIconTray;
        public static frmTicketNotification frmTicketNotification;
        public static frmTicket frmTicket;

        /// <summary>
        /// Created when the class is first used, unlike the other forms, which exist only after
        /// Init.
        /// </summary>
        public static frmSettings frmSettings = new frmSettings();

        /// <summary>
        /// Must run on the UI thread, as the forms are created and the menu shown here.
        /// </summary>
        public static void Init()
        {
            frmMain = new frmMain();

            frmMenu = new frmMenu();
            // Show the menu form immediatly, if the form is load after clicking the task
            // bar icon, then the form will lose focus when closing the menu by clicking outside of it.
            // This fixes the issue of loosing focus, because when it is pre loaded then below the Menu.Close()
            // does not lose focus
            frmMenu.Show();

            frmNotificationCount = new frmNotificationCount();

            frmTag = new frmTag();
            frmAppointments = new frmAppointments();
            frmPhoneCalls = new frmPhoneCalls();
            frmMainContext = new frmMainContext();
            frmWrite = new frmWrite();
            frmWriteAbsence = new frmWriteAbsence();
            frmNote = new frmNote();
            frmTimeline = new frmTimeline();
            frmOnboardingReminder = new frmOnboardingReminder();
            frmNotification = new frmNotification();
            frmIconTray = new frmIconTray();
            frmTicketNotification = new frmTicketNotification();
            frmTicket = new frmTicket();
        }
    }    
}

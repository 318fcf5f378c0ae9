/*
 * Keeps a list of notifications and shows them one at a time on a notification form, always
 * calling that form through the main form's Invoke. Items enter through Add, either from other
 * code or from a ten-minute timer that fetches server notices and turns up to three of their
 * actions into callbacks. A ten-second timer reruns NotificationsUpdated so that waiting items
 * appear once nothing blocks them. The list, the item on screen and the two counts are shared
 * static state. The list is guarded by its own lock, but the on-screen slot is not. Neither timer
 * starts until Init runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace GarreRia
{
    class Notifications
    {
        /// <summary>
        /// Also serves as the lock object for every read and write of the list. Items leave it only
        /// through an action, the end of a countdown, or a full clear.
        /// </summary>
        public static List<Notification> notifications = new List<Notification>();
        /// <summary>
        /// While this is non-null, NotificationsUpdated shows nothing new. It is written from timer
        /// threads and UI callbacks without the lock.
        /// </summary>
        public static Notification notificationShown = null;

        /// <summary>
        /// Both counts are recomputed from scratch by UpdateNotificationCounts and are never
        /// adjusted one step at a time.
        /// </summary>
        public static int unreadNotificationCount = 0;
        public static int unshownNotificationCount = 0;

        private static int idIndex = 0;
        private static System.Timers.Timer notificationInteval;
        private static System.Timers.Timer dynamicNotificationInterval;
        public static void Init()
        {
            // Elapsed runs on a thread-pool thread, which is why every form call below goes
            // through Invoke.
            notificationInteval = new System.Timers.Timer(10 * 1000);
            notificationInteval.Elapsed += NotificationInterval;
            notificationInteval.AutoReset = true;
            notificationInteval.Enabled = true;

            // The first server fetch happens only after one full ten-minute interval, not when
            // Init is called.
            dynamicNotificationInterval = new System.Timers.Timer(10 * 60 * 1000);
            dynamicNotificationInterval.Elapsed += DynamicNotificationInterval_Elapsed;
            dynamicNotificationInterval.AutoReset = true;
            dynamicNotificationInterval.Enabled = true;
        }

        private static void DynamicNotificationInterval_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // The feature is checked on every tick, so switching it on or off takes effect at the
            // next fetch.
            if (!AppFeatures.FeatureAvailable("dynamic_notifications"))
            { return; }

            LoadDynamicNotifications();
        }

        private static async void LoadDynamicNotifications()
        {
            dynamic r = await Requests.Execute(
                "get",
                "https://portal.example/api/notifications?user_id=" + Auth.User.id.ToString(),
                null,
                false, 
                Requests.ResponseType.RESPONSE,
                App.csPortalToken);

            // Only a string response is parsed, and any other result is ignored. If parsing or
            // mapping throws, the exception is swallowed. Items added before the failure stay in
            // the list.
            try
            {
                if (r is string)
                {
                    foreach (DynamicNotification note in Newtonsoft.Json.JsonConvert.DeserializeObject<List<DynamicNotification>>(r))
                    {
                        Notification notification = new Notification();
                        notification.title = note.title;
                        notification.subtitle = note.subtitle;
                        notification.icon = note.icon;
                        // Persistence arrives as an integer, and only the value 1 counts as
                        // persistent.
                        notification.persist = note.persist == 1;
                        notification.timeout = note.timeout;
                        // The whole server object is kept so that the callback can look up its
                        // action by position.
                        notification.reference = note;

                        // Actions beyond the third are ignored. Each callback captures its 1-based
                        // slot: the second action passes 2, and DynamicNotificationCallback then
                        // reads actions[1].
                        if (note.actions.Count >= 1)
                        {
                            NotificationAction action1 = new NotificationAction();
                            action1.title = note.actions[0].title;
                            action1.callback = delegate (object reference) { DynamicNotificationCallback(reference, 1); };
                            notification.action1 = action1;
                        }
                            
                        if (note.actions.Count >= 2)
                        {
                            NotificationAction action2 = new NotificationAction();
                            action2.title = note.actions[1].title;
                            action2.callback = delegate (object reference) { DynamicNotificationCallback(reference, 2); };
                            notification.action2 = action2;
                        }

                        if (note.actions.Count >= 3)
                        {
                            NotificationAction action3 = new NotificationAction();
                            action3.title = note.actions[2].title;
                            action3.callback = delegate (object reference) { DynamicNotificationCallback(reference, 3); };
                            notification.action3 = action3;
                        }            

                        Notifications.Add(notification);
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Ignores references that are not server notices. Unknown action names do nothing, and an
        /// out-of-range slot throws inside the try and is swallowed.
        /// </summary>
        private static void DynamicNotificationCallback(object reference, int action)
        {
            if (!(reference is DynamicNotification))
            { return; }

            try
            {
                DynamicNotificationAction notificationAction = (reference as DynamicNotification).actions[action - 1];

                switch (notificationAction.action)
                {
                    case "start_chat":
                        frmChatSupport frmChatSupport = new frmChatSupport();
                        frmChatSupport.Show();
                        break;

                    case "open_url":
                        Uri url;
                        // The URL is opened only when it is absolute and uses http or https.
                        // Relative strings and any other scheme are dropped.
                        if (Uri.TryCreate(notificationAction.reference, UriKind.Absolute, out url)
                            && (url.Scheme == Uri.UriSchemeHttp || url.Scheme == Uri.UriSchemeHttps))
                        {
                            System.Diagnostics.Process.Start(url.AbsoluteUri);
                        }
                        break;
                }

            } catch { }            
        }
        private static void NotificationInterval(Object source, System.Timers.ElapsedEventArgs e)
        {
            NotificationsUpdated();
        }


        public static void Add(Notification notification)
        {
            // Ids start at 1 and only increase, so an id is never reused after its notice is
            // removed. Server notices are added from a pool thread, so the list is only touched
            // under its lock.
            lock (notifications)
            {
                idIndex += 1;
                notification.id = idIndex;
                notification.created = DateTime.Now;
                notifications.Add(notification);
            }

            NotificationsUpdated();
        }

        public static void NotificationsUpdated()
        {
            // Update the notification counts
            UpdateNotificationCounts();

            // Check if there is currently a notification shown and availability
            if (notificationShown != null || Conditions.GarreRiaFormShown() || SilentMode.silentMode)
            { return; }

            // Show the first notification not shown yet; the others wait for a later pass. The
            // lock is not held while the form shows it.
            Notification next;
            lock (notifications)
            {
                // Find returns the earliest unshown item because the list keeps insertion order.
                next = notifications.Find(notification => !notification.shown);
            }
            if (next != null)
            {
                ShowNotification(next);
                // The item is marked shown only after Invoke has returned, and Invoke blocks until
                // the UI thread has run the display call.
                MarkNotificationShown(next);
            }
        }

        public static void ShowNotification(Notification notification)
        {
            notificationShown = notification;
            Forms.frmMain.Invoke((MethodInvoker)delegate { Forms.frmNotification.ShowNotification(notification); });
        }

        /// <summary>
        /// For example, take one unshown item, one shown persistent item and one shown
        /// non-persistent item: unshown is 1 and unread is 1. A shown non-persistent item counts
        /// toward neither.
        /// </summary>
        public static void UpdateNotificationCounts()
        {
            unreadNotificationCount = 0;
            unshownNotificationCount = 0;

            lock (notifications)
            {
                foreach (Notification notification in notifications)
                {
                    if (!notification.shown)
                    {
                        unshownNotificationCount += 1;
                    }

                    if (notification.shown && notification.persist)
                    {
                        unreadNotificationCount += 1;
                    }
                }
            }
        }

        /// <summary>
        /// Does a linear scan. It returns null for an id that was removed or never issued.
        /// </summary>
        public static Notification GetById(int id)
        {
            lock (notifications)
            {
                foreach (Notification notification in notifications)
                {
                    if (notification.id == id)
                    {
                        return notification;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The callback receives the notification's reference, which may be null. The notice is
        /// then removed whether or not it persists, the on-screen slot is cleared, and the next
        /// waiting item is shown.
        /// </summary>
        public static void ActionCallback(Notification notification, NotificationAction action)
        {
            if (action != null && action.callback != null)
                action.callback(notification.reference != null ? notification.reference : null);
            RemoveNotification(notification);
            ClearCurrentNotification();
            NotificationsUpdated();
        }

        public static void RemoveNotification(Notification notification)
        {
            lock (notifications)
                notifications.Remove(notification);
        }

        /// <summary>
        /// Closing leaves the item in the list, already marked shown, so a persistent item now
        /// counts as unread. The next item appears only on a later pass.
        /// </summary>
        public static void NotificationClosed()
        {
            ClearCurrentNotification();
        }

        /// <summary>
        /// When the countdown ends, a non-persistent item is removed, while a persistent one stays
        /// and counts as unread.
        /// </summary>
        public static void CountDownEnded()
        {
            if (notificationShown != null && !notificationShown.persist)
            {
                RemoveNotification(notificationShown);
            }

            ClearCurrentNotification();
            NotificationsUpdated();

            ShowNotificationCount();
        }

        public static void ShowNotificationCount()
        {
            // The badge appears only when nothing waits to be shown. For example, with unshown 0
            // and unread 2 it appears, but with unshown 1 the next notification takes its place
            // instead.
            if (unshownNotificationCount == 0 && unreadNotificationCount > 0)
            {
                Forms.frmMain.Invoke((MethodInvoker)delegate { Forms.frmNotificationCount.ShowNotification(); });
            }
        }

        public static void MarkNotificationShown(Notification notification)
        {
            // The item must still be in the list here, because IndexOf returns -1 for a missing
            // item and the indexer would then throw.
            lock (notifications)
                notifications[notifications.IndexOf(notification)].shown = true;
        }

        public static void ClearCurrentNotification()
        {
            notificationShown = null;
            // The form is hidden synchronously on the UI thread before the counts are refreshed.
            Forms.frmMain.Invoke((MethodInvoker)delegate { Forms.frmNotification.HideNotification(); });
            UpdateNotificationCounts();
        }

        public static void ClearAllNotifications()
        {
            // The item on screen is cleared from the list too, but notificationShown is left as it
            // was, so nothing new shows until that slot is cleared.
            lock (notifications)
                notifications.Clear();
            NotificationsUpdated();
        }

    }
}

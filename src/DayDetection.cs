/*
 * Tracks which working day the app is on and reacts when the calendar date changes. Init starts a
 * repeating 60-second timer and fetches the open day once; each tick compares the stored date with
 * today. On a date change it resets the day id, checks for a new version, re-enables recording,
 * reloads features, clears reminders and notifications, and fetches the new day. While no day id
 * is known, every tick retries the lookup, so a missing open day is picked up within about a
 * minute. The lookup reads Auth.User.id, so Init needs a logged-in user.
 */
using System;
using System.Windows.Forms;

namespace GarreRia
{
    class DayDetection
    {
        private static System.Timers.Timer dayDetectionTimer;

        /// <summary>
        /// Set once when the class is first used; a tick that sees a different DateTime.Today means
        /// midnight has passed.
        /// </summary>
        private static DateTime currentDate = DateTime.Today;

        /// <summary>
        /// Stays null until a lookup returns exactly one open day for today, and is reset to null
        /// on every date change.
        /// </summary>
        public static int? currentDayId = null;

        public static void Init()
        {
            dayDetectionTimer = new System.Timers.Timer(60000);
            dayDetectionTimer.Elapsed += DayDetectionInterval;
            dayDetectionTimer.AutoReset = true;
            dayDetectionTimer.Enabled = true;

            LoadCurrentDayId();
        }

        public static void DayDetectionInterval(Object source, System.Timers.ElapsedEventArgs e)
        {
            if (currentDate != DateTime.Today)
            {
                currentDate = DateTime.Today;
                // Cleared first so yesterday's id is not kept if today has no open day yet.
                currentDayId = null;

                CheckCurrentVersionAsync();
                CheckRecordingStatus();

                LoadCurrentDayId();

                AppFeatures.LoadFeatures();

                Reminders.dayIsProcessed = false;

                Notifications.ClearAllNotifications();
            }

            if (!currentDayId.HasValue)
            {
                LoadCurrentDayId();
            }
        }

        private static async void LoadCurrentDayId()
        {
            // Asks for this user's open day dated today, formatted as year-month-day, newest first
            // and at most one.
            string endpoint = "days?status=eq:open&user_id=eq:" + Auth.User.id + "&date=eq:" + DateTime.Now.ToString("yyyy-MM-dd") + "&limit=1&sort=date:desc";
            object jsonObject = await Requests.Execute("get", endpoint, null);
            // Any non-string result leaves currentDayId as it was, so the next tick tries again.
            if (jsonObject is string responseString)
            {
                DayObject[] days = Newtonsoft.Json.JsonConvert.DeserializeObject<DayObject[]>(responseString, new JsonApiSerializer.JsonApiSerializerSettings());
                if (days.Length == 1)
                {
                    // The timeline is refreshed only when the id really changes.
                    if (days[0].id != currentDayId)
                    {
                        currentDayId = days[0].id;
                        Timeline.UpdateTimelineData();
                    }
                }
            }
        }

        private static void CheckRecordingStatus()
        {
            if (!Detection.detectionStatus)
            {
                Tooltip.InvokeShow(Translation.Get("AUTO_ENABLED_RECORDING", "day-detection"), 6000);
                Detection.SetDetection(true);
            }
        }

        private static async System.Threading.Tasks.Task CheckCurrentVersionAsync()
        {
            VersionCheck.CheckForNewVersion();
        }
    }
}

using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Security.Permissions;

using Newtonsoft.Json;

namespace GarreRia
{
    /// <summary>
    /// Checks once a second whether the active browser or Office add-in reports data, and warns at
    /// most once per 4 hours per application.
    /// </summary>
    class Diagnostics
    {
        private static System.Timers.Timer diagnosticsTimer;

        private static string translationResource = "class.diagnostics";

        // Suspend user notifications untill this date/time
        private static DateTime suspendUntillOutlook    = DateTime.Now;
        private static DateTime suspendUntillWord       = DateTime.Now;
        private static DateTime suspendUntillExcel      = DateTime.Now;
        private static DateTime suspendUntillWebbrowser = DateTime.Now;

        private static string webbrowserType;

        public static void Init()
        {
            InitIntervals();
        }
        private static void InitIntervals()
        {
            // One-second ticks must match the activity count check in DisplayConditions, which
            // fires on a single exact value.
            diagnosticsTimer = new System.Timers.Timer(1000);
            diagnosticsTimer.Elapsed += DiagnoseInterval;
            diagnosticsTimer.AutoReset = true;
            diagnosticsTimer.Enabled = true;
        }
        private static void DiagnoseInterval(Object source, System.Timers.ElapsedEventArgs e)
        {
            Stopwatch stopWatchPerf = Stopwatch.StartNew();

            // Process names are matched in lower case; any other process gets no check.
            switch (Detection.activeProcessName)
            {
                case "chrome":
                case "msedge":
                case "firefox":
                    RunWebbrowserDataDetection();
                    break;

                case "winword":
                    RunWordDataDetection();
                    break;

                case "excel":
                    RunExcelDataDetection();
                    break;

                case "outlook":
                    RunOutlookDataDetection();
                    break;
            }

            Logs.LogRuntime("Run diagnostics", stopWatchPerf.ElapsedMilliseconds);

            // Restart the stopwatch
            stopWatchPerf.Restart();
        }
        private static void RunWebbrowserDataDetection()
        {
            // If the webbrowser detection is suspended, then return
            if (DateTime.Now < suspendUntillWebbrowser)
            {
                return;
            }

            // Check if their is a webbrowser handshake
            bool chromeErrorDetected = (Detection.activeProcessName == "chrome") && 
                                        Properties.Settings.Default.browserChromeInitialized &&
                                        !RequestListener.chromeHandshakePerformed;

            // Check if their is a webbrowser handshake or if a handshake is detected
            bool edgeErrorDetected = (Detection.activeProcessName == "msedge") && 
                                        Properties.Settings.Default.browserEdgeInitialized &&
                                        !RequestListener.edgeHandshakePerformed;

            // Check if their is a webbrowser handshake or if a handshake is detected
            bool firefoxErrorDetected = (Detection.activeProcessName == "firefox") &&
                                        Properties.Settings.Default.browserFirefoxInitialized &&
                                        !RequestListener.firefoxHandshakePerformed;

            // Check if their is a webbrowser handshake or if their is any data found
            if (Detection.detBrowserApplication == "" && Detection.detBrowserHostname == "")
            {
                if ((chromeErrorDetected || firefoxErrorDetected || edgeErrorDetected) && DisplayConditions())
                {
                    // Stored so the repair action later installs the extension for this browser,
                    // not for whichever browser is active when the user clicks.
                    webbrowserType = Detection.activeProcessName;

                    LogDetectionError(webbrowserType);
                    ShowNotification("webbrowser");

                    // Suspend the detection for 4 hours
                    suspendUntillWebbrowser = DateTime.Now.AddHours(4);
                }
            }
        }
        private static void RunWordDataDetection()
        {
            // If the word detection is suspended, then return
            if (DateTime.Now < suspendUntillWord)
            {
                return;
            }

            // Check if windows is in protected mode
            if (IsProtectedFile())
            {
                // If display conditions are met
                if (DisplayConditions())
                {
                    // Show tooltip
                    Tooltip.InvokeShow(Translation.Get("DOC_SECURE_MODE", translationResource), 6000);
                    return;
                }
            }
            // Check if their is a word handshake and if no multicheck
            else if (!RequestListener.wordHandshakePerformed && Detection.detWordFilename == "")
            {
                // If display conditions are met
                if (DisplayConditions())
                {
                    LogDetectionError("word");
                    ShowNotification("word");

                    // Suspend the detection for 4 hours
                    suspendUntillWord = DateTime.Now.AddHours(4);
                }
            }
        }
        /// <summary>
        /// Builds one persistent alert with a repair button; the button is bound to the type given
        /// here.
        /// </summary>
        private static void ShowNotification(string type)
        {
            NotificationAction action1 = new NotificationAction();
            action1.title = Translation.Get("REPAIR", translationResource);
            action1.callback = reference => RunRepair(type);
            
            Notification notification = new Notification();
            notification.title    = Translation.Get("DETECTION_ERROR", translationResource);
            notification.subtitle = Translation.Get("DETECTION_ERROR_DESCRIPTION", translationResource, new string[]{ type });
            notification.icon     = NotificationIcon.ALERT;
            notification.timeout  = 6;
            notification.persist  = true;
            notification.action1  = action1;
            
            Notifications.Add(notification);
        }
        private static void RunRepair(string type)
        {
            // Only the browser type has a repair; for word, excel and outlook the button does
            // nothing.
            if (type == "webbrowser")
            {
                Functions.InitializeWebExtension(webbrowserType, Functions.ExtensionInitAction.INSTALL);
            }
        }
        private static void RunExcelDataDetection()
        {
            // If the excel detection is suspended, then return
            if (DateTime.Now < suspendUntillExcel)
            {
                return;
            }

            // Check if windows is in protected mode
            if (IsProtectedFile())
            {
                // If display conditions are met
                if (DisplayConditions())
                {
                    // Show tooltip
                    Tooltip.InvokeShow(Translation.Get("DOC_SECURE_MODE", translationResource), 6000);
                    return;
                }
            }
            // Check if their is a excel handshake and if no multicheck
            else if (!RequestListener.excelHandshakePerformed && Detection.detExcelFilename == "")
            {
                // If display conditions are met
                if (DisplayConditions())
                {
                    LogDetectionError("excel");
                    ShowNotification("excel");

                    // Suspend the detection for 4 hours
                    suspendUntillExcel = DateTime.Now.AddHours(4);
                }
            }
        }
        private static void RunOutlookDataDetection()
        {
            // If the outlook detection is suspended, then return
            if (DateTime.Now < suspendUntillOutlook)
            {
                return;
            }

            // Check if their is a outlook handshake and if no multicheck
            if (!RequestListener.outlookHandshakePerformed && Detection.detEmailConversationId == "")
            {
                // If display conditions are met
                if (DisplayConditions())
                {
                    LogDetectionError("outlook");
                    ShowNotification("outlook");

                    // Suspend the detection for 4 hours
                    suspendUntillOutlook = DateTime.Now.AddHours(4);
                }
            }
        }
        private static bool IsProtectedFile()
        {
            string activeTitle = Functions.GetActiveWindowTitle();

            if (activeTitle != null)
            {
                // Matches both the Dutch and English title text of protected view windows.
                if (activeTitle.Contains("Beveiligd"))
                    return true;

                if (activeTitle.Contains("Protected"))
                    return true;
            }

            return false;
        }
        /// <summary>
        /// True only on the one tick where activity reaches exactly 120, while the app itself is
        /// not in front and recording is on, so a warning comes once per activity run.
        /// </summary>
        private static bool DisplayConditions()
        {
            // If the activity count is equal to 2 minutes and the self activity is not active
            if (Detection.activityCount == 120 && !Detection.selfActive && Detection.detectionStatus)
            {
                return true;
            }

            return false;
        }
        /// <summary>
        /// Sends user id, email and application name; the result is not awaited or checked, so a
        /// failed report is dropped silently.
        /// </summary>
        private async static void LogDetectionError(string application)
        {
            var jsonObject = new
            {
                // Error user parameters
                user_id = Auth.User.id,
                user_email = Auth.User.email,

                // Error type
                application = application
            };

            string json = JsonConvert.SerializeObject(jsonObject);
            
            Requests.Execute("post", "https://app.crm-portal.example/api/detection_errors/report", json, false, Requests.ResponseType.BOOL, App.csPortalToken);
        }
    }
}

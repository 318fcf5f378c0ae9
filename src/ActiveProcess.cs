/*
 * Describes the foreground process for the rest of the program. It turns the process name, window
 * title, executable location and the data fields detected so far, all read from the static
 * Detection state, into an activity type, a localized tag prompt, an ignore threshold and a few
 * flags. Info packs these results for Detection.activeProcessName into one ProcessInfo. Several
 * helpers take a process name but also read Detection fields that belong to the active process, so
 * their results only hold together for that process. GetActivityType also resets and may set
 * Detection.externalDesktop, which Conditions reads afterwards, and Focus gives the foreground
 * back to the detected window.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using Microsoft.Win32.SafeHandles;
using Sentry;
using System.ComponentModel.Design;

namespace GarreRia
{
    class ActiveProcess
    {
        /// <summary>
        /// Win32 call that asks the system to bring the window with the given handle to the
        /// foreground; Focus ignores its boolean result.
        /// </summary>
        [DllImport("user32.dll")]
        static extern bool SetForegroundWindow(IntPtr hWnd);
        public static ProcessInfo Info()
        {
            // Object initializer members run in the order written, so every Info call also runs
            // GetActivityType and so rewrites Detection.externalDesktop before ignore_availible is
            // computed.
            return new ProcessInfo
            {
                name = Detection.activeProcessName,
                ignore_threshold = GetIgnoreThreshold(Detection.activeProcessName),
                tag_message = GetTagDescription(Detection.activeProcessName),
                tag_partner = GetPartnerTagStatus(Detection.activeProcessName),
                data_availible = DataReceived(Detection.activeProcessName),
                type = GetActivityType(Detection.activeProcessName),
                ignore_availible = GetProcessIgnorable(Detection.activeProcessName)
            };
        }

        public static void Init()
        {
        }

        public static bool GetProcessIgnorable(string processName)
        {
            // Names are compared exactly, in lowercase and without an extension, so only these
            // three desktop Office processes can be ignored.
            return (processName == "outlook" || processName == "winword" || processName == "excel");
        }

        public static ActivityType GetActivityType(string processName = null)
        {
            // Only the name falls back to the active process; the PDF check below always reads the
            // active process's location and title, whatever name is passed.
            if(processName == null)
            {
                processName = Detection.activeProcessName;
            }

            // Cleared on every call so an earlier remote desktop window does not leave the flag
            // set; only the RDP branch sets it again.
            Detection.externalDesktop = false;

            switch (processName)
            {
                // Browsers are not classified here; the result depends on
                // Detection.webActivityType, which is set elsewhere.
                case "chrome":
                case "msedge":
                case "firefox":
                    return GetWebActivityType();
                case "outlook":
                    return ActivityType.MAIL_NATIVE;
                case "winword":
                    return ActivityType.WORD_NATIVE;
                case "excel":
                    return ActivityType.EXCEL_NATIVE;
                case "powerpnt":
                    return ActivityType.POWERPOINT_NATIVE;
                case "teams":
                    return ActivityType.TEAMS_NATIVE;
                default:

                    // The order of checks decides ties: a supported native app wins over the PDF
                    // test, and the PDF test wins over remote desktop, so an unsupported process
                    // whose title contains "report.pdf" is PDF_NATIVE even if it is listed as a
                    // remote desktop process.
                    if (Native.IsProcessSupported(processName))
                    {
                        return ActivityType.NATIVE;
                    }
                    else if (Detection.activeProcessLocation.ToLower() == Properties.Settings.Default.defaultPdfReader || (Detection.activeProcessTitle != null && Detection.activeProcessTitle.ToLower().Contains(".pdf")))
                    {
                        return ActivityType.PDF_NATIVE;
                    } 
                    else if(Detection.remoteDesktopProcesses.Contains(processName))
                    {
                        Detection.externalDesktop = true;
                        return ActivityType.RDP;
                    }
                    else
                    {
                        return ActivityType.NATIVE_CUSTOM;
                    }
            }
        }

        /// <summary>
        /// Maps the detected web category onto the matching ActivityType; any category not listed
        /// here becomes WEBSITE.
        /// </summary>
        private static ActivityType GetWebActivityType()
        {
            switch (Detection.webActivityType)
            {
                case WebActivityType.WEBAPPLICATION:
                    return ActivityType.WEBAPPLICATION;
                case WebActivityType.EMAIL:
                    return ActivityType.MAIL_WEB;
                case WebActivityType.WORD:
                    return ActivityType.WORD_WEB;
                case WebActivityType.EXCEL:
                    return ActivityType.EXCEL_WEB;
                case WebActivityType.PDF:
                    return ActivityType.PDF_WEB;
                default:
                    return ActivityType.WEBSITE;
            }
        }

        public static bool GetPartnerTagStatus(string processName)
        {
            // Only Outlook activity can be tagged with a partner contact;
            // Conditions.CurrentTagInternalOrPartner relies on this flag.
            return processName == "outlook";
        }


        /// <summary>
        /// Tells whether detection has gathered enough data to tag the activity; an empty string in
        /// a detected field means "not found yet". The branches are tried top to bottom and the
        /// first match decides.
        /// </summary>
        public static bool DataReceived(string processName)
        {
            if (processName == "outlook")
            {
                return Detection.detEmailConversationId != "" && Detection.detEmailEmail != "";
            }
            else if (processName == "excel")
            {
                return Detection.detExcelDocId != "";
            }
            else if (processName == "winword")
            {
                return Detection.detWordDocId != "";
            }
            else if (processName == "teams")
            {
                return Detection.detTeamsContact != "";
            }
            else if (Native.IsProcessSupported(Detection.activeProcessName))
            {
                return Detection.detNativeContact != "";
            }
            else if (processName == "pdfassist" || (!Detection.supportedBrowsers.Contains(processName) && Detection.activeProcessLocation.ToLower() == Properties.Settings.Default.defaultPdfReader))
            {
                // Browsers are excluded here so that PDFs opened in a browser are judged by the
                // URL checks in the next branch.
                return Detection.detPdfFilename != "";
            }
            else if (Detection.supportedBrowsers.Contains(processName))
            {
                // A SharePoint URL containing Doc.aspx is handled as an online Word document and
                // needs both a document id and a file name.
                if (Detection.detBrowserUrl != null && Detection.detBrowserUrl.Contains("sharepoint") && Detection.detBrowserUrl.Contains("Doc.aspx"))
                {
                    return (Detection.detWordDocId != "" && Detection.detWordFilename != "");
                }
                else if (Detection.detBrowserUrl != null && Detection.detBrowserUrl.Contains("file:///") && Detection.detBrowserUrl.ToLower().Contains(".pdf"))
                {
                    return (Detection.detPdfFilename != "");
                }
                else if(Detection.webMailHosts.Contains(Detection.detBrowserHostname))
                {
                    return (Detection.detEmailConversationId != "" && Detection.detEmailEmail != "");
                }
                else
                {
                    // For any other page, either a detected application and contact or just a
                    // non-empty hostname is enough.
                    return (Detection.detBrowserApplication != "" && Detection.detBrowserContact != "") || Detection.detBrowserHostname != "";
                }
            }
            else
            {
                // Processes that match no branch are treated as having data.
                return true;
            }
        }

        /// <summary>
        /// Picks the threshold category from the process and the browser data; a browser page with
        /// neither application, contact nor hostname falls through to native_custom. Conditions
        /// compares the result with Detection.activityCount.
        /// </summary>
        public static int GetIgnoreThreshold(string processName)
        {
            try
            {
                if (processName == "outlook")
                {
                    return Preferences.userPreferences.log_thresholds.ignore.email;
                }
                else if(processName == "excel" || processName == "winword")
                {
                    return Preferences.userPreferences.log_thresholds.ignore.document;
                }
                else if (Detection.supportedBrowsers.Contains(processName))
                {
                    if (Detection.detBrowserApplication != "" && Detection.detBrowserContact != "")
                    {
                        return Preferences.userPreferences.log_thresholds.ignore.web;
                    } 
                    else if(Detection.detBrowserHostname != "")
                    {
                        return Preferences.userPreferences.log_thresholds.ignore.web_custom;
                    }
                }
                return Preferences.userPreferences.log_thresholds.ignore.native_custom;
            }
            catch (Exception ex)
            {
                // Any exception while reading the preferences is logged and the fixed value 60 is
                // used instead.
                Logs.Log(ex, "info");
                return 60;
            }
        }

        /// <summary>
        /// Builds the localized prompt shown for tagging by passing a key and optional arguments to
        /// Translation.Get. The branch order matches DataReceived. An empty string comes back when
        /// nothing applies or when any exception occurs.
        /// </summary>
        public static string GetTagDescription(string processName)
        {
            try
            {
                string activeProcessCustomTitle;

                if (processName == "outlook")
                {
                    if (Detection.currentTagPartner != null)
                    {
                        return Translation.Get("DESCRIPTION_CONTACT_COMMUNICATING", translationResource, new string[] { Detection.currentTagPartner.name });
                    }
                    else if (Detection.currentTagInternal == true)
                    {
                        return Translation.Get("DESCRIPTION_CONTACT_INTERNAL", translationResource);
                    }
                    else
                    {
                        // Shortens long addresses: a 30-character address becomes its first 25
                        // characters followed by "..", and a null address becomes an empty string.
                        string shortenedEmail = Detection.detEmailEmail != null ? Detection.detEmailEmail.Length > 25 ? Detection.detEmailEmail.Substring(0, 25) + ".." : Detection.detEmailEmail : "";
                        return Translation.Get("DESCRIPTION_TAG_REFERENCE", translationResource, new string[] { shortenedEmail });
                    }                  
                }
                else if (processName == "excel" || processName == "winword")
                {
                    return Translation.Get("DESCRIPTION_TAG_DOCUMENT", translationResource);
                }
                else if (processName == "teams")
                {
                    return Translation.Get("DESCRIPTION_TAG_REFERENCE", translationResource, new string[] { Detection.detTeamsContact });
                }
                else if (Detection.supportedBrowsers.Contains(processName))
                {
                    if (Detection.detBrowserUrl != null && Detection.detBrowserUrl.Contains("sharepoint") && Detection.detBrowserUrl.Contains("Doc.aspx"))
                    {
                        return Translation.Get("DESCRIPTION_TAG_DOCUMENT", translationResource);
                    }
                    else if (Detection.detBrowserApplication != "" && Detection.detBrowserContact != "")
                    {
                        return Translation.Get("DESCRIPTION_TAG_REFERENCE", translationResource, new string[] { Detection.detBrowserContact });
                    }
                    else if (Detection.webMailHosts.Contains(Detection.detBrowserHostname))
                    {
                        if (Detection.currentTagPartner != null)
                        {
                            return Translation.Get("DESCRIPTION_CONTACT_COMMUNICATING", translationResource, new string[] { Detection.currentTagPartner.name });
                        }
                        else if (Detection.currentTagInternal == true)
                        {
                            return "Over welke relatie communiceer je hier intern?";
                        }
                        else
                        {
                            string shortenedEmail = Detection.detEmailEmail.Length > 25 ? Detection.detEmailEmail.Substring(0, 25) + ".." : Detection.detEmailEmail;
                            return Translation.Get("DESCRIPTION_TAG_REFERENCE", translationResource, new string[] { shortenedEmail });
                        }
                    }
                    else if (Detection.detBrowserHostname != "")
                    {
                        return Translation.Get("DESCRIPTION_TAG_WEBSITE", translationResource, new string[] { Detection.detBrowserHostname });
                    }
                }
                else if(Detection.detNativeContact != "" && Native.IsProcessSupported(Detection.activeProcessName))
                {
                    return Translation.Get("DESCRIPTION_TAG_REFERENCE", translationResource, new string[] { Detection.detNativeContact });
                }
                else if (Detection.detPdfFilename != "")
                {
                    return Translation.Get("DESCRIPTION_TAG_DOCUMENT", translationResource);
                }

                // Fallback label: starts with the capitalized process name, then takes the last
                // "-"-separated part of the window title instead, so a title "inbox-app" gives
                // "App". Surrounding spaces are not trimmed.
                activeProcessCustomTitle = FirstLetterToUpper(Detection.activeProcessName);
                if (Detection.activeProcessTitle != null)
                {
                    var parts = Detection.activeProcessTitle.Split("-".ToCharArray());
                    activeProcessCustomTitle = FirstLetterToUpper((parts[parts.Length - 1]));
                }

                // Null only when both the process name and the window title are null.
                if (activeProcessCustomTitle != null)
                {
                    // Labels longer than 20 characters are cut to 20 and followed by "..".
                    string shortenedTitle = activeProcessCustomTitle.Length > 20 ? activeProcessCustomTitle.Substring(0, 20) + ".." : activeProcessCustomTitle;
                    return Translation.Get("DESCRIPTION_TAG_CUSTOM", translationResource, new string[] { shortenedTitle });
                }
            }
            catch
            {
   
            }
            // Reached when a browser branch found nothing to describe, when no label could be
            // built, or after an exception.
            return "";
        }

        /// <summary>
        /// Null stays null; strings of length 0 or 1 are uppercased whole, so "a" gives "A" and ""
        /// stays "".
        /// </summary>
        private static string FirstLetterToUpper(string str)
        {

            if (str == null) return null;

            if (str.Length > 1)
                return char.ToUpper(str[0]) + str.Substring(1);

            return str.ToUpper();
        }

        /// <summary>
        /// Returns the foreground to the detected process window. Failures are logged, and
        /// Detection.selfActive is cleared in every case so the detected process is treated as
        /// active again.
        /// </summary>
        public static void Focus()
        {
            try
            {
                if (Detection.activeProcess != null)
                {
                    SetForegroundWindow(Detection.activeProcess.MainWindowHandle);
                }
            }
            catch(Exception ex)
            {
                Logs.Log(ex, "info");
            }
            Detection.selfActive = false;
        }

        /// <summary>
        /// Resource name passed to every Translation.Get call in this class.
        /// </summary>
        private static string translationResource = "class.active-process";
    }
}

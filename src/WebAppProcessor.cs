/*
 * Applies web-application messages (application, section, contact, favicon) for the active browser
 * to Detection and counts named actions. Process drops messages from any other browser, closes the
 * current log when the application or contact changes or a website was being tracked, and writes a
 * section-change log otherwise. It then stores the new values and clears the website fields.
 * ProcessAction counts actions per name in Detection.actionLogs when web_actions is available.
 */
using System.Diagnostics;
using System.Security.Cryptography;
using Newtonsoft.Json;

namespace GarreRia
{
    class WebAppDataObject
    {
        public string application { get; set; }
        public string section { get; set; }
        public string contact { get; set; }
        public string browser { get; set; }
        public string favicon { get; set; }
    }

    class WebAppProcessor
    {
        public static void Process(string body)
        {
            var incoming = JsonConvert.DeserializeObject<WebAppDataObject>(body);

            if (incoming.browser != Detection.activeProcessName)
            {
                return;
            }

            // A non-empty hostname means a website, not a web app, was current, so its log is
            // closed.
            if (Detection.detBrowserApplication != incoming.application || Detection.detBrowserContact != incoming.contact || Detection.detBrowserHostname != "")
            {
                Logs.Log("Write webapp log");
                Detection.WriteLog();
            }
            else if (Detection.detBrowserSection != incoming.section)
            {
                // Same application and contact but a new section passes true to WriteLog instead
                // of the plain write.
                Logs.Log("Write webapp log true");
                Detection.WriteLog(true);
            }

            Detection.detBrowserApplication = incoming.application;
            Detection.detBrowserContact = incoming.contact;
            Detection.detBrowserSection = incoming.section;
            Detection.detBrowserFavicon = incoming.favicon;
            // Empty hostname and URL mark the web app as current; WebsiteProcessor does the
            // opposite for web-app fields.
            Detection.detBrowserHostname = "";
            Detection.detBrowserUrl = "";
            Detection.detSearchSessionStatus = false;

            // Recording is notified only when the message names a contact.
            if (incoming.contact != "")
            {
                DetectionRecording.DataReceived(incoming.application);
            }

            CustomIconSync.ProcessWebIcon();

        }

        public static void ProcessAction(string action)
        {
            if (!AppFeatures.FeatureAvailable("web_actions"))
            {
                return;
            }

            // First sighting stores 1, later ones add 1; exceptions are swallowed so counting
            // cannot interrupt the caller.
            try
            {
                if (Detection.actionLogs.ContainsKey(action))
                {
                    Detection.actionLogs[action] = Detection.actionLogs[action] + 1;
                }
                else
                {
                    Detection.actionLogs[action] = 1;
                }
            }
            catch { }
        }

    }
}

/*
 * Applies website messages for the active browser to Detection and builds log entries for the
 * browser, mail and document activities. Process ignores other browsers, closes the previous log
 * when the hostname changes or a web app was current, then stores the hostname, URL and favicon
 * and clears the web-app fields. Search-session state is refreshed after every message and told
 * separately about hostname changes. The Get*LogContent methods only read Detection fields.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using System.Windows.Forms;

namespace GarreRia
{
    class WebsiteDataObject
    {
        public string hostname { get; set; }
        public string referrer { get; set; }
        public string url { get; set; }
        public string browser { get; set; }
        public string favicon { get; set; }
        public bool webapp_detected { get; set; }
        public bool timewriting_detected { get; set; }
    }

    class WebsiteProcessor
    {

        public static void Process(string body)
        {
            try
            {
                var hostnameUpdated = false;
                var incoming = JsonConvert.DeserializeObject<WebsiteDataObject>(body);
                if (incoming.browser != Detection.activeProcessName)
                {
                    return;
                }

                // detect web url updated
                if (Detection.detBrowserHostname != incoming.hostname || Detection.detBrowserApplication != "")
                {
                    // Except during a search session, the previous activity is written normally if
                    // its tab was recorded, else with WriteLog(false, true).
                    Logs.Log("Weburl updated from " + Detection.detBrowserHostname + " to " + incoming.hostname);
                    // write unflushed log data of the previous hostname
                    if (!Conditions.IsCurrentActivitySearchSession())
                    {
                        if (Detection.activeBrowserTabRecorded)
                        {
                            Logs.Log("Write website log normally");
                            Detection.WriteLog();
                        }
                        else
                        {
                            Logs.Log("Write website log ignored true");
                            Detection.WriteLog(false, true);
                        }
                    }
                    else
                    {
                        Logs.Log("Current activity is search-session, discard writing log");
                    }

                    // The referrer is kept only when the hostname changes, so it reflects how the
                    // current site was reached.
                    Detection.detBrowserReferrer = incoming.referrer;
                    hostnameUpdated = true;
                }

                // Overwritten on every message; clearing application, contact and section marks a
                // website, not a web app, as current.
                Detection.detBrowserHostname = incoming.hostname;
                Detection.detBrowserUrl = incoming.url;
                Detection.detBrowserApplication = "";
                Detection.detBrowserContact = "";
                Detection.detBrowserSection = "";
                Detection.detBrowserFavicon = incoming.favicon;
                Detection.detBrowserWebappDetected = incoming.webapp_detected;

                // HostnameUpdated runs only after a change, and UpdateSearchStatus runs on every
                // accepted message.
                if (hostnameUpdated)
                {
                    SearchSessions.HostnameUpdated();
                }

                SearchSessions.UpdateSearchStatus();

                CustomIconSync.ProcessWebIcon();

            }
            catch (Exception ex)
            {
                // Any exception, including a body that fails to parse, is logged rather than
                // thrown, and may leave Detection partly updated.
                Logs.Log(ex);
            }

        }

        /// <summary>
        /// Contact goes under d and section under s; the caption is the application name.
        /// </summary>
        public static LogContent GetWebApplicationLogContent()
        {
            return new LogContent
            {
                context = new { d = Detection.detBrowserContact, s = Detection.detBrowserSection },
                source = new { id = "web", caption = Detection.detBrowserApplication }
            };
        }

        public static LogContent GetWebsiteLogContent()
        {
            return new LogContent
            {
                context = new
                {
                    d = "https://" + Detection.detBrowserHostname
                },
                source = new
                {
                    id = "web_custom",
                    caption = "web_custom"
                }
            };
        }

        /// <summary>
        /// Same fields as EmailProcessor.GetWebmailLogContent, but the subject is under d and there
        /// is no preset.
        /// </summary>
        public static LogContent GetWebMailLogContent()
        {
            return new LogContent
            {
                context = new { id = Detection.detEmailConversationId, d = Detection.detEmailSubject, name = Detection.detEmailName, email = Detection.detEmailEmail, type = Detection.detEmailType, date = DateTimeOffset.Now.ToString("yyyy-MM-ddTHH:mm:ssK") },
                source = new { id = "email", caption = "email" }
            };
        }

        /// <summary>
        /// Reads the Word fields, which ExcelProcessor sets to null when an Excel document becomes
        /// current.
        /// </summary>
        public static LogContent GetSharepointLogContent()
        {
            return new LogContent
            {
                context = new { id = Detection.detWordDocId, d = Detection.detWordDocName, filename = Detection.detWordFilename },
                source = new { id = "document", caption = "word" }
            };
        }
    }
}

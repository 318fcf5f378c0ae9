/*
 * Tracks which webmail conversation the user is viewing or composing and keeps the shared
 * Detection email fields in step with it. Process is the entry point: it returns early unless the
 * webmail feature and partner integration are on, and for outlook or gmail records only the client
 * when the user's provider email setting is off. It then handles "compose" and "view" messages,
 * calling Detection.WriteLog before overwriting the Detection email fields so the previous
 * activity is logged with its own values. Conversation details come from
 * EmailLookupByConversationId, which checks lookupCache before posting to a provider-specific
 * path. GetWebmailLogContent turns the same fields into a log entry.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Web;
using Newtonsoft.Json;
using System.Threading.Tasks;

namespace GarreRia
{
    class EmailProcessor
    {
        /// <summary>
        /// Holds only the conversation id from a "view" message body; any other JSON fields are
        /// dropped on deserialization.
        /// </summary>
        public class EmailObject
        {
            public string conversationId { get; set; }
        }

        /// <summary>
        /// Conversation lookup result; Process requires email to be set and falls back to email
        /// when name is null.
        /// </summary>
        public class EmailDataLookup
        {
            public string conversationId { get; set; }
            public string subject { get; set; }
            public string name { get; set; }
            public string email { get; set; }
        }

        public static bool composeEmailInProgress = false;

        /// <summary>
        /// Keyed by the conversation id as received, before URL decoding; a hit returns the stored
        /// entry without any request.
        /// </summary>
        public static Dictionary<string, EmailDataLookup> lookupCache = new Dictionary<string, EmailDataLookup>();

        /// <summary>
        /// Client names map to MailClient by upper-casing, so "gmail" becomes MailClient.GMAIL.
        /// </summary>
        public static async void Process(string body, string client, string mode)
        {

            if (!AppFeatures.FeatureAvailable("webmail_integration"))
            {
                return;
            }

            if (!Partners.config.integrations.webmail)
            {
                return;
            }

            // With the provider's email setting off, no conversation is tracked, but Detection
            // still learns which mail client is active.
            if (client == "outlook" && !Auth.User.profile.microsoft.graph_email_enabled)
            {
                Detection.detEmailClient = client == null ? MailClient.UNKNOWN : (MailClient)Enum.Parse(typeof(MailClient), client.ToUpper());
                return;
            }

            if (client == "gmail" && !Auth.User.profile.google.api_email_enabled)
            {
                Detection.detEmailClient = client == null ? MailClient.UNKNOWN : (MailClient)Enum.Parse(typeof(MailClient), client.ToUpper());
                return;
            }

            // Entering compose flushes a viewed conversation only when not already composing, so
            // repeated compose messages write one log; clearing the id makes a later view of that
            // same conversation count as a change.
            if (mode == "compose")
            {
                if (!Detection.detEmailComposing && Detection.detEmailConversationId != null && Detection.detEmailConversationId != "")
                {
                    Detection.WriteLog();
                }
                Detection.detEmailConversationId = "";
                Detection.detEmailComposing = true;
            }

            if (mode == "view")
            {
                // Leaving compose reports the compose duration before the composing flag is
                // cleared.
                if (Detection.detEmailComposing)
                {
                    LogComposeTime();
                }

                Detection.detEmailComposing = false;

                var emailObject = JsonConvert.DeserializeObject<EmailObject>(body);

                if (emailObject.conversationId != null && emailObject.conversationId != "")
                {

                    // A different, non-empty current conversation is flushed before being
                    // replaced; an empty current id means there is nothing to write.
                    if (Detection.detEmailConversationId != null && Detection.detEmailConversationId != "" && Detection.detEmailConversationId != emailObject.conversationId)
                    {
                        Detection.WriteLog();
                    }

                    // A repeat view of the current conversation skips the lookup and leaves tags
                    // untouched.
                    if (Detection.detEmailConversationId != emailObject.conversationId)
                    {

                        var lookup = await EmailLookupByConversationId(client, emailObject.conversationId);

                        if (lookup != null && lookup.email != null)
                        {
                            Detection.detEmailName = lookup.name == null ? lookup.email : lookup.name;
                            Detection.detEmailEmail = lookup.email;
                            Detection.detEmailConversationId = emailObject.conversationId;
                            Detection.detEmailSubject = lookup.subject;
                            Detection.detEmailType = "in";

                            // Tags are reset and reloaded so they match the newly current
                            // conversation.
                            Tags.Reset();
                            Tags.LoadCurrentActivityTag();
                        }
                    }
                }
            }

            // Recorded for both modes; a null client becomes MailClient.UNKNOWN.
            Detection.detEmailClient = client == null ? MailClient.UNKNOWN : (MailClient)Enum.Parse(typeof(MailClient), client.ToUpper());
        }

        /// <summary>
        /// Returns null for clients other than outlook or gmail, for a non-string response, and for
        /// a body that fails to deserialize, since that exception is swallowed.
        /// </summary>
        private static async Task<EmailDataLookup> EmailLookupByConversationId(string client, string conversationId)
        {

            if (lookupCache.ContainsKey(conversationId))
            {
                return lookupCache[conversationId];
            }

            string path = "";
            switch (client)
            {
                case "outlook":
                    path = "rpc/microsoft/conversation";
                    break;
                case "gmail":
                    path = "rpc/google/conversation";
                    break;
                default:
                    return null;
            }

            // The id is URL-decoded for the request, while the cache key uses the encoded form.
            string requestData = JsonConvert.SerializeObject(new
            {
                conversation_id = HttpUtility.UrlDecode(conversationId),
            });

            var response = await Requests.Execute("post", path, requestData, false, Requests.ResponseType.BOOL, null, false);
            try
            {
                if (response is string)
                {
                    return JsonConvert.DeserializeObject<EmailDataLookup>(response);
                }
            }
            catch { }
            return null;
        }

        /// <summary>
        /// The compose window ends now and starts activityCount seconds earlier: at 10:00:00 with
        /// activityCount 90, start is 09:58:30. The counter is reset to zero whether or not the
        /// integration is on.
        /// </summary>
        public static async void LogComposeTime()
        {
            if (Partners.config.integrations.webmail)
            {
                string path = "";
                switch (Detection.detEmailClient)
                {
                    case MailClient.OUTLOOK:
                        path = "rpc/microsoft/email-compose-time";
                        break;
                    case MailClient.GMAIL:
                        path = "rpc/google/email-compose-time";
                        break;
                }

                string requestData = JsonConvert.SerializeObject(new
                {
                    start = DateTimeOffset.Now.AddSeconds(0 - Detection.activityCount).ToString("yyyy-MM-ddTHH:mm:ssK"),
                    end = DateTimeOffset.Now.ToString("yyyy-MM-ddTHH:mm:ssK"),
                });

                var response = await Requests.Execute("post", path, requestData, false, Requests.ResponseType.BOOL, null, false);
            }

            Detection.activityCount = 0;
        }

        /// <summary>
        /// Snapshot of the current Detection email fields, dated at call time; preset is always
        /// empty.
        /// </summary>
        public static LogContent GetWebmailLogContent()
        {
            return new LogContent
            {
                context = new { id = Detection.detEmailConversationId, title = Detection.detEmailSubject, name = Detection.detEmailName, email = Detection.detEmailEmail, type = Detection.detEmailType, preset = "", date = DateTimeOffset.Now.ToString("yyyy-MM-ddTHH:mm:ssK") },
                source = new { id = "email", caption = "email" }
            };
        }

    }
}

/*
 * Holds one phone call record as read from the JSON API, with property names that match the API's
 * snake_case fields. contact_id is nullable for calls with no linked contact. Start and end times
 * stay as raw strings and are not parsed here.
 */
using Newtonsoft.Json;

namespace GarreRia
{
    public class PhoneCallObject
    {
        public int id
        {
            get;
            set;
        }

        public int? contact_id
        {
            get;
            set;
        }

        public ContactObject contact
        {
            get;
            set;
        }

        public string status
        {
            get;
            set;
        }

        public bool manual
        {
            get;
            set;
        }

        public bool incoming
        {
            get;
            set;
        }

        /// <summary>
        /// The @ prefix lets the C# keyword serve as a property name, so it still maps to the
        /// "internal" field.
        /// </summary>
        public bool @internal
        {
            get;
            set;
        }

        public string receiver
        {
            get;
            set;
        }

        public string caller
        {
            get;
            set;
        }

        public string caller_name
        {
            get;
            set;
        }

        public string answered_by
        {
            get;
            set;
        }

        public string started_at
        {
            get;
            set;
        }

        public string ended_at
        {
            get;
            set;
        }

        public Tag[] tags
        {
            get;
            set;
        }
    }
}

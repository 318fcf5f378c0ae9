/*
 * Plain data holders with no behaviour: a wrapper carrying an array of appointments, each with
 * nullable ids, times stored as text, an embedded contact, attendees, travel fields and flags.
 */
namespace GarreRia {
    public class AppointmentDataObject {
        public AppointmentObject[] appointments { get; set; }
    }
    public class AppointmentObject {
        /// <summary>
        /// Nullable ints let these ids be null, which stays distinct from zero.
        /// </summary>
        public int? id { get; set; }
        public string uuid { get; set; }
        public int? user_id { get; set; }
        public int? day_id { get; set; }
        public string description { get; set; }
        /// <summary>
        /// Start and end times stay raw strings, so callers must parse them before comparing.
        /// </summary>
        public string started_at { get; set; }
        public string ended_at { get; set; }
        public string folderName { get; set; }

        public int? contact_id { get; set; }

        public ContactObject contact { get; set; }

        public string location { get; set; }

        public string[] attendees { get; set; }

        public bool teams_meeting { get; set; }

        public string status { get; set; }

        public string travel_location_start { get; set; }

        public string travel_location_end { get; set; }

        public int? travel_duration_start { get; set; }

        public int? travel_duration_end { get; set; }

        public string travel_contact_start { get; set; }

        public string travel_contact_end { get; set; }

        /// <summary>
        /// The @ prefix is required because internal is a C# keyword; the property's name is
        /// internal.
        /// </summary>
        public bool @internal { get; set; }
    }
}

/*
 * Plain data record for one process: its name, activity type, ignore threshold and flags, tagging
 * message, partner flag, and whether data or ignoring is available.
 */
using System.Security.Cryptography;
namespace GarreRia
{
    public class ProcessInfo
    {
        public string name { get; set; }
        public ActivityType type { get; set; }
        public int ignore_threshold { get; set; }
        public string tag_message { get; set; }
        public bool tag_partner { get; set; }
        public bool data_availible { get; set; }
        public bool ignored { get; set; }
        public bool ignore_availible { get; set; }

    }
}

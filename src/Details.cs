/*
 * Plain data classes with no behaviour of their own: a Log record with its nested Subject, the
 * Subject with its tag relationships, and small settings objects for languages, contact codes,
 * prediction, client and general preferences. Property names are snake_case, so any name-based
 * mapping must match them exactly.
 */
using System;
using System.Collections.Generic;

namespace GarreRia
{
    public class Log
    {
        public int id { get; set; }
        public int user_id { get; set; }
        public int day_id { get; set; }
        public int subject_id { get; set; }
        public string contact_id { get; set; }
        public string partner_contact_id { get; set; }
        public string status { get; set; }
        /// <summary>
        /// Duration is kept as text, not as a number or TimeSpan.
        /// </summary>
        public string published_duration { get; set; }
        /// <summary>
        /// An unset DateTime holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime started_at { get; set; }
        public DateTime ended_at { get; set; }
        public bool is_deleted { get; set; }
        /// <summary>
        /// The subject_id value is stored separately, and this object is null until it is assigned.
        /// </summary>
        public Subject subject { get; set; }
    }

    public class Subject
    {
        public int id { get; set; }
        public int source_id { get; set; }
        /// <summary>
        /// Each Tag is wrapped in a JsonApiSerializer Relationship, so callers must go through the
        /// wrapper to reach it.
        /// </summary>
        public List<JsonApiSerializer.JsonApi.Relationship<Tag>> tags { get; set; }
    }

    public class LogContent
    {
        /// <summary>
        /// Both properties are typed object, so callers must cast or inspect them before use.
        /// </summary>
        public object context { get; set; }
        public object source { get; set; }
    }

    public class LanguageObject
    {
        public string code { get; set; }
    }

    public class ContactCodesObject
    {
        public string display { get; set; }
    }

    public class PredictionAutomations
    {
        public int block_size { get; set; }
        public int ignore_duration_threshold { get; set; }
    }


    public class ClientPreferences
    {
        public SharepointFolder sharepoint_folders { get; set; }
    }

    public class GeneralPreferences
    {
        public bool always_perform_detection_recording { get; set; }
        public string note_shortcut_key { get; set; }
        public bool record_button { get; set; }
        public bool tag_label { get; set; }
        public bool dynamic_absence_threshold { get; set; }
        public bool collapse_menu { get; set; }
        public bool auto_hide_notifications { get; set; }
    }
}

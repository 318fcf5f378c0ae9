/*
 * Pairs a string key with a value holding one boolean record flag.
 */
namespace GarreRia {
    public class RecordListObject {
        public string key { get; set; }
        public RecordListValueObject value { get; set; }
    };

    public class RecordListValueObject {
        public bool record { get; set; }
    };
}

/*
 * Carries one call's action, integer incoming value, uuid, caller and receiver as settable
 * properties.
 */
namespace GarreRia
{
    public class CallParameters
    {
        public string action { get; set; }
        public int incoming { get; set; }
        public string uuid { get; set; }
        public string caller { get; set; }
        public string receiver { get; set; }
    }
}

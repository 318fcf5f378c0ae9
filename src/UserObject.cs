using System;

namespace GarreRia
{
    /// <summary>
    /// The signed-in user as the service answers users/self?include=profile,client.
    /// </summary>
    public class UserObject
    {
        public int id { get; set; }
        public string email { get; set; }
        public string name_full { get; set; }
        /// <summary>
        /// The billing state: the product the user pays for, or null without a subscription.
        /// </summary>
        public string subscription_id { get; set; }
        /// <summary>
        /// Set while the subscription is a trial; a past date means the trial has ended.
        /// </summary>
        public DateTime? trial_ends_at { get; set; }
        public bool first_login { get; set; }
        public string cs_portal_token { get; set; }
        public string sources_portal_token { get; set; }
        public UserProfile profile { get; set; }
        public UserClient client { get; set; }
    }

    public class UserProfile
    {
        public MicrosoftProfile microsoft { get; set; } = new MicrosoftProfile();
        public GoogleProfile google { get; set; } = new GoogleProfile();
    }

    public class MicrosoftProfile
    {
        public bool graph_enabled { get; set; }
        public bool graph_email_enabled { get; set; }
    }

    public class GoogleProfile
    {
        public bool api_email_enabled { get; set; }
    }

    public class UserClient
    {
        public ClientIntegrations integrations { get; set; } = new ClientIntegrations();
        public ClientPartner partner { get; set; }
    }

    public class ClientIntegrations
    {
        public MicrosoftIntegration microsoft { get; set; } = new MicrosoftIntegration();
    }

    public class MicrosoftIntegration
    {
        public bool call_records_enabled { get; set; }
    }

    public class ClientPartner
    {
        public string identifier { get; set; }
    }

    class TokenResponse
    {
        public string token { get; set; }
    }

    class TokenCheckObject
    {
        public string token { get; set; }
    }
}

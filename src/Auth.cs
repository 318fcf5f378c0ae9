/*
 * Manages the signed-in session of this Windows Forms client. It gets a session token from a
 * stored setting, an exchanged transfer token or an email and password login, then loads the
 * current user with it and tells the login form the result. Init must run first, because it keeps
 * the form and creates the subscription timer that InitTimers later starts. The token is kept both
 * in the persisted settings and in the static token field. LoadUserData fills User and the active
 * product, which the restart guard, DefineUserIndex and the once-a-minute subscription check rely
 * on.
 */
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Timers;
using JsonApiSerializer;
using Newtonsoft.Json;

namespace GarreRia
{
    public static class Auth
    {
        /// <summary>
        /// Filled by LoadUserData from the users/self response and null until a user loads;
        /// TokenExpired only restarts without force once it is set.
        /// </summary>
        public static UserObject User;

        public static string transferToken;

        /// <summary>
        /// In-memory session token, set by Init and LegacyLogin after the user loads and set to
        /// null by ClearToken; LoadUserData falls back to it when given no token.
        /// </summary>
        public static string token;

        private static System.Timers.Timer checkSubscriptionTimer;

        private static frmLogin frmLogin;

        private static string translationResource = "class.auth";

        /// <summary>
        /// Set just before Application.Restart so that further TokenExpired calls during shutdown
        /// do not restart again.
        /// </summary>
        private static bool restartingApplication = false;

        public static async void Init(frmLogin refForm)
        {

            frmLogin = refForm;

            // Fires every 60000 ms but starts disabled; InitTimers enables it and needs this
            // field, so it must not run before Init.
            checkSubscriptionTimer = new System.Timers.Timer(60000);
            checkSubscriptionTimer.Elapsed += CheckUpdatedSubscriptionInterval;
            checkSubscriptionTimer.AutoReset = true;
            checkSubscriptionTimer.Enabled = false;

            if (transferToken != null)
            {
                Properties.Settings settings = Properties.Settings.Default;
                // A failed transfer returns null, which is stored as an empty token, so nobody is
                // signed in.
                settings.token = await TransferTempToken(transferToken) ?? "";
                Properties.Settings.Default.Save();
            }

            // An empty stored token means nobody is signed in; the same flag then carries the
            // result of loading the user.
            bool loginRequestResult = (Properties.Settings.Default.token != "");
            
            //Check if login request send and if respond is OK
            if (loginRequestResult)
            {
                loginRequestResult = await LoadUserData(Properties.Settings.Default.token);
            }

            if(loginRequestResult)
            {
                token = Properties.Settings.Default.token;
                RegisterSoftwareInstalled();
                frmLogin.LoginSuccesful();
                return;
            }
            
            frmLogin.LoginFailed();
        }

        /// <summary>
        /// Posts the temporary token as tempToken to auth/tokens; a non-string response or any
        /// exception while requesting or parsing yields null.
        /// </summary>
        private static async Task<string> TransferTempToken(string transferToken)
        {
            string body = Newtonsoft.Json.JsonConvert.SerializeObject(new
            {
                tempToken = transferToken
            });

            try
            {
                object responseObject = await Requests.Execute("post", "auth/tokens", body, false, Requests.ResponseType.RESPONSE);

                if(responseObject is string)
                {
                    TokenResponse transferTokenObject = JsonConvert.DeserializeObject<TokenResponse>(responseObject as string, new JsonApiSerializerSettings());
                    return transferTokenObject.token;
                }
            }
            catch { }

            return null;
        }

        public static void InitTimers()
        {
            checkSubscriptionTimer.Enabled = true;
        }

        public static void TokenExpired(bool forceRestart = false)
        {
            //if the user object exists and the application isn't being restarted by one of the restart requests
            if ((!restartingApplication && User != null) | forceRestart)
            {
                restartingApplication = true;
                // The stored token is cleared before restarting, so the next Init finds it empty
                // and calls LoginFailed instead of reusing it.
                Properties.Settings.Default.token = "";
                Properties.Settings.Default.Save();

                Application.Restart();
                return;
            }
        }

        public static async Task<bool> LoadUserData(string loginToken = null)
        {
            // Only an empty loginToken combined with no in-memory token is rejected here; a null
            // loginToken means the token field is used.
            if (loginToken == "" && token == null)
                return false;

            object responseObject = await Requests.Execute("get", "users/self?include=profile,client", null, false, Requests.ResponseType.BOOL, ((loginToken != null) ? loginToken : token));
            
            if (responseObject is string)
            {
                User = JsonConvert.DeserializeObject<UserObject>(responseObject as string, new JsonApiSerializerSettings());

                // Outside production the product is only taken from the subscription when none is
                // active yet, so a product already chosen is kept.
                if (App.environment == Environments.PRODUCTION || App.activeProduct == ActivatedProduct.NULL)
                {
                    try
                    {
                        if (App.environment == Environments.PRODUCTION || App.activeProduct == ActivatedProduct.NULL)
                        { 
                            // The subscription_id is upper-cased and parsed by enum name; a null
                            // id or a name with no matching member throws, which shows the
                            // no-subscription message and exits the application.
                            App.activeProduct = (ActivatedProduct)Enum.Parse(typeof(ActivatedProduct), User.subscription_id.ToUpper());
                        }
                    }
                    catch
                    {
                        MessageBox.Show(Translation.Get("NO_ACTIVE_SUBSCRIPTION", translationResource));
                        Application.Exit();
                    }
                }

                // Partners is told only when the client has a partner whose identifier differs
                // from the current one.
                if (User.client.partner != null && Partners.partnerIdentifier != User.client.partner.identifier)
                {
                    //Fetch the partner by identifier
                    Partners.IdentifierUpdated(User.client.partner.identifier);
                }

                await RequestListener.SetListeningPort(loginToken);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the 1-based position of the loaded User in the users list, for example 3 when it
        /// is the third entry. It returns -1 when nothing matches, the response is not a string, or
        /// parsing throws, which also happens when User is still null and the list is not empty.
        /// </summary>
        public static async Task<int> DefineUserIndex(string token)
        {
            object responseObject = await Requests.Execute("get", "users", null, false, Requests.ResponseType.BOOL, token);

            if (responseObject is string)
            {
                try
                {
                    UserObject[] userObjects = JsonConvert.DeserializeObject<UserObject[]>(responseObject as string, new JsonApiSerializerSettings());

                    int index = 1;
                    foreach (UserObject userObject in userObjects)
                    {
                        if (User.id == userObject.id)
                            return index;

                        index++;
                    }
                }
                catch { }

                return -1;
            }

            return -1;
        }

        private static void CheckUpdatedSubscriptionInterval(object sender, ElapsedEventArgs e)
        {
            // No SynchronizingObject is set, so Elapsed runs on a thread-pool thread; the check
            // only happens in production.
            if (App.environment == Environments.PRODUCTION)
                CheckUpdatedSubscription();
        }
        
        /// <summary>
        /// Unlike LoadUserData, a subscription that fails to parse is ignored here and the current
        /// product stays. Only a changed product is stored and announced, with a tooltip shown for
        /// 5000 ms.
        /// </summary>
        private static async void CheckUpdatedSubscription()
        {
            object responseObject = await Requests.Execute("get", "users/self");

            if (responseObject is string)
            {
                try
                {
                    UserObject updatedUser = JsonConvert.DeserializeObject<UserObject>(responseObject as string, new JsonApiSerializerSettings());

                    //Try to get the users active product
                    ActivatedProduct subscriptionId = (ActivatedProduct)Enum.Parse(typeof(ActivatedProduct), updatedUser.subscription_id.ToUpper());

                    //if the active product is not equal the the current active product the user its status changed.
                    if (App.activeProduct != subscriptionId)
                    {
                        App.activeProduct = subscriptionId;
                        
                        Tooltip.InvokeShow(Translation.Get("SUBSCRIPTION_UPDATED", translationResource), 5000, "main");
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Logs in the user using a email address, password and optional two factor code. Then saves the token received from the endpoint and checks if the login is succesful.
        /// </summary>
        /// <param name="email">Email address of the user</param>
        public static async Task<string> LegacyLogin(string email, string password, string twoFactorCode = null)
        {
            string toReturn;

            // NullValueHandling.Ignore leaves twoFactorAuth out of the body when no code is given,
            // so only username and password are sent.
            string body = Newtonsoft.Json.JsonConvert.SerializeObject(new
            {
                username = email,
                password = password,
                twoFactorAuth = twoFactorCode

            }, Newtonsoft.Json.Formatting.None,
               new Newtonsoft.Json.JsonSerializerSettings
               {
                   NullValueHandling = NullValueHandling.Ignore
               });

            object responseObject = await Requests.Execute("post", "auth/tokens", body, false, Requests.ResponseType.RESPONSE);
            
            // A request that did not reach the service answers no string. The error markers are
            // checked before any attempt to parse a token.
            if (!(responseObject is string))
            {
                return "connection_failed";
            }
            // The markers are substring checks on the raw response, tested in this order, so a
            // response containing UNAUTHENTICATED counts as wrong credentials even if it also
            // holds a two-factor marker.
            if (((string)responseObject).Contains("UNAUTHENTICATED"))
            {
                return "wrong_credentials";
            }
            if (((string)responseObject).Contains("TWO_FACTOR_REQUIRED"))
            {
                return "two_factor";
            }
            if (((string)responseObject).Contains("TWO_FACTOR_INVALID"))
            {
                return "two_factor_invalid";
            }

            try
            {
                TokenResponse loginResponse = JsonConvert.DeserializeObject<TokenResponse>(responseObject as string, new JsonApiSerializerSettings());
                // The token is persisted only after the user loads; a token that fails to load is
                // discarded. Any exception while parsing or loading also ends as
                // wrong_credentials.
                if (!await LoadUserData(loginResponse.token))
                {
                    ClearToken();
                    return "wrong_credentials";
                }

                Properties.Settings.Default.token = loginResponse.token;
                Properties.Settings.Default.Save();

                token = loginResponse.token;
                toReturn = "success";
            }
            catch { toReturn = "wrong_credentials"; }
            return toReturn;
        }

        private static HttpListener loginListener = new HttpListener();
        public static bool browserLoginLaunched = false;

        /// <summary>
        /// Posts an empty body to auth/tokens/transfer and returns the token from the response, or
        /// null on a non-string response or any exception.
        /// </summary>
        public static async Task<string> GenerateTransferToken()
        {
            try
            {
                object responseObject = await Requests.Execute("post", "auth/tokens/transfer", "", false, Requests.ResponseType.RESPONSE);

                if(responseObject is string)
                {
                    TokenResponse transferTokenObject = JsonConvert.DeserializeObject<TokenResponse>(responseObject as string, new JsonApiSerializerSettings());

                    return transferTokenObject.token;
                }
            }
            catch { }

            return null;
        }

        /// <summary>
        /// Clears both the persisted and the in-memory token, but leaves User as it was.
        /// </summary>
        private static void ClearToken()
        {
            Properties.Settings.Default.token = "";
            Properties.Settings.Default.Save();

            token = null;
        }

        /// <summary>
        /// Init does not await this call, so login goes ahead without it and its response is
        /// ignored.
        /// </summary>
        private static async void RegisterSoftwareInstalled()
        {
            await Requests.Execute("post", "account/activity/software_installed", "");
        }
    }
}

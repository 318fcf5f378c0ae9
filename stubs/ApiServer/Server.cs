// Stand-in for the time-registration service's API. Its state lives in memory, loaded from a data
// file; resources are answered as JSON:API documents, as the service does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace ApiServer
{
    public class Server
    {
        /// <summary>
        /// All the stand-in keeps; the tests read and change it.
        /// </summary>
        public readonly JObject state;
        readonly Dictionary<string, int> tokens = new Dictionary<string, int>();
        readonly Dictionary<string, int> transferTokens = new Dictionary<string, int>();
        HttpListener listener;
        int nextId = 1000;
        static readonly JsonMergeSettings replaceArrays = new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace };

        public Server(string dataFile)
        {
            state = JObject.Parse(File.ReadAllText(dataFile));
            // Dates are kept as days from today ("today-1", times "09:00"), so the data holds on any day.
            foreach (JObject item in state.Properties().Select(p => p.Value).OfType<JArray>().SelectMany(c => c.OfType<JObject>()))
            {
                string date = item["date"]?.Type == JTokenType.String ? (string)item["date"] : "";
                if (!date.StartsWith("today"))
                    continue;
                item["date"] = date = DateTime.Today.AddDays(date.Length > 5 ? int.Parse(date.Substring(5)) : 0).ToString("yyyy-MM-dd");
                foreach (string time in new[] { "started_at", "ended_at" }.Where(t => item[t] != null))
                    item[time] = DateTime.Parse(date + "T" + item[time]).ToString("yyyy-MM-ddTHH:mm:ss");
            }
        }

        public void Start(int port)
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://localhost:" + port + "/");
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    try { Handle(listener.GetContext()); }
                    catch (Exception) { }
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// Billing state: the product a user pays for (null for none), set only by a test's own call.
        /// </summary>
        public void SetSubscription(string email, string product, DateTime? trialEndsAt = null)
        {
            lock (state)
            {
                JObject user = UserByEmail(email);
                user["subscription_id"] = product;
                user["trial_ends_at"] = trialEndsAt;
            }
        }

        public JArray Collection(string name)
        {
            if (state[name] == null)
                state[name] = new JArray();
            return (JArray)state[name];
        }

        JObject UserByEmail(string email) => Collection("users").Cast<JObject>().FirstOrDefault(u => (string)u["email"] == email);

        JObject UserById(int id) => Collection("users").Cast<JObject>().First(u => (int)u["id"] == id);

        void Handle(HttpListenerContext context)
        {
            int status = 200;
            JToken answer;
            string body = new StreamReader(context.Request.InputStream).ReadToEnd();
            JObject input = body.Trim().StartsWith("{") ? JsonConvert.DeserializeObject<JObject>(body, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) : new JObject();
            string path = context.Request.Url.AbsolutePath.Trim('/');
            string method = context.Request.HttpMethod.ToUpper();

            lock (state)
            {
                string header = context.Request.Headers["Authorization"] ?? "";
                string token = header.StartsWith("Bearer ") ? header.Substring(7) : null;
                int? userId = token != null && tokens.ContainsKey(token) ? tokens[token] : (int?)null;

                // A partner's configuration is public: the sign-in reads it before it has a token.
                if (path.StartsWith("partners/") && method == "GET")
                    answer = Resources(method, path.Split('/'), HttpUtility.ParseQueryString(""), input, 0, ref status);
                else if (path == "auth/tokens" && method == "POST")
                    answer = SignIn(input, ref status);
                else if (userId == null)
                {
                    status = 401;
                    answer = Error("UNAUTHENTICATED");
                }
                else
                    answer = Route(method, path, HttpUtility.ParseQueryString(context.Request.Url.Query), input, UserById(userId.Value), ref status);
            }

            byte[] buffer = Encoding.UTF8.GetBytes(answer.ToString(Formatting.None));
            context.Response.StatusCode = status;
            context.Response.ContentType = "application/json";
            context.Response.ContentLength64 = buffer.Length;
            context.Response.OutputStream.Write(buffer, 0, buffer.Length);
            context.Response.OutputStream.Close();
        }

        static JObject Error(string code) => new JObject { ["errors"] = new JArray(new JObject { ["code"] = code }) };

        JToken SignIn(JObject input, ref int status)
        {
            JObject user;
            string temp = (string)input["tempToken"];
            if (temp != null)
            {
                user = transferTokens.ContainsKey(temp) ? UserById(transferTokens[temp]) : null;
                transferTokens.Remove(temp);
            }
            else
            {
                user = UserByEmail((string)input["username"]);
                if (user == null || (string)user["password"] != (string)input["password"])
                    user = null;
                else if (user["two_factor_code"]?.Type == JTokenType.String)
                {
                    string code = (string)input["twoFactorAuth"];
                    if (code == null) { status = 401; return Error("TWO_FACTOR_REQUIRED"); }
                    if (code != (string)user["two_factor_code"]) { status = 401; return Error("TWO_FACTOR_INVALID"); }
                }
            }

            if (user == null)
            {
                status = 401;
                return Error("UNAUTHENTICATED");
            }

            status = 201;
            return Token(tokens, (int)user["id"]);
        }

        static JToken Token(Dictionary<string, int> into, int userId)
        {
            string token = Guid.NewGuid().ToString("N");
            into[token] = userId;
            return Document(Resource("tokens", token, new JObject { ["token"] = token }));
        }

        static JObject Resource(string type, object id, JObject attributes)
        {
            JObject copy = (JObject)attributes.DeepClone();
            copy.Remove("id");
            return new JObject { ["type"] = type, ["id"] = JToken.FromObject(id).ToString(), ["attributes"] = copy };
        }

        static JObject Document(JToken data) => new JObject { ["data"] = data };

        JToken Route(string method, string path, System.Collections.Specialized.NameValueCollection query, JObject input, JObject user, ref int status)
        {
            int userId = (int)user["id"];
            string[] parts = path.Split('/');

            switch (method + " " + path)
            {
                case "POST auth/tokens/transfer":
                    status = 201;
                    return Token(transferTokens, userId);
                case "GET users/self":
                    return UserDocument(user);
                case "GET users":
                    return Document(new JArray(Collection("users").Where(u => (int)u["client_id"] == (int)user["client_id"]).Select(u => Resource("users", u["id"], Public((JObject)u)))));
                case "GET preferences":
                case "GET onboarding":
                    return Document(Resource(path, userId, (JObject)state[path][userId.ToString()]));
                case "PATCH preferences":
                case "PATCH onboarding":
                    ((JObject)state[path][userId.ToString()]).Merge(input, replaceArrays);
                    return Document(Resource(path, userId, (JObject)state[path][userId.ToString()]));
                case "GET features":
                case "GET agents":
                    return state[parts[0]];
                case "GET versions/latest":
                    return Document(Resource("versions", "latest", (JObject)state["version"]));
                case "POST tags/current":
                    return TagAnswer((string)input["key"], userId);
                case "POST suggestions":
                    string key = ((string)input["key"] ?? "").ToLower();
                    return Document(new JArray(Owned("contacts", userId).Where(c => key.Contains(((string)c["name"]).ToLower())).Select(c => Resource("contacts", c["id"], c))));
            }

            if (parts[0] == "rpc" && parts.Length == 3 && parts[2] == "conversation")
            {
                JObject conversation = Collection("conversations").Cast<JObject>().FirstOrDefault(c => (string)c["conversationId"] == (string)input["conversation_id"] && (string)c["client"] == parts[1]);
                if (conversation == null) { status = 404; return Error("NOT_FOUND"); }
                return conversation;
            }
            // rpc calls and account activity are kept as collections of their own.
            if (parts[0] == "rpc" || parts[0] == "account")
                parts = new[] { path.Replace('/', '_') };

            return Resources(method, parts, query, input, userId, ref status);
        }

        JObject Public(JObject user)
        {
            JObject copy = (JObject)user.DeepClone();
            foreach (string secret in new[] { "password", "two_factor_code", "client_id", "profile" })
                copy.Remove(secret);
            return copy;
        }

        JObject UserDocument(JObject user)
        {
            JObject client = Collection("clients").Cast<JObject>().First(c => (int)c["id"] == (int)user["client_id"]);
            JObject resource = Resource("users", user["id"], Public(user));
            resource["relationships"] = new JObject
            {
                ["profile"] = new JObject { ["data"] = new JObject { ["type"] = "profiles", ["id"] = user["id"].ToString() } },
                ["client"] = new JObject { ["data"] = new JObject { ["type"] = "clients", ["id"] = client["id"].ToString() } },
            };
            JObject document = Document(resource);
            document["included"] = new JArray(Resource("profiles", user["id"], (JObject)user["profile"]), Resource("clients", client["id"], client));
            return document;
        }

        /// <summary>
        /// The stored tag of an activity, with its contacts.
        /// </summary>
        JObject TagAnswer(string key, int userId)
        {
            JObject tag = Owned("tags", userId).LastOrDefault(t => (string)t["key"] == key);
            JArray contacts = new JArray(Owned("contacts", userId).Where(c => tag != null && tag["contact_id"]?.Type == JTokenType.Integer && (int)c["id"] == (int)tag["contact_id"]));
            return new JObject
            {
                ["contact"] = contacts,
                ["ignored"] = tag != null && (bool)tag["ignored"],
                ["internal"] = tag != null && (bool)tag["internal"],
                ["tags"] = tag == null ? new JArray() : new JArray(new JObject { ["id"] = tag["id"], ["contact_id"] = (string)tag["contact_id"], ["internal"] = tag["internal"] }),
            };
        }

        IEnumerable<JObject> Owned(string collection, int userId) => Collection(collection).Cast<JObject>().Where(i => i["user_id"] == null || (int)i["user_id"] == userId);

        /// <summary>
        /// Any other path is a collection of the user's resources: list (with eq:, btwd:, limit and
        /// sort filters), read, create and update.
        /// </summary>
        JToken Resources(string method, string[] parts, System.Collections.Specialized.NameValueCollection query, JObject input, int userId, ref int status)
        {
            string type = parts[0];
            JArray collection = Collection(type);

            if (method == "POST" && parts.Length == 1)
            {
                if (type == "contacts" && string.IsNullOrWhiteSpace((string)input["name"]))
                {
                    status = 422;
                    return Error("NAME_REQUIRED");
                }
                JObject item = (JObject)input.DeepClone();
                item["id"] = nextId++;
                item["user_id"] = userId;
                collection.Add(item);
                status = 201;
                return Document(Resource(type, item["id"], item));
            }

            if (parts.Length == 2)
            {
                JObject item = Owned(type, userId).FirstOrDefault(i => i["id"].ToString() == parts[1]);
                if (item == null) { status = 404; return Error("NOT_FOUND"); }
                if (method == "PATCH") item.Merge(input, replaceArrays);
                if (type == "days") item["hours"] = Hours((int)item["id"]);
                return Document(Resource(type, item["id"], item));
            }

            IEnumerable<JObject> items = Owned(type, userId);
            foreach (string field in query.AllKeys.Where(k => k != null && k != "limit" && k != "sort" && k != "include"))
            {
                string[] filter = query[field].Split(new[] { ':' }, 2);
                if (filter[0] == "eq")
                    items = items.Where(i => i[field]?.ToString() == filter[1]);
                else if (filter[0] == "btwd")
                {
                    string[] range = filter[1].Split(',');
                    items = items.Where(i => string.CompareOrdinal((string)i[field], range[0]) >= 0 && string.CompareOrdinal((string)i[field], range[1]) <= 0);
                }
            }
            if (query["sort"] != null)
            {
                string[] sort = query["sort"].Split(':');
                items = sort.Length > 1 && sort[1] == "desc" ? items.OrderByDescending(i => i[sort[0]]?.ToString()) : items.OrderBy(i => i[sort[0]]?.ToString());
            }
            if (query["limit"] != null)
                items = items.Take(int.Parse(query["limit"]));

            return Document(new JArray(items.Select(i => Resource(type, i["id"], i))));
        }

        /// <summary>
        /// A day's hours: its logs and written time.
        /// </summary>
        double Hours(int dayId)
        {
            double seconds = Collection("logs").Where(l => (int?)l["day_id"] == dayId).Sum(l => (double?)l["duration"] ?? 0);
            foreach (JObject entry in Collection("time-entries").Where(t => (int?)t["day_id"] == dayId))
                seconds += (DateTime.Parse((string)entry["ended_at"]) - DateTime.Parse((string)entry["started_at"])).TotalSeconds;
            return Math.Round(seconds / 3600, 2);
        }
    }
}

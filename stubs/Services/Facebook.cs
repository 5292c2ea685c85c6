// Stand-in for the Facebook SDK for Unity (Facebook.Unity, Facebook.MiniJSON): Init and login succeed on a later frame with a local user (FB_USER_ID, default "fb-local-1"); Json.Deserialize reads with System.Text.Json.
using System;
using System.Collections.Generic;
using System.Text.Json;
using ServiceStandIns;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void HideUnityDelegate(bool isUnityShown);

    public delegate void FacebookDelegate<T>(T result);

    public interface ILoginResult
    {
        string RawResult { get; }
    }

    public class AccessToken
    {
        public static AccessToken CurrentAccessToken { get; private set; }

        public string UserId { get; private set; }

        public string TokenString { get; private set; }

        internal static void SignIn(string userId)
        {
            CurrentAccessToken = new AccessToken { UserId = userId, TokenString = "local-token-" + userId };
        }
    }

    internal class LoginResult : ILoginResult
    {
        public string RawResult { get; set; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }

        public static bool IsLoggedIn
        {
            get
            {
                return AccessToken.CurrentAccessToken != null;
            }
        }

        /// <summary>
        /// onHideUnity is never called in this stub.
        /// </summary>
        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity)
        {
            ServiceRunner.NextFrame(() =>
            {
                IsInitialized = true;
                if (onInitComplete != null)
                {
                    onInitComplete();
                }
            });
        }

        /// <summary>
        /// Does nothing here. The Facebook SDK logs an app activation event.
        /// </summary>
        public static void ActivateApp()
        {
        }

        /// <summary>
        /// The permissions are ignored, and the login always succeeds with no dialog. The Facebook
        /// SDK can report a cancelled or failed login.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            ServiceRunner.NextFrame(() =>
            {
                AccessToken.SignIn(ServiceRunner.Setting("FB_USER_ID", "fb-local-1"));
                AccessToken token = AccessToken.CurrentAccessToken;
                Dictionary<string, string> raw = new Dictionary<string, string>
                {
                    { "user_id", token.UserId },
                    { "access_token", token.TokenString },
                };
                if (callback != null)
                {
                    callback(new LoginResult { RawResult = JsonSerializer.Serialize(raw) });
                }
            });
        }
    }
}

namespace Facebook.MiniJSON
{
    public static class Json
    {
        /// <summary>
        /// Objects become Dictionary&lt;string, object&gt;, arrays List&lt;object&gt;, integers long, other numbers
        /// double; null for text that is not JSON.
        /// </summary>
        public static object Deserialize(string json)
        {
            if (json == null)
            {
                return null;
            }
            try
            {
                using (JsonDocument document = JsonDocument.Parse(json))
                {
                    return ToObject(document.RootElement);
                }
            }
            catch (JsonException)
            {
                return null;
            }
        }

        private static object ToObject(JsonElement element)
        {
            switch (element.ValueKind)
            {
                case JsonValueKind.Object:
                    Dictionary<string, object> dict = new Dictionary<string, object>();
                    foreach (JsonProperty property in element.EnumerateObject())
                    {
                        dict[property.Name] = ToObject(property.Value);
                    }
                    return dict;
                case JsonValueKind.Array:
                    List<object> list = new List<object>();
                    foreach (JsonElement item in element.EnumerateArray())
                    {
                        list.Add(ToObject(item));
                    }
                    return list;
                case JsonValueKind.String:
                    return element.GetString();
                case JsonValueKind.Number:
                    long number;
                    if (element.TryGetInt64(out number))
                    {
                        return number;
                    }
                    return element.GetDouble();
                case JsonValueKind.True:
                    return true;
                case JsonValueKind.False:
                    return false;
                default:
                    return null;
            }
        }
    }
}

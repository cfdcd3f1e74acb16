// Stand-in for the Facebook SDK (Facebook.Unity). A sign-in and sharing service is not rebuilt:
// nothing goes to the network. Init and log-in succeed at once unless a test has made the next
// log-ins fail; a shared link is printed and answered with what was posted.
using System;
using System.Collections.Generic;

namespace Facebook.Unity
{
    public delegate void InitDelegate();
    public delegate void HideUnityDelegate(bool isUnityShown);
    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public interface IResult
    {
        string Error { get; }
        bool Cancelled { get; }
        string RawResult { get; }
    }

    public interface ILoginResult : IResult
    {
        AccessToken AccessToken { get; }
    }

    public interface IShareResult : IResult { }

    public class AccessToken
    {
        internal readonly List<string> permissions;
        public static AccessToken CurrentAccessToken { get; internal set; }

        internal AccessToken(IEnumerable<string> permissions) { this.permissions = new List<string>(permissions); }
    }

    class Result : ILoginResult, IShareResult
    {
        public string Error { get; set; }
        public bool Cancelled { get; set; }
        public string RawResult { get; set; }
        public AccessToken AccessToken { get; set; }
    }

    public static class FB
    {
        public static bool IsInitialized { get; private set; }
        public static bool IsLoggedIn { get { return AccessToken.CurrentAccessToken != null; } }

        /// <summary>Stand-in's own, for a test: the log-ins that follow fail while this is set.</summary>
        public static bool LoginsFail { get; set; }

        public static void Init(InitDelegate onInitComplete, HideUnityDelegate onHideUnity = null)
        {
            IsInitialized = true;
            onInitComplete?.Invoke();
        }

        public static void ActivateApp() { }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            var result = new Result();
            if (LoginsFail) result.Error = "Login failed";
            else
            {
                AccessToken.CurrentAccessToken = new AccessToken(permissions);
                result.AccessToken = AccessToken.CurrentAccessToken;
                result.RawResult = "{\"user_id\":\"player\"}";
            }
            callback?.Invoke(result);
        }

        public static void ShareLink(Uri contentURL, string contentTitle, string contentDescription, Uri photoURL, FacebookDelegate<IShareResult> callback)
        {
            Console.WriteLine("[facebook] shared " + contentURL + "\n  " + contentTitle + "\n  " + contentDescription);
            var post = new Dictionary<string, string> { { "link", contentURL.ToString() }, { "title", contentTitle }, { "description", contentDescription } };
            callback?.Invoke(new Result { RawResult = System.Text.Json.JsonSerializer.Serialize(post) });
        }

        internal static void Reset() { IsInitialized = false; LoginsFail = false; AccessToken.CurrentAccessToken = null; }
    }
}

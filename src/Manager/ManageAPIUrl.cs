/*
 * Builds each account endpoint URL on demand by appending a fixed path to one static Host, so a
 * Host set at startup reaches every URL read afterward.
 */
namespace PelroTia.ServiceClient.Manager
{
    internal class ManageAPIUrl
    {
        /// <summary>
        /// Set by UseAccountAPIConfig; while it is null, each URL is just its path, such as
        /// "/Login", because string concatenation treats null as empty.
        /// </summary>
        public static string Host { get; set; }
        public static string UrlRegister { get => Host + "/Register"; }
        public static string UrlLogin { get => Host + "/Login"; }
        public static string UrlLogout { get => Host + "/Logout"; }
        public static string UrlProfile { get => Host + "/Accounts/Profile"; }
        public static string UrlGetAuthUrl { get => Host + "/Accounts/GetAuthUrl"; }
        public static string UrlChangePassword { get => Host + "/ChangePassword"; }
        public static string UrlGet { get => Host + "/Accounts/Get"; }
        public static string UrlCollections { get => Host + "/Accounts/GetCollections"; }
    }
}

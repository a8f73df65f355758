// Stand-in for the forum's configuration (Galrofen.Config): the values the content plug-in reads, taken from
// appSettings ForumAdminIpAccess, ForumPasswordKey, ForumOnlineTimeout and ForumPath, with the defaults below.
using System.Configuration;

namespace Galrofen.Config
{
    public class GeneralConfigInfo
    {
        // IPs (one a line, '*' for any segment) allowed into the admin pages; empty lets every IP in
        public string Adminipaccess { get; set; }
        // key of the cookie password transform (ForumUtils.SetCookiePassword / GetCookiePassword)
        public string Passwordkey { get; set; }
        // minutes after which an online user entry expires
        public int Onlinetimeout { get; set; }
    }

    public class GeneralConfigs
    {
        public static GeneralConfigInfo GetConfig()
        {
            int timeout;
            return new GeneralConfigInfo
            {
                Adminipaccess = ConfigurationManager.AppSettings["ForumAdminIpAccess"] ?? "",
                Passwordkey = ConfigurationManager.AppSettings["ForumPasswordKey"] ?? "galrofenkey",
                Onlinetimeout = int.TryParse(ConfigurationManager.AppSettings["ForumOnlineTimeout"], out timeout) ? timeout : 20
            };
        }
    }

    public class BaseConfigs
    {
        // web path of the forum, ending in '/'
        public static string GetForumPath
        {
            get { return ConfigurationManager.AppSettings["ForumPath"] ?? "/"; }
        }
    }
}

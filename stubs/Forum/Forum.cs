// Stand-in for the forum that loads the content plug-in (Galrofen.Forum): in memory, only the members the plug-in calls.
// It holds two forums (fid 1 "News"; fid 2 "Tech news", a sub-forum of 1 with its own post credits) and two users
// (uid 1 "admin" in admin group 1, uid 2 "member" in group 10; guests are group 7). Each topic and post it creates
// is appended as one tab-separated line to the text log named by appSetting ForumPostLog (default
// App_Data/ForumPosts.log under the site root):
//   TOPIC <tid> <fid> <posterid> <poster> <title>
//   POST <pid> <tid> <fid> <parentid> <layer> <posterid> <poster> <title> <message>
// Signing in: cookie "dnt" (userid, password = SetCookiePassword(user's password, Passwordkey)) makes the online user;
// the admin pages also check cookie "dntadmin" (key = SetCookiePassword(password + secques + userid, Passwordkey)).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Text;
using System.Web;
using Galrofen.Entity;

namespace Galrofen.Forum
{
    internal static class ForumData
    {
        internal static readonly object Sync = new object();
        internal static readonly Dictionary<int, ForumInfo> Forums = new Dictionary<int, ForumInfo>
        {
            { 1, new ForumInfo { Fid = 1, Name = "News", Parentidlist = "0", Postcredits = "" } },
            { 2, new ForumInfo { Fid = 2, Name = "Tech news", Parentidlist = "1", Postcredits = "True,3,0,0,0,0,0,0,0" } }
        };
        internal static readonly Dictionary<int, UserGroupInfo> Groups = new Dictionary<int, UserGroupInfo>
        {
            { 1, new UserGroupInfo { Groupid = 1, Radminid = 1 } },
            { 7, new UserGroupInfo { Groupid = 7, Radminid = 0 } },
            { 10, new UserGroupInfo { Groupid = 10, Radminid = 0 } }
        };
        // passwords are the md5 of "admin" and "member", as the forum keeps them
        internal static readonly Dictionary<int, ShortUserInfo> Users = new Dictionary<int, ShortUserInfo>
        {
            { 1, new ShortUserInfo { Uid = 1, Username = "admin", Password = "21232f297a57a5a743894a0e4a801fc3", Secques = "3a8e2f1b", Groupid = 1 } },
            { 2, new ShortUserInfo { Uid = 2, Username = "member", Password = "aa08769cdcb26674c6706093503ff0a3", Secques = "", Groupid = 10 } }
        };
        internal static readonly Dictionary<int, TopicInfo> Topics = new Dictionary<int, TopicInfo>();
        internal static readonly Dictionary<int, PostInfo> Posts = new Dictionary<int, PostInfo>();
        internal static readonly Dictionary<int, float[]> Credits = new Dictionary<int, float[]>();
        internal static readonly Dictionary<string, KeyValuePair<int, DateTime>> Online = new Dictionary<string, KeyValuePair<int, DateTime>>();
        internal static int LastTid, LastPid, LastOlid;

        internal static void Log(params object[] fields)
        {
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["ForumPostLog"] ?? "App_Data/ForumPosts.log");
            string[] text = new string[fields.Length];
            for (int i = 0; i < fields.Length; i++)
                text[i] = Convert.ToString(fields[i]).Replace('\t', ' ').Replace('\r', ' ').Replace('\n', ' ');
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.AppendAllText(path, string.Join("\t", text) + Environment.NewLine, Encoding.UTF8);
        }

        internal static void AddForumCounts(int fid, int topics, int posts)
        {
            ForumInfo forum;
            if (Forums.TryGetValue(fid, out forum))
            {
                forum.Topics += topics;
                forum.Posts += posts;
            }
        }
    }

    public class Forums
    {
        public static ForumInfo GetForumInfo(int fid)
        {
            ForumInfo forum;
            return ForumData.Forums.TryGetValue(fid, out forum) ? forum : null;
        }

        public static DataTable GetForumListTable()
        {
            DataTable table = new DataTable("forums");
            table.Columns.Add("fid", typeof(int));
            table.Columns.Add("name", typeof(string));
            lock (ForumData.Sync)
                foreach (ForumInfo forum in ForumData.Forums.Values)
                    table.Rows.Add(forum.Fid, forum.Name);
            return table;
        }
    }

    public class Topics
    {
        public static int CreateTopic(TopicInfo topic)
        {
            lock (ForumData.Sync)
            {
                topic.Tid = ++ForumData.LastTid;
                ForumData.Topics[topic.Tid] = topic;
                ForumData.AddForumCounts(topic.Fid, 1, 0);
                ForumData.Log("TOPIC", topic.Tid, topic.Fid, topic.Posterid, topic.Poster, topic.Title);
                return topic.Tid;
            }
        }

        // counts the new topics / posts in the parent forums (fids, comma-separated)
        public static void AddParentForumTopics(string fpidlist, int topics, int posts)
        {
            lock (ForumData.Sync)
                foreach (string fid in fpidlist.Split(','))
                {
                    int id;
                    if (int.TryParse(fid.Trim(), out id))
                        ForumData.AddForumCounts(id, topics, posts);
                }
        }

        public static void UpdateTopicReplies(int tid)
        {
            lock (ForumData.Sync)
            {
                TopicInfo topic;
                if (!ForumData.Topics.TryGetValue(tid, out topic))
                    return;
                int replies = 0;
                foreach (PostInfo post in ForumData.Posts.Values)
                    if (post.Tid == tid && post.Layer > 0)
                        replies++;
                topic.Replies = replies;
            }
        }
    }

    public class Posts
    {
        public static int CreatePost(PostInfo post)
        {
            lock (ForumData.Sync)
            {
                post.Pid = ++ForumData.LastPid;
                ForumData.Posts[post.Pid] = post;
                ForumData.AddForumCounts(post.Fid, 0, 1);
                ForumData.Log("POST", post.Pid, post.Tid, post.Fid, post.Parentid, post.Layer, post.Posterid, post.Poster, post.Title, post.Message);
                return post.Pid;
            }
        }

        public static PostInfo GetPostInfo(int tid, int pid)
        {
            lock (ForumData.Sync)
            {
                PostInfo post;
                return ForumData.Posts.TryGetValue(pid, out post) && post.Tid == tid ? post : null;
            }
        }
    }

    public class UserCredits
    {
        // the forum-wide credit scheme, used where a forum has none of its own
        private static readonly float[] TopicCredits = { 2, 0, 0, 0, 0, 0, 0, 0 };
        private static readonly float[] PostCredits = { 1, 0, 0, 0, 0, 0, 0, 0 };

        public static void UpdateUserCreditsByPostTopic(int uid, float[] values)
        {
            Add(uid, values);
        }

        public static void UpdateUserCreditsByPostTopic(int uid)
        {
            Add(uid, TopicCredits);
        }

        public static void UpdateUserCreditsByPosts(int uid, float[] values)
        {
            Add(uid, values);
        }

        public static void UpdateUserCreditsByPosts(int uid)
        {
            Add(uid, PostCredits);
        }

        private static void Add(int uid, float[] values)
        {
            lock (ForumData.Sync)
            {
                float[] credits;
                if (!ForumData.Credits.TryGetValue(uid, out credits))
                    ForumData.Credits[uid] = credits = new float[8];
                for (int i = 0; i < credits.Length && i < values.Length; i++)
                    credits[i] += values[i];
            }
        }
    }

    public class ForumUtils
    {
        // the stand-in renders no topic pages, so it keeps no topic cache files: nothing to delete
        public static void DeleteTopicCacheFile(int tid)
        {
        }

        // cookie password: UTF-8 bytes XOR the key's bytes, written as lower-case hex
        public static string SetCookiePassword(string password, string key)
        {
            byte[] data = Transform(Encoding.UTF8.GetBytes(password ?? ""), key);
            StringBuilder sb = new StringBuilder();
            foreach (byte b in data)
                sb.Append(b.ToString("x2"));
            return sb.ToString();
        }

        // reverses SetCookiePassword; "" when the value is not one of its results
        public static string GetCookiePassword(string password, string key)
        {
            if (password == null || password.Length % 2 != 0)
                return "";
            byte[] data = new byte[password.Length / 2];
            for (int i = 0; i < data.Length; i++)
                if (!byte.TryParse(password.Substring(i * 2, 2), System.Globalization.NumberStyles.HexNumber, null, out data[i]))
                    return "";
            return Encoding.UTF8.GetString(Transform(data, key));
        }

        private static byte[] Transform(byte[] data, string key)
        {
            byte[] k = Encoding.UTF8.GetBytes(key ?? "");
            for (int i = 0; k.Length > 0 && i < data.Length; i++)
                data[i] ^= k[i % k.Length];
            return data;
        }
    }

    public class Users
    {
        public static bool Exists(string username)
        {
            return GetUserID(username) > 0;
        }

        public static int GetUserID(string username)
        {
            lock (ForumData.Sync)
                foreach (ShortUserInfo user in ForumData.Users.Values)
                    if (string.Equals(user.Username, (username ?? "").Trim(), StringComparison.OrdinalIgnoreCase))
                        return user.Uid;
            return -1;
        }

        public static ShortUserInfo GetUserInfo(int uid)
        {
            ShortUserInfo user;
            return ForumData.Users.TryGetValue(uid, out user) ? user : null;
        }
    }

    public class OnlineUsers
    {
        // the online user of this request: the user whose id and password the "dnt" cookie holds, else a guest;
        // entries not seen for onlinetimeout minutes are dropped
        public static OnlineUserInfo UpdateInfo(string passwordkey, int onlinetimeout)
        {
            HttpRequest request = HttpContext.Current.Request;
            HttpCookie cookie = request.Cookies["dnt"];
            ShortUserInfo user = null;
            int uid;
            if (cookie != null && int.TryParse(cookie["userid"], out uid))
            {
                user = Users.GetUserInfo(uid);
                if (user != null && user.Password != ForumUtils.GetCookiePassword(cookie["password"], passwordkey))
                    user = null;
            }
            string key = user != null ? "user:" + user.Uid : "guest:" + request.UserHostAddress;
            lock (ForumData.Sync)
            {
                DateTime now = DateTime.Now;
                foreach (string old in new List<string>(ForumData.Online.Keys))
                    if (ForumData.Online[old].Value.AddMinutes(onlinetimeout) < now)
                        ForumData.Online.Remove(old);
                KeyValuePair<int, DateTime> entry;
                int olid = ForumData.Online.TryGetValue(key, out entry) ? entry.Key : ++ForumData.LastOlid;
                ForumData.Online[key] = new KeyValuePair<int, DateTime>(olid, now);
                return new OnlineUserInfo
                {
                    Olid = olid,
                    Userid = user != null ? user.Uid : -1,
                    Groupid = user != null ? user.Groupid : (short)7,
                    Password = user != null ? user.Password : ""
                };
            }
        }
    }

    public class AdminUserGroups
    {
        public static UserGroupInfo AdminGetUserGroupInfo(int groupid)
        {
            UserGroupInfo group;
            return ForumData.Groups.TryGetValue(groupid, out group) ? group : null;
        }
    }
}

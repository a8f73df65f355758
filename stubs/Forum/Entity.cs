// Stand-in for the forum's entity classes (Galrofen.Entity): only the properties the content plug-in sets and reads,
// plus the keys the in-memory forum (Forum.cs) needs to hold them.
namespace Galrofen.Entity
{
    public class ForumInfo
    {
        public int Fid { get; set; }
        public string Name { get; set; }
        public string Parentidlist { get; set; } = "";
        public string Postcredits { get; set; } = "";
        public int Topics { get; set; }
        public int Posts { get; set; }
    }

    public class TopicInfo
    {
        public int Tid { get; set; }
        public int Fid { get; set; }
        public int Iconid { get; set; }
        public string Title { get; set; }
        public int Typeid { get; set; }
        public int Readperm { get; set; }
        public int Price { get; set; }
        public string Poster { get; set; }
        public int Posterid { get; set; }
        public string Postdatetime { get; set; }
        public string Lastpost { get; set; }
        public string Lastposter { get; set; }
        public int Views { get; set; }
        public int Replies { get; set; }
        public int Displayorder { get; set; }
        public string Highlight { get; set; }
        public int Digest { get; set; }
        public int Rate { get; set; }
        public int Hide { get; set; }
        public int Attachment { get; set; }
        public int Moderated { get; set; }
        public int Closed { get; set; }
        public int Magic { get; set; }
    }

    public class PostInfo
    {
        public int Pid { get; set; }
        public int Fid { get; set; }
        public int Tid { get; set; }
        public int Parentid { get; set; }
        public int Layer { get; set; }
        public string Poster { get; set; }
        public int Posterid { get; set; }
        public string Title { get; set; }
        public string Topictitle { get; set; }
        public string Postdatetime { get; set; }
        public string Message { get; set; }
        public string Ip { get; set; }
        public string Lastedit { get; set; }
        public int Invisible { get; set; }
        public int Usesig { get; set; }
        public int Htmlon { get; set; }
        public int Smileyoff { get; set; }
        public int Bbcodeoff { get; set; }
        public int Parseurloff { get; set; }
        public int Attachment { get; set; }
        public int Rate { get; set; }
        public int Ratetimes { get; set; }
    }

    public class OnlineUserInfo
    {
        public int Olid { get; set; }
        public int Userid { get; set; }
        public short Groupid { get; set; }
        public string Password { get; set; }
    }

    public class UserGroupInfo
    {
        public int Groupid { get; set; }
        public int Radminid { get; set; }
    }

    public class ShortUserInfo
    {
        public int Uid { get; set; }
        public string Username { get; set; }
        public string Password { get; set; }
        public string Secques { get; set; }
        public short Groupid { get; set; }
    }
}

/*
 * Scraping helpers for a content plugin: download a page as text in a named encoding, cut out the
 * text between two markers, resolve it into a link, and save remote files under site folders.
 * GetUrl and GetVedioUrl both start with KillHtmlCode. GetUrl then passes the result to YesUrl,
 * where genurl is either a base URL or the type code "2", which rewrites a video link into
 * VideoRssUrl plus its id. DownFile expects the target folder to exist, and IsPoth can create it
 * first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Text.RegularExpressions;
using System.Net;

namespace Galrofen.Plugin.RemoteRubber.Content
{
    /// <summary>
    /// 获取远程文件
    /// </summary>
    public class GetFile
    {
        //视频RSS地址，取appSettings的ObsaliaVideoRssUrl，缺省为原地址
        private static string VideoRssUrl { get { return System.Configuration.ConfigurationManager.AppSettings["ObsaliaVideoRssUrl"] ?? "http://www.tudou.com/playlist/rss.do?lid="; } }
        /// <summary>
        /// 获取Url的源代码
        /// </summary>
        /// <param name="url"></param>
        /// <param name="encding">当前编码</param>
        /// <returns></returns>
        public string GetHtmlCode(string url, string encding)
        {
            try
            {
                WebClient webClient = new WebClient();
                byte[] buffer = webClient.DownloadData(url);
                string strHtmlCode = "";
                // Names are matched exactly and case-sensitively; any other value decodes with
                // Encoding.Default.
                switch (encding)
                {
                    case "GB2312":
                        strHtmlCode = Encoding.GetEncoding("GB2312").GetString(buffer);
                        break;
                    case "UTF-8":
                        strHtmlCode = Encoding.UTF8.GetString(buffer);
                        break;
                    case "BIG5":
                        strHtmlCode = Encoding.GetEncoding("BIG5").GetString(buffer);
                        break;
                    default:
                        strHtmlCode = Encoding.Default.GetString(buffer);
                        break;
                }

                webClient.Dispose();

                return strHtmlCode;
            }
            catch (Exception vErr)
            {
                throw vErr;
            }
        }

        public void GetHtmlCodeLogin(string url)
        {
        }
        /// <summary>
        /// 截取字符
        /// </summary>
        /// <param name="code"></param>
        /// <param name="start"></param>
        /// <param name="over"></param>
        /// <returns></returns>
        public string KillHtmlCode(string code, string start, string over)
        {
            try
            {

                // With code <a href=x.html>go</a>, start "href=" and over ">", the result is
                // "x.html". A missing start gives -1, so the cut begins at start.Length - 1. A
                // missing over makes Remove(-1) throw, and the catch passes that on.
                int firstindex = code.IndexOf(start); //得到开始位置索引 
                code = code.Substring(firstindex + start.Length);//剔除开头所有字符 
                int secondindex = code.IndexOf(over);
                code = code.Remove(secondindex);//剔除结束标记及所有后续字符

                return code;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 正则匹配
        /// </summary>
        /// <param name="code"></param>
        /// <param name="zz"></param>
        /// <returns></returns>
        public string RegexStr(string code, string zz)
        {
            // zz is a regex pattern, and every match is deleted from code.
            Regex gex = new Regex(zz);

            code = gex.Replace(code, "");

            return code;
        }
        /// <summary>
        /// 转化url
        /// </summary>
        /// <param name="url"></param>
        /// <param name="zhengze"></param>
        /// <param name="pagecode"></param>
        /// <returns></returns>
        public string ReturnUrl(string url, string zhengze, string pagecode)
        {
            // url keeps everything up to its last "/" as the base. The first href in pagecode
            // (\x22 matches a double quote) is lowercased, stripped of quotes and "href=", and cut
            // to its part from the last "/".
            url = url.Remove(url.LastIndexOf("/")) + "/";
            string turl = Regex.Match(pagecode, @"href=['\x22]?[^> ]+['\x22]?").Value.ToLower().Replace("'", "").Replace("\"", "").Replace("href=", "");
            if (turl.LastIndexOf("/") >= 0)
            {
                turl = turl.Substring(turl.LastIndexOf("/"));
            }

            string[] args = zhengze.Split(new string[] { "{*}" }, StringSplitOptions.None);
            string murl = Regex.Match(turl, args[0]).Value;
            string surl = Regex.Match(turl, args[1]).Value;
            StringBuilder sb = new StringBuilder();
            sb.Append(url); sb.Append(murl); sb.Append("*"); sb.Append(surl);

            return sb.ToString();
        }
        /// <summary>
        /// 获取内容，具体到href=类型
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public MatchCollection GetUrls(string code)
        {

            // Matching runs on the lowercased code, so every returned href is lowercase.
            return Regex.Matches(code.ToLower(), @"href=['\x22]?[^> ]+['\x22]?");

        }
        /// <summary>
        /// 优酷专用方法
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        public string YesUrl(string url, string genurl)
        {
            string str = "";
            // For type "2", the text is first cut at its quote. The id is then the text after the
            // first "id/" with every "/" removed, so .../id/abc123/ gives abc123, which is
            // appended to VideoRssUrl. If "id/" is absent, IndexOf returns -1 and the cut starts
            // at index 2.
            switch (genurl)//如果类型是优酷
            {
                case "2":
                    if (url.IndexOf("\"") > 0)
                    {
                        url = url.Remove(url.IndexOf("\""));//删除结尾的引号
                    }
                    str = url.Substring(url.IndexOf("id/") + 3).Replace("/", "");
                    return VideoRssUrl + str;
                default:
                    if (!(url.ToLower().IndexOf("http://") >= 0 || url.ToLower().IndexOf("https://") >= 0))
                    {
                        str = genurl + (url.StartsWith("/") ? url.Substring(1) : url);
                    }
                    else
                    {
                        str = url;
                    }

                    // The cut is at the first double quote after position 0, so a quote at the
                    // very start stays.
                    int index = str.IndexOf("\"");
                    if (index > 0)
                    {
                        str = str.Remove(index);//删除结尾的引号

                    }
                    return str;
            }

        }
        /// <summary>
        /// 专门为优酷设置的获取内容方法
        /// </summary>
        /// <param name="code"></param>
        /// <param name="start"></param>
        /// <param name="over"></param>
        /// <returns></returns>
        public string GetVedioUrl(string code, string start, string over, string type)
        {
            try
            {
                code = KillHtmlCode(code, start, over);
                // Unlike GetUrl, no base URL is joined here: types other than "2" return the cut
                // text up to its first quote.
                if (code.IndexOf(@"""") > 0)
                {
                    code = code.Remove(code.IndexOf(@""""));//第一个双引号
                }

                switch (type)//如果类型是优酷
                {

                    case "2":
                        code = code.Substring(code.IndexOf("id/") + 3).Replace("/", "");
                        code = VideoRssUrl + code;
                        break;
                    default:
                        break;
                }
                return code;
            }
            catch (Exception vErr)
            {
                throw vErr;
            }
        }

        /// <summary>
        /// 获取图片Url集合
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public MatchCollection GetImgUrl(string code, string zhengze)
        {
            MatchCollection mc = Regex.Matches(code, zhengze);
            return mc;
        }
        /// <summary>
        /// 正则匹配产生连接集合
        /// </summary>
        /// <param name="code"></param>
        /// <param name="zhengze"></param>
        /// <returns></returns>
        public MatchCollection GetUrlS(string code, string Start, string Over, string zhengze)
        {
            // The three arguments are regex patterns, not literal text, and become groups 1 to 3,
            // so the wanted part is group 2.
            return Regex.Matches(code, @"(" + Start + @")(" + zhengze + @")(" + Over + @")");

        }
        public string GetUrl(string code, string start, string over, string genurl)
        {
            try
            {
                code = KillHtmlCode(code, start, over);

                return YesUrl(code, genurl);
            }
            catch (Exception vErr)
            {
                throw vErr;
            }
        }
        #region
        /// <summary>
        /// 获取远程文件
        /// </summary>
        /// <param name="url"></param>
        /// <param name="path"></param>
        public void DownFile(string url, string path)
        {
            WebClient Client = new WebClient();

            // MapPath needs a current HTTP request, and the target folder must already exist;
            // IsPoth can make sure of that.
            path = System.Web.HttpContext.Current.Server.MapPath(path);

            Client.DownloadFile(url, path);
            Client.Dispose();

        }
        /// <summary>
        /// 判断文剑夹是否存在
        /// </summary>
        /// <param name="path"></param>
        public void IsPoth(string path)
        {

            path = System.Web.HttpContext.Current.Server.MapPath(path);

            DirectoryInfo dir = new DirectoryInfo(path);

            // Create also makes any missing parent folders; nothing happens when the folder
            // already exists.
            if (!dir.Exists)
            {
                dir.Create();
            }
        }
        #endregion
    }
}

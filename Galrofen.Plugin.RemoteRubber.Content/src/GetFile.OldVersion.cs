/*
 * Pulls content out of remote pages. GetHtmlCode downloads and decodes a page, KillHtmlCode cuts
 * the text between two markers, and YesUrl makes that text into an absolute URL; GetUrl chains
 * these last two. The other methods run regex searches for links and images, rewrite a page link
 * into a pattern with "*", and save a remote file under a site path. The class holds no state.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Text;
using System.Text.RegularExpressions;
using System.Net;

namespace Galrofen.Plugin.RemoteRubber.Content
{
    public class GetFile
    {

        /// 获取URL地址
        public string GetUrl(string code, string start, string over, string genurl)
        {
            try
            {
                string codes = KillHtmlCode(code, start, over);
                return YesUrl(codes, genurl);
            }
            catch (Exception Exc)
            {
                throw Exc;
            }

        }

        /// 下载文件
        public void DownFile(string url, string path)
        {
            // MapPath needs a current HTTP request; it turns the virtual path into the physical
            // file path the download writes to.
            path = HttpContext.Current.Server.MapPath(path);
            WebClient w = new WebClient();
            w.DownloadFile(url, path);
            w.Dispose();


        }

        /// 替换链接
        public string RegexStr(string code, string zz)
        {
            Regex re = new Regex(zz);
            code = re.Replace(code, "");
            return code;
        }

        //获取相对URL
        public string ReturnUrl(string url, string zhengze, string pagecode)
        {

            // The base keeps the URL up to its last "/". The first href in pagecode is lowercased,
            // stripped of quotes and "href=", and cut down to its part from its last "/".
            url = url.Remove(url.LastIndexOf("/")) + "/";
            string a = Regex.Match(pagecode, "href=['\"]?[^> ]+['\"]?").Value;
            a = a.ToLower();
            a = a.Replace("'", "");
            a = a.Replace("\"", "");
            a = a.Replace("href=", "");
            if (a.LastIndexOf("/") >= 0)
            {
                a = a.Substring(a.LastIndexOf("/"));
            }
            string[] zz = zhengze.Split(new string[] { "{*}" }, StringSplitOptions.None);
            string z1 = Regex.Match(a, zz[0]).Value;
            string z2 = Regex.Match(a, zz[1]).Value;
            StringBuilder sb = new StringBuilder();
            sb.Append(url);
            sb.Append(z1);
            sb.Append("*");
            sb.Append(z2);
            return sb.ToString();
        }
        ///获取Url
        public MatchCollection GetUrls(string code)
        {
            return Regex.Matches(code.ToLower(), "href=['\"]?[^> ]+['\"]?");
        }
        /// 获取图片链接
        public MatchCollection GetImgUrl(string code, string zhengze)
        {
            return Regex.Matches(code, zhengze);
        }
        public MatchCollection GetUrlS(string code, string Start, string Over, string zhengze)
        {

            // The three arguments are regex patterns, not literal text, and become groups 1 to 3,
            // so the wanted part is group 2.
            return Regex.Matches(code, "(" + Start + ")(" + zhengze + ")(" + Over + ")");

        }


        /// 规则获取链接地址
        public string YesUrl(string url, string genurl)
        {
            string RightUrl = "";

            if (url.ToLower().IndexOf("http://") < 0 && url.ToLower().IndexOf("https://") < 0)
            {
                RightUrl = genurl + url;
            }
            else
            {
                RightUrl = url;
            }
            int i = RightUrl.IndexOf("\"");
            if (i > 0)
            {
                RightUrl = RightUrl.Remove(i);
            }
            return RightUrl;
        }
        //过滤HTML代码 对特定起始字符的HTML处理
        public string KillHtmlCode(string code, string start, string over)
        {
            try
            {
                // Returns the text between the first start and the next over. A missing over makes
                // Remove(-1) throw ArgumentOutOfRangeException, which reaches the caller.
                int OldCount = code.IndexOf(start);
                code = code.Substring(OldCount + start.Length);
                int NewCount = code.IndexOf(over);
                code = code.Remove(NewCount);
                return code;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }

        }
        ///获取HTML代码
        public string GetHtmlCode(string url, string encding)
        {
            try
            {
                WebClient wc = new WebClient();
                Byte[] pagedata = wc.DownloadData(url);
                string cs = "";
                // Names are matched exactly and case-sensitively; any other value, including
                // "utf-8", decodes with Encoding.Default.
                switch (encding)
                {
                    case "GB2312":
                        cs = Encoding.GetEncoding("GB2312").GetString(pagedata);
                        break;
                    case "UTF-8":
                        cs = Encoding.UTF8.GetString(pagedata);
                        break;
                    case "BIG5":
                        cs = Encoding.GetEncoding("BIG5").GetString(pagedata);
                        break;
                    default:
                        cs = Encoding.Default.GetString(pagedata);
                        break;
                }
                wc.Dispose();
                return cs;
            }
            catch (Exception Exc)
            {
                throw Exc;
            }
        }
        public void GetHtmlCodeLogin(string url)
        {
        }
    }
}

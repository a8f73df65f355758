// Helpers of the collection tests: TestWeb serves the test site (tests/Galrofen.Tests/TestSite) on 127.0.0.1 at a free
// port, as the remote sites that the plug-in collects from; WebForm posts a page's form back as a browser does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;

namespace Galrofen.Tests
{
    public static class TestWeb
    {
        private static string url;

        /// <summary>http://127.0.0.1:PORT/ serving the files of TestSite (the query string is ignored).</summary>
        public static string Url
        {
            get
            {
                if (url != null) return url;
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                var listener = new HttpListener();
                listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
                listener.Start();
                string folder = Path.Combine(Site.Root, "tests", "Galrofen.Tests", "TestSite");
                new Thread(() =>
                {
                    while (true)
                    {
                        HttpListenerContext c = listener.GetContext();
                        string file = Path.Combine(folder, c.Request.Url.AbsolutePath.TrimStart('/'));
                        c.Response.StatusCode = File.Exists(file) ? 200 : 404;
                        if (File.Exists(file)) c.Response.OutputStream.Write(File.ReadAllBytes(file), 0, (int)new FileInfo(file).Length);
                        c.Response.Close();
                    }
                }) { IsBackground = true }.Start();
                return url = "http://127.0.0.1:" + port + "/";
            }
        }

        /// <summary>Sets an appSetting or connection string in the started site's Web.config; returns once the restarted site answers.</summary>
        public static void SetSiteSetting(string name, string value)
        {
            Site.Start();
            string path = Path.Combine(Site.Folder, "Web.config");
            string config = Regex.Replace(File.ReadAllText(path), "((key|name)=\"" + name + "\" (value|connectionString)=\")[^\"]*", m => m.Groups[1].Value + value);
            File.WriteAllText(path, config);
            for (int i = 0; i < 60; i++)
            {
                Thread.Sleep(1000);
                if (Site.Get("install/succeed.aspx").Status == 200) break;
            }
        }
    }

    /// <summary>The form of a page as a browser would post it: hidden and text fields, ticked boxes, chosen options.</summary>
    public class WebForm
    {
        public readonly Dictionary<string, string> Fields = new Dictionary<string, string>();
        private readonly Dictionary<string, string> buttons = new Dictionary<string, string>();
        private readonly string action;
        public readonly Reply Page;

        public WebForm(Reply page)
        {
            Page = page;
            string html = page.Body;
            action = WebUtility.HtmlDecode(Regex.Match(html, "<form[^>]* action=\"([^\"]*)\"").Groups[1].Value).TrimStart('.', '/');
            foreach (Match m in Regex.Matches(html, "<input [^>]*>"))
            {
                string type = Attr(m.Value, "type"), name = Attr(m.Value, "name"), value = Attr(m.Value, "value");
                if (name == null || m.Value.Contains("disabled=")) continue;
                if (type == "submit") buttons[name] = value;
                else if (type != "checkbox" || m.Value.Contains("checked=")) Fields[name] = value ?? "on";
            }
            foreach (Match m in Regex.Matches(html, "<select [^>]*name=\"([^\"]*)\"[^>]*>(.*?)</select>", RegexOptions.Singleline))
            {
                Match option = Regex.Match(m.Groups[2].Value, "<option selected=\"selected\" value=\"([^\"]*)\"");
                if (!option.Success) option = Regex.Match(m.Groups[2].Value, "<option[^>]* value=\"([^\"]*)\"");
                Fields[m.Groups[1].Value] = WebUtility.HtmlDecode(option.Groups[1].Value);
            }
            foreach (Match m in Regex.Matches(html, "<textarea [^>]*name=\"([^\"]*)\"[^>]*>\r?\n?(.*?)</textarea>", RegexOptions.Singleline))
                Fields[m.Groups[1].Value] = WebUtility.HtmlDecode(m.Groups[2].Value);
        }

        private static string Attr(string tag, string name)
        {
            Match m = Regex.Match(tag, " " + name + "=\"([^\"]*)\"");
            return m.Success ? WebUtility.HtmlDecode(m.Groups[1].Value) : null;
        }

        /// <summary>Clicks a submit button; returns the form of the page that answers.</summary>
        public WebForm Click(string button, bool admin = false)
        {
            var pairs = new List<string>();
            foreach (var field in Fields) pairs.Add(Uri.EscapeDataString(field.Key) + "=" + Uri.EscapeDataString(field.Value));
            pairs.Add(Uri.EscapeDataString(button) + "=" + Uri.EscapeDataString(buttons[button]));
            return new WebForm(Site.Post(action, string.Join("&", pairs), admin));
        }
    }
}

using System;
using Galrofen.Plugin.RemoteRubber.Content;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Galrofen.Tests
{
    // The rules of GetFile that collection rests on
    [TestClass]
    public class GetFileTests
    {
        private readonly GetFile gf = new GetFile();

        [TestMethod]
        public void GetHtmlCodeDecodesByTheRulesEncoding()
        {
            StringAssert.Contains(gf.GetHtmlCode(TestWeb.Url + "gb2312.html", "GB2312"), "<h1>中文新闻</h1>");
            StringAssert.Contains(gf.GetHtmlCode(TestWeb.Url + "big5.html", "BIG5"), "<h1>中文新聞</h1>");
            StringAssert.Contains(gf.GetHtmlCode(TestWeb.Url + "a2.html", "UTF-8"), "<h1>Article 2</h1>");
        }

        [TestMethod]
        public void KillHtmlCodeCutsBetweenTheFirstMarkers()
        {
            Assert.AreEqual("one", gf.KillHtmlCode("a</b><b>one</b><b>two</b>", "<b>", "</b>"));
            Assert.ThrowsExactly<ArgumentOutOfRangeException>(() => gf.KillHtmlCode("<b>one", "<b>", "</b>"));
        }

        [TestMethod]
        public void YesUrlMakesLinksWhole()
        {
            Assert.AreEqual("http://site/news/a.html", gf.YesUrl("news/a.html", "http://site/"));
            Assert.AreEqual("http://site/a.html", gf.YesUrl("/a.html\" target=\"_blank", "http://site/"));
            Assert.AreEqual("http://other/a.html", gf.YesUrl("http://other/a.html", "http://site/"));
            StringAssert.EndsWith(gf.YesUrl("http://video.example/playlist/id/5047/\"", "2"), "?lid=5047");
        }

        [TestMethod]
        public void ReturnUrlMakesThePagesAddress()
        {
            Assert.AreEqual("http://site/news/m1_*.html", gf.ReturnUrl("http://site/news/m1.html", "m1_{*}.html", "1 <a href=\"m1_2.html\">2</a> <a href='m1_3.html'>3</a>"));
            Assert.AreEqual("http://site/news/p*.htm", gf.ReturnUrl("http://site/news/m1.html", "p{*}.htm", "<a href=/Arch/P2.htm>2</a>"));
        }
    }
}

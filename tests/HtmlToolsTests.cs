/*
 * Checks HtmlTools' parsing helpers on inline HTML and its page fetching against StubSite.
 */
using System;
using Xunit;

namespace novelcollection.Tests
{
    public class HtmlToolsTests
    {
        [Fact]
        public void GetlinkJoinsFiltersAndGroupsLinksLargestGroupFirst()
        {
            HtmlTools tools = new HtmlTools();
            // "/", "#", the javascript link and the "点击阅读" and "开始阅读" links are expected to be
            // dropped, and the repeated 1.html is kept once. Relative, root-relative,
            // single-quoted and unquoted hrefs are resolved against the index URL.
            tools.getlink("<a href=\"/\">首页</a><a href=\"/sort/1.html\">玄幻</a>"
                + "<a href=\"1.html\">一</a><a href='/book/2.html'>二</a><a href=3.html>三</a>"
                + "<a href=\"1.html\">一</a><a href=\"#\">顶部</a><a href=\"javascript:void(0)\">四</a>"
                + "<a href=\"4.html\">点击阅读</a><a href=\"5.html\">开始阅读</a><a href=\"https://127.0.0.1:8000/book/6.html\">六</a>",
                "http://127.0.0.1:8000/book/index.html");

            // The three /book/ links form the largest group and come first. /sort/1.html and the
            // https link each stand alone.
            Assert.Equal(3, tools.linkArrays.Count);
            Assert.Equal(new[,] {
                { "http://127.0.0.1:8000/book/1.html", "一" },
                { "http://127.0.0.1:8000/book/2.html", "二" },
                { "http://127.0.0.1:8000/book/3.html", "三" } }, tools.linkArrays[0]);
            Assert.Equal(new[,] { { "http://127.0.0.1:8000/sort/1.html", "玄幻" } }, tools.linkArrays[1]);
            Assert.Equal(new[,] { { "https://127.0.0.1:8000/book/6.html", "六" } }, tools.linkArrays[2]);

            // An https index joins root-relative links to its own host.
            HtmlTools secure = new HtmlTools();
            secure.getlink("<a href=\"/book/1.html\">一</a>", "https://127.0.0.1:8000/book/index.html");
            Assert.Equal(new[,] { { "https://127.0.0.1:8000/book/1.html", "一" } }, secure.linkArrays[0]);
        }

        [Fact]
        public void ContentgetTakesTheLargestSegmentWithoutScriptsAndBreaksItsLines()
        {
            HtmlTools tools = new HtmlTools();
            // The script holds the longest text but must be skipped, and the div holds navigation
            // words. The cell's text is expected to be split at br, newline and p, with each later
            // line starting with "\r\n" and two full-width spaces.
            string page = "<html><body><script>document.write('很长很长很长很长很长很长很长很长很长很长');</script>"
                + "<div>目录 下一章</div><table><tr><td>第一段<br />第二段\n<p>第三段</p></td></tr></table></body></html>";

            Assert.Equal("第一段\r\n　　第二段\r\n　　第三段", tools.contentget(page));
            // With no usable segment, a fixed failure message comes back instead of an exception.
            Assert.Equal("寻找本章节正文内容失败！！！", tools.contentget("<html><div>没有正文</div></html>"));
        }

        [Fact]
        public void GetHtmlReadsTheMetaCharsetUnlessOneIsPassed()
        {
            HtmlTools tools = new HtmlTools();
            string url = StubSite.Root + "book/index.html";

            // With an empty charset, the page's meta charset decides the decoding.
            Assert.Contains("<title>测试小说</title>", tools.getHtml(url, ""));
            // 2.html gives its charset as <meta charset="gbk">.
            Assert.Contains("城门高大", tools.getHtml(StubSite.Root + "book/2.html", ""));
            // Forcing iso-8859-1 garbles the Chinese title, so it no longer matches.
            Assert.DoesNotContain("测试小说", tools.getHtml(url, "iso-8859-1"));
            // An unknown charset name is expected to throw something derived from
            // ArgumentException.
            Assert.ThrowsAny<ArgumentException>(() => tools.getHtml(url, "no-such-charset"));
        }
    }
}

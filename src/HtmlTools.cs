/*
 * Extracts link lists and chapter text from downloaded HTML. getHtml downloads a page and decodes
 * it with a passed or meta-declared charset. getlink turns each usable anchor into an absolute url
 * plus its visible text and passes the list to fenlei, which appends one group per directory to
 * the shared linkArrays. getlink then sorts linkArrays largest group first. contentget keeps the
 * div or td block with the most visible text and converts it to plain text with line breaks.
 */
using System;
using System.Text;
using System.Net;
using System.Text.RegularExpressions;
using System.Collections;

namespace novelcollection
{
    class HtmlTools
    {
        /// <summary>
        /// Holds string[n,2] groups, one row per link with the url in column 0 and the anchor text
        /// in column 1; getlink never clears it, so groups from earlier calls stay and are
        /// re-sorted with the new ones.
        /// </summary>
        public ArrayList linkArrays = new ArrayList();

        public void getlink(String htmlcode, String mlurl)
        {
            String BaseUrl = "";
            Regex rxBase = new Regex(@"https?://.+?(?=/)");//截取主域名
            Match mhost = rxBase.Match(mlurl);
            if (mhost.Success)
            {
                BaseUrl = mhost.Value;
            }
            else
            {
                BaseUrl = mlurl;
            }
            int lastSlash = mlurl.LastIndexOf('/');
            String indexDir = mlurl.Substring(0, lastSlash + 1);
            Regex rxAnchor = new Regex(@"<a [^<>]*?href *=[^<>]+>.*?</a\s*?>", RegexOptions.IgnoreCase);
            MatchCollection anchors = rxAnchor.Matches(htmlcode);
            int i, eq;
            ArrayList links = new ArrayList();

            for (i = 0; i < anchors.Count; i++)
            {
                Regex rxHref = new Regex(@"(href\s*=\s*[" + '"' + "][^" + '"' + "']+[" + '"' + "])|(href\\s*=\\s*['][^\"']+['])|(href\\s*=[^\"']+?[ |>])", RegexOptions.IgnoreCase);//获取url
                Match mhref = rxHref.Match(anchors[i].ToString());
                if (mhref.Success)
                {
                    String[] link = new String[2];
                    Regex rxQuote = new Regex("\"|'");
                    if (rxQuote.IsMatch(mhref.ToString()))
                    {
                        // Splitting on quotes leaves the value at index 1, e.g. href="1.html"
                        // gives [href=, 1.html, ]; it moves to index 0, and index 1 is later
                        // overwritten with the text.
                        link = mhref.ToString().Split(new char[] { '"', '\'' });
                        link[0] = link[1];
                    }
                    else
                    {
                        // The unquoted match ends with its terminating space, | or >, so that last
                        // character is dropped.
                        eq = mhref.ToString().IndexOf('=');
                        link[0] = mhref.ToString().Substring(eq + 1, mhref.ToString().Length - eq - 1 - 1);
                    }
                    Regex rxAbsolute = new Regex(@"https?://", RegexOptions.IgnoreCase);
                    if (!rxAbsolute.IsMatch(link[0]))
                    {
                        // Root-relative paths join the host; other relative paths join the page
                        // directory.
                        if (link[0][0] == '/')
                        {
                            link[0] = BaseUrl + link[0];
                        }
                        else
                        {
                            link[0] = indexDir + link[0];
                        }
                    }
                    Regex rxJavascript = new Regex(@"javascript:", RegexOptions.IgnoreCase);
                    Match mjavascript = rxJavascript.Match(anchors[i].ToString());
                    // Skips urls ending in '#' or '/' and duplicates of kept links.
                    bool keep = link[0][link[0].Length - 1] != '#' && link[0][link[0].Length - 1] != '/';
                    foreach (string[] kept in links)
                    {
                        if (link[0] == kept[0])
                        {
                            keep = false;
                        }
                    }
                    if (!mjavascript.Success && keep)
                    {
                        Regex rxTag = new Regex(@"<[^<>]*?>", RegexOptions.IgnoreCase);
                        // Tags are stripped, special spaces and &nbsp; become plain spaces, and
                        // whitespace runs collapse to one space.
                        String text = rxTag.Replace(anchors[i].ToString(), "");
                        text = text.Replace("\uE5E5", @" ");
                        text = text.Replace("　", @" ");
                        text = text.Replace(@"&nbsp;", @" ");
                        Regex rxSpaces = new Regex("\\s{2,}");
                        text = rxSpaces.Replace(text, @" ");
                        link[1] = text.Trim();
                        if (link[1] != @"点击阅读" && link[1] != @"开始阅读")
                            links.Add(link);
                    }

                }
            }
            fenlei(links);
            links.Clear();
            // Bubble sort by Length (rows times two), swapping adjacent pairs with Reverse; equal
            // sizes keep their order.
            for (int a = 1; a < linkArrays.Count; a++)
            {
                for (int b = 1; b < linkArrays.Count; b++)
                {
                    string[,] linka1 = linkArrays[b - 1] as string[,];
                    string[,] linka2 = linkArrays[b] as string[,];
                    if (linka2.Length > linka1.Length)
                    {
                        linkArrays.Reverse(b - 1, 2);
                    }
                }
            }


        }

        /// <summary>
        /// Recursively partitions and empties links: the first link fixes a directory, and links
        /// with that prefix and their last slash at the same index join its group, so
        /// subdirectories go to the next call. E.g. after .../book/1.html, .../book/2.html joins
        /// but .../book/x/3.html does not.
        /// </summary>
        public void fenlei(ArrayList links)
        {
            if (links.Count > 0)
            {
                ArrayList sameDir = new ArrayList();
                ArrayList rest = new ArrayList();
                sameDir.Add(links[0]);
                links.RemoveAt(0);
                string[] link = sameDir[0] as string[];
                int lastSlash = link[0].LastIndexOf('/');
                string dir = link[0].Substring(0, lastSlash + 1);
                while (links.Count > 0)
                {
                    link = links[0] as string[];
                    if (link[0].StartsWith(dir) && link[0].LastIndexOf('/') == lastSlash)
                    {
                        sameDir.Add(links[0]);
                        links.RemoveAt(0);
                    }
                    else
                    {
                        rest.Add(links[0]);
                        links.RemoveAt(0);
                    }
                }

                string[,] group = new string[sameDir.Count, 2];
                int i = 0;
                foreach (string[] entry in sameDir)
                {
                    group[i, 0] = entry[0];
                    group[i, 1] = entry[1];
                    i++;
                }

                linkArrays.Add(group);
                sameDir.Clear();
                fenlei(rest);
            }
        }

        /// <summary>
        /// Returns a fixed failure message when no body element matches.
        /// </summary>
        public string contentget(string htmlcode)
        {

            string content = "寻找本章节正文内容失败！！！";
            Regex rxBody = new Regex(@"(?<=<body[^<>]*?>)[^\f]*?(?=</body>)", RegexOptions.IgnoreCase);
            Match mbody = rxBody.Match(htmlcode);
            if (mbody.Success)
            {
                Regex rxScript = new Regex(@"<script[^<>]*?>[^\f]*?</script>", RegexOptions.IgnoreCase);
                String body = rxScript.Replace(mbody.Value, "");
                // Of the fragments between div and td tags, the one with the most characters after
                // removing tags and whitespace wins; ties keep the earlier one, and index 0 is
                // used if all are empty.
                Regex rxBlock = new Regex(@"<div[^<>]*?>|</div>|<td[^<>]*?>|</td>", RegexOptions.IgnoreCase);
                String[] segments = rxBlock.Split(body);
                int i, maxLength = 0;
                int longest = 0;
                for (i = 0; i < segments.Length; i++)
                {
                    Regex rxTagOrSpace = new Regex(@"(<[^<>]+?>)|(\s+)");
                    String visible = rxTagOrSpace.Replace(segments[i], "");
                    if (visible.Length > maxLength)
                    {
                        maxLength = visible.Length;
                        longest = i;
                    }
                }
                // Whitespace is removed before breaks are inserted, so only br and p tags produce
                // new lines.
                Regex rxSpace = new Regex(@"(\s+)|(&nbsp;)");
                content = rxSpace.Replace(segments[longest], "");

                Regex rxBreak = new Regex(@"<br[^<>]*?>|<p[^<>]*?>|<br[^<>]*?/>", RegexOptions.IgnoreCase);
                // Each break becomes a new line indented by two &nbsp;, converted to full-width
                // spaces only after Trim, so Trim drops the leading line break but keeps the
                // indent.
                content = rxBreak.Replace(content, "\r\n&nbsp;&nbsp;");
                Regex rxTag = new Regex(@"<[^<>]+?>");
                content = rxTag.Replace(content, "");
                content = content.Trim();
                content = content.Replace(@"&nbsp;", @"　");
                content = content.Replace(@"&lt;", @"　");
                content = content.Replace(@"&gt;", @"　");
            }
            return content;
        }

        public string getHtml(string url, string charSet)
        {
            byte[] pageData;
            using (WebClient wc = new WebClient())
            {
                wc.Credentials = CredentialCache.DefaultCredentials;
                //网页响应解析乱码，调取网页信息转换成charSet格式的问题。
                pageData = wc.DownloadData(url);
            }
            // This first decoding with the default encoding only serves to read the meta charset.
            string pageHtml = Encoding.Default.GetString(pageData);

            // Group 2 is the value up to a closing quote, e.g. charset=gb2312" yields gb2312; it
            // is empty without a match.
            Match charSetMatch = Regex.Match(pageHtml, "<meta([^<]*)charset=\"?([^<\"]*)\"", RegexOptions.IgnoreCase | RegexOptions.Multiline);
            // A caller-supplied charset wins; the bytes are decoded again only when a charset is
            // known and differs from the default.
            if (charSet == null || charSet == "") charSet = charSetMatch.Groups[2].Value;
            if (charSet != null && charSet != "" && !Encoding.GetEncoding(charSet).Equals(Encoding.Default))
                pageHtml = Encoding.GetEncoding(charSet).GetString(pageData);
            return pageHtml;
        }
    }
}

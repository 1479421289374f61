/*
 * The URL rules that ripper's harvest rests on: the host of a link, with or without www., the link
 * without its query string or trailing slashes, the URL that a link carries in its query string,
 * and whether an anchor leads to a page worth spidering.
 */
using System;
using System.Windows.Forms;

namespace webSubmit
{
    public class urlManip
    {
        /// <summary>
        /// Host of the URL as written, www. included; text that is no absolute URL comes back as
        /// it is.
        /// </summary>
        public string ExtractDomain(string url)
        {
            Uri uri;
            return Uri.TryCreate(url, UriKind.Absolute, out uri) ? uri.Host : url;
        }

        public string ExtractDomainName(string url)
        {
            string domain = ExtractDomain(url);
            return domain.StartsWith("www.") ? domain.Substring(4) : domain;
        }

        public string remQueryString(string url)
        {
            return url.Split('?')[0];
        }

        public string stripSlashes(string url)
        {
            return url.TrimEnd('/');
        }

        /// <summary>
        /// The first query value that is an http or https URL, as in out.php?url=http://a.example/,
        /// else "http://", which callers skip.
        /// </summary>
        public string getURLfromQueryString(string url)
        {
            int query = url.IndexOf('?');
            if (query >= 0)
            {
                foreach (string pair in url.Substring(query + 1).Split('&'))
                {
                    string value = Uri.UnescapeDataString(pair.Substring(pair.IndexOf('=') + 1));
                    if (value.StartsWith("http://") || value.StartsWith("https://"))
                    {
                        return value;
                    }
                }
            }
            return "http://";
        }

        /// <summary>
        /// False for a mailto: or javascript: link, a place on the page that holds the link, and a
        /// file such as an image, an archive or a document.
        /// </summary>
        public bool checkForPage(HtmlElement link)
        {
            string href = link.GetAttribute("href");
            string page = href.Split('#')[0];
            if (href.StartsWith("mailto:") || href.StartsWith("javascript:") || (href.Contains("#") && page == link.Document.Url.ToString().Split('#')[0]))
            {
                return false;
            }
            string[] files = { ".jpg", ".jpeg", ".gif", ".png", ".bmp", ".ico", ".zip", ".rar", ".gz", ".tar", ".7z", ".exe", ".pdf", ".doc", ".mp3", ".avi" };
            string path = remQueryString(page).ToLower();
            foreach (string file in files)
            {
                if (path.EndsWith(file))
                {
                    return false;
                }
            }
            return true;
        }
    }
}

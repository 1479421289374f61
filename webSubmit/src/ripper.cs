/*
 * Drives a WebBrowser through two passes that share the idx cursor and the Ripping and validating
 * flags. Rip harvests the anchors of the loaded page: same-site page URLs go into lstPages and
 * outside URLs into chklstDirs. spiderPages then loads each listed page, and each
 * DocumentCompleted repeats the harvest. When the pages run out, candidates whose domain is
 * already stored are pruned, and chkValid loads each remaining one for testMeta to judge. Counts
 * live as text in status labels, parsed and rewritten on each change.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace webSubmit
{
    public partial class ripper : Form
    {
        /// <summary>
        /// Cursor into whichever list is being walked: lstPages while ripping, chklstDirs while
        /// validating. -1 means before the first item, and both passes reset it to -1 when they
        /// end.
        /// </summary>
        int idx;
        /// <summary>
        /// Filled once at construction; rows inserted later by this form are not added here, so
        /// checkUnique queries the table itself.
        /// </summary>
        ArrayList dirs = new ArrayList();

        public ripper()
        {
            InitializeComponent();
            idx = -1;
            getDirectories();
        }

        private void getDirectories()
        {
            dbCommunication db = new dbCommunication();
            // The (int) cast unboxes, so did must come back as a 32-bit integer or the cast
            // throws.
            DataSet dirSet = db.returnedData("select did, durl from dirs order by durl;");
            foreach (DataRow row in dirSet.Tables[0].Rows)
            {
               directory dir = new directory();
               dir._did = (int)row["did"];
               dir._durl = row["durl"].ToString();
                dirs.Add(dir);
            }
        }

        private void tlsGo_Click(object sender, EventArgs e)
        {
            lstPages.Items.Clear();
            chklstDirs.Items.Clear();
            if (tlsUrl.Text.Length != 0)
            {
                if (tlsUrl.Text.Contains("http://") || tlsUrl.Text.Contains("https://"))
                {
                    webBrowser1.Navigate(tlsUrl.Text);
                }
                else
                {
                    tlsUrl.Text = "http://" + tlsUrl.Text;
                    webBrowser1.Navigate(tlsUrl.Text);
                }
            }
           }

        private void tlsBack_Click(object sender, EventArgs e)
        {
            webBrowser1.GoBack();
        }

        private void tlsForward_Click(object sender, EventArgs e)
        {
            // Steps to the candidate after the selected one rather than through browser history;
            // with nothing selected, SelectedIndex is -1 and item 0 opens. After the last one
            // nothing opens.
            if (chklstDirs.SelectedIndex + 1 < chklstDirs.Items.Count)
            {
                string url = chklstDirs.Items[chklstDirs.SelectedIndex + 1].ToString();
                webBrowser1.Navigate(url); 
            }
        }

        private void tlsRefresh_Click(object sender, EventArgs e)
        {
            webBrowser1.Refresh();
        }

        private void tlsStop_Click(object sender, EventArgs e)
        {
            webBrowser1.Stop();
        }

        /// <summary>
        /// While true, every DocumentCompleted reruns the link harvest on the newly loaded page.
        /// </summary>
        bool Ripping = false;

        protected void chkDuplicates()
        {
            urlManip uM = new urlManip();
            for (int i = 0; i < chklstDirs.Items.Count; i++)
            {
                foreach (directory d in dirs)
                {
                    // The candidate's domain from ExtractDomainName is tested as a substring of
                    // each stored durl, and the first hit removes the candidate.
                    if (d._durl.Contains(uM.ExtractDomainName(chklstDirs.Items[i].ToString())))
                    {
                        chklstDirs.Items.RemoveAt(i);
                        // Removal shifts later items up, so i steps back to test the item that
                        // moved into this slot.
                        i--;
                        tlsTotLinks.Text = (Convert.ToInt32(tlsTotLinks.Text) - 1).ToString();
                        Application.DoEvents();
                        break;
                    }
                }
                Application.DoEvents();
            }
        }

        /// <summary>
        /// While true, every DocumentCompleted judges the loaded page and then calls chkValid to
        /// advance.
        /// </summary>
        bool validating = false;

        protected void chkValid()
        {
            // An empty list gives idx -1 == Count - 1, so validation stops at once; otherwise the
            // next candidate is selected and loaded.
            if (idx == chklstDirs.Items.Count - 1)
            {
                idx = -1;
                validating = false;
             }
            else
            {
                idx++;
                string url = chklstDirs.Items[idx].ToString();
                tlsUrl.Text = url;
                chklstDirs.SelectedIndex = idx;
                webBrowser1.Navigate(url);
            }
        }

        protected bool testMeta()
        {
            // Matching uses case-sensitive Contains, and the bare term directory already covers
            // every phrase that contains it in lower case.
            ArrayList terms = new ArrayList();
            terms.Add("link directory");
            terms.Add("web directory");
            terms.Add("submit url");
            terms.Add("submit link");
            terms.Add("search engine");
            terms.Add("directory");
            terms.Add("submission review");
            terms.Add("internet web sites submissions");
            terms.Add("directory submitter");
            terms.Add("free link");
            terms.Add("website directory");
            terms.Add("List your business");

            HtmlElementCollection mElements = webBrowser1.Document.GetElementsByTagName("meta");

            // Only meta tags named exactly keywords or description are read; for example, content
            // "free web directory, seo" matches web directory and returns true at once.
            foreach (HtmlElement mElement in mElements)
            {
                if (mElement.GetAttribute("name") == "keywords")
                {
                    string content = mElement.GetAttribute("content");
                    foreach (string term in terms)
                    {
                        if (content.Contains(term))
                        {
                            return true;
                        }
                    }
                }
                if (mElement.GetAttribute("name") == "description")
                {
                    string content = mElement.GetAttribute("content");
                    foreach (string term in terms)
                    {
                        if (content.Contains(term))
                        {
                            return true;
                        }
                    }
                }
            }
            // The title is tried only after all meta tags fail, using the same terms.
            string title = webBrowser1.Document.Title;
            foreach (string term in terms)
            {
                if (title.Contains(term))
                {
                    return true;
                }
            }
            return false;
        }

        private void spiderPages()
        {
            // For example, with three pages idx moves 0, 1, 2, and the harvest after page 2 loads
            // ends the pass. With no pages, idx -1 equals Count - 1, so it ends at once.
            if (idx == lstPages.Items.Count - 1)
            {
                idx = -1;
                // Ripping is cleared first so later loads skip the harvest. Duplicates are pruned
                // before validating is set, and chkValid starts from idx -1.
                Ripping = false;
                chkDuplicates();
                validating = true;
                chkValid();
            }
            else
            {
                idx++;
                string url = lstPages.Items[idx].ToString();
                tlsUrl.Text = url;
                lstPages.SelectedIndex = idx;
                webBrowser1.Navigate(url);
            }
        }

        protected bool DirlistSearch(string url)
        {
            urlManip uM = new urlManip();
            // Presence is judged by domain: any candidate containing the ExtractDomain text
            // counts, so a site is listed once.
            string rurl = uM.ExtractDomain(url);
            for (int i = 0; i < chklstDirs.Items.Count; i++)
            {
                string itmurl = chklstDirs.Items[i].ToString();
                if (itmurl.Contains(rurl))
                {
                    return true;
                }
            }
            return false;
        }

        protected bool chkPglistSearch(string url)
        {
            bool found = false;
            for (int i = 0; i < lstPages.Items.Count; i++)
            {
                string itmurl = lstPages.Items[i].ToString();
                // Exact equality, so URLs differing only by case or a trailing slash are both
                // kept.
                if (itmurl == url)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        private void addtolstDirs(string url)
        {
            urlManip uM = new urlManip();
            // The query string is dropped before the lookup, and slashes are stripped only when
            // the URL is added.
            url = uM.remQueryString(url);
            if (!DirlistSearch(url))
            {
                url = uM.stripSlashes(url);
                chklstDirs.Items.Add(url);
                tlsTotLinks.Text = (Convert.ToInt16(tlsTotLinks.Text) + 1).ToString();
            }
        }

        private void tlsRip_Click(object sender, EventArgs e)
        {
            urlManip uM = new urlManip();
            Ripping = true;
            string rooturl = uM.ExtractDomain(tlsUrl.Text);
            if (rooturl.Contains("www."))
            {
                rooturl = rooturl.Replace("www.", "");
            }
            // When the document is not fully loaded, harvesting is skipped but spiderPages still
            // advances.
            if (webBrowser1.ReadyState == WebBrowserReadyState.Complete)
            {
                HtmlElementCollection dElements = webBrowser1.Document.GetElementsByTagName("a");
                for (int i = 0; i < dElements.Count; i++)
                {
                    Application.DoEvents();
                    string url = dElements[i].GetAttribute("href");
                    if (url != "http://")
                    {
                        if (url.Contains(rooturl))
                        {
                            // An internal link may carry another URL in its query; if that URL is
                            // off-site, it becomes a candidate.
                            string durl = uM.getURLfromQueryString(url);
                            if (!durl.Contains(rooturl))
                            {
                                if (durl != "http://")
                                {
                                    addtolstDirs(durl);
                                }
                            }
                            // The internal link is also a spider target when checkForPage accepts
                            // its element.
                            if (uM.checkForPage(dElements[i]))
                            {
                                if (!chkPglistSearch(url))
                                {
                                    lstPages.Items.Add(url);
                                    tlsTotPages.Text = (Convert.ToInt32(tlsTotPages.Text) + 1).ToString();
                                }
                            }
                        }
                        else
                        {
                            if (url != "http://")
                            {
                                addtolstDirs(url);
                            }
                        }
                    }
                }
            }
            // Runs after both button clicks and DocumentCompleted reruns, so each harvest moves
            // the spider on.
            spiderPages();
        }

        private void addDirCheck(string url)
        {
            for(int i = 0; i < chklstDirs.Items.Count; i++)
            {
                string itmurl = chklstDirs.Items[i].ToString();
                // Checks each candidate found inside the loaded URL, so a match survives an added
                // path or slash.
                if (url.Contains(itmurl))
                {
                    chklstDirs.SetItemCheckState(i, CheckState.Checked);
                }
            }
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            tlsUrl.Text = e.Url.ToString();

            // The harvest's own call chain issues the next navigation; when it ends the pass, that is
            // the first candidate, judged when it completes, not this page.
            if (Ripping == true)
            {
                tlsRip_Click(this, new EventArgs());
            }
            else if (validating == true)
            {
                if (!testMeta())
                {
                    tlsReject.Text = (Convert.ToInt32(tlsReject.Text) + 1).ToString();
                    tlsTotLinks.Text = (Convert.ToInt32(tlsTotLinks.Text) - 1).ToString();
                }
                else
                {
                    try
                    {
                        addDirCheck(webBrowser1.Url.ToString());
                        if (!checkUnique(webBrowser1.Url.ToString()))
                        {
                            dbCommunication db = new dbCommunication();
                            // Stored with fixed dfln 'normal' and dcaptcha 1, using the escaped
                            // loaded URL.
                            db.returnedData("insert into dirs(durl, dfln, dcaptcha)values('" + MySqlHelper.EscapeString(webBrowser1.Url.ToString()) + "', 'normal', 1);");
                            tlsAccepted.Text = (Convert.ToInt32(tlsAccepted.Text) + 1).ToString();
                            tlsTotLinks.Text = (Convert.ToInt32(tlsTotLinks.Text) - 1).ToString();
                        }
                        else
                        {
                            tlsReject.Text = (Convert.ToInt32(tlsReject.Text) + 1).ToString();
                            tlsTotLinks.Text = (Convert.ToInt32(tlsTotLinks.Text) - 1).ToString();
                        }
                    }
                    catch
                    {
                        tlsReject.Text = (Convert.ToInt32(tlsReject.Text) + 1).ToString();
                    }
                }
                Application.DoEvents();
                chkValid();
            }
            tlsUrlText.Visible = false;
        }

        protected bool checkUnique(string url)
        {
            bool retVal = false;
            string furl = "";
            url = url.Replace("https://", "");
            url = url.Replace("http://", "");
            url = url.Replace("www.", "");
            url = url.Trim(new char[] { '/' });
            for (int i = 1; i < 9; i++)
            {
                switch (i)
                {
                    case 1:
                        furl = "http://" + url;
                        break;
                    case 2:
                        furl = "http://www." + url;
                        break;
                    case 3:
                        furl = "http://" + url + "/";
                        break;
                    case 4:
                        furl = "http://www." + url + "/";
                        break;
                    case 5:
                        furl = "https://" + url;
                        break;
                    case 6:
                        furl = "https://www." + url;
                        break;
                    case 7:
                        furl = "https://" + url + "/";
                        break;
                    case 8:
                        furl = "https://www." + url + "/";
                        break;
                }
                dbCommunication db = new dbCommunication();
                DataSet ds = db.returnedData("select * from dirs where durl = '" + MySqlHelper.EscapeString(furl) + "';");
                if (ds.Tables[0].Rows.Count > 0)
                {
                    retVal = true;
                    break;
                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }

        private void webBrowser1_LocationChanged(object sender, EventArgs e)
        {
            // Shows the URL label, which each DocumentCompleted hides again, and hides the
            // progress bar.
            tlsUrlText.Visible = true;
            tlsUrlText.Text = tlsUrl.Text;
            tlsProgressbar1.Visible = false;
        }

        private void webBrowser1_ProgressChanged(object sender, WebBrowserProgressChangedEventArgs e)
        {
            tlsProgressbar1.Visible = true;
            // Maximum is set before Value because a progress bar throws when Value is outside
            // its range; CurrentProgress is -1 once the load completes, and may pass Maximum.
            tlsProgressbar1.Maximum = Convert.ToInt32(e.MaximumProgress);
            tlsProgressbar1.Value = e.CurrentProgress < 0 ? tlsProgressbar1.Maximum : Math.Min(Convert.ToInt32(e.CurrentProgress), tlsProgressbar1.Maximum);
            Application.DoEvents();
        }

        private void ripper_Load(object sender, EventArgs e)
        {

        }
    }
}

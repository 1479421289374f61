/*
 * Drives the ripper form against pages that Site serves on loopback and rows in the dirs table.
 * Private controls are read by reflection with Ui.Field and toolbar buttons are pressed with
 * Ui.Click. Each form test runs inside Ui.Run on the shared UI thread and uses Ui.WaitFor, which
 * pumps messages, until the document title shows that a load has ended. The tests that insert into
 * dirs delete their own rows before they start and again at the end, so rows left by an earlier
 * failed run don't change the result.
 */
using System.Collections;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using webSubmit;
using Xunit;

public class RipperTests
{
    static ripper Open()
    {
        ripper form = new ripper();
        form.Show();
        return form;
    }

    /// <summary>
    /// Null while the browser holds no document, which the Stop test expects. A page with no title
    /// element gives an empty title, which the Rip test waits for on its home page.
    /// </summary>
    static string Title(ripper form)
    {
        HtmlDocument document = Ui.Field<WebBrowser>(form, "webBrowser1").Document;
        return document == null ? null : document.Title;
    }

    /// <summary>
    /// Waiting on the title lets each step wait for its own load. When the wanted title already
    /// shows, as for the empty box after page Two, it returns at once.
    /// </summary>
    static void Go(ripper form, string url, string title)
    {
        Ui.Field<ToolStripTextBox>(form, "tlsUrl").Text = url;
        Ui.Click(form, "tlsGo");
        Ui.WaitFor(() => Title(form) == title);
    }

    static string[] Items(ListBox list)
    {
        return list.Items.Cast<object>().Select(item => item.ToString()).ToArray();
    }

    [Fact]
    public void Start_loads_the_stored_directories()
    {
        Ui.Run(() =>
        {
            Ui.Sql("delete from dirs where durl like 'http://start.example/%'");
            Ui.Sql("insert into dirs(durl, dfln, dcaptcha) values (@0, 'normal', 1), (@1, 'normal', 1)", "http://start.example/a", "http://start.example/b");
            using (ripper form = new ripper())
            {
                // The constructor alone fills the private dirs list of directory objects, without
                // the form being shown, and both inserted addresses must be in it.
                string[] stored = Ui.Field<ArrayList>(form, "dirs").Cast<directory>().Select(d => d._durl).ToArray();
                Assert.Contains("http://start.example/a", stored);
                Assert.Contains("http://start.example/b", stored);
            }
            Ui.Sql("delete from dirs where durl like 'http://start.example/%'");
        });
    }

    [Fact]
    public void CompanyData_reads_each_setting_anew()
    {
        // Each setting is written and then read back through the same CompanyData, so a property
        // that kept its value from construction would fail. names[i] pairs with properties[i], so
        // both arrays must keep the same order and length.
        PrBuilder.Properties.Settings settings = PrBuilder.Properties.Settings.Default;
        CompanyData company = new CompanyData();
        string[] properties = { "_title", "_address1", "_address2", "_address3", "_town", "_county", "_country", "_pozip", "_tele", "_url", "_logo" };
        string[] names = { "cName", "cAddress1", "cAddress2", "cAddress3", "cTown", "cCounty", "cCountry", "cPOZip", "cTele", "cUrl", "logoPath" };
        for (int i = 0; i < names.Length; i++)
        {
            settings[names[i]] = "set " + names[i];
            Assert.Equal("set " + names[i], typeof(CompanyData).GetProperty(properties[i]).GetValue(company));
        }
    }

    [Fact]
    public void Go_loads_the_typed_url_and_an_empty_box_does_nothing()
    {
        Ui.Run(() =>
        {
            using (Site site = new Site())
            using (ripper form = Open())
            {
                site.Pages["127.0.0.1/one.html"] = "<title>One</title>";
                site.Pages["127.0.0.1/two.html"] = "<title>Two</title>";
                Go(form, "127.0.0.1:" + site.Port + "/one.html", "One");
                Assert.Equal(site.Url("127.0.0.1", "/one.html"), Ui.Field<ToolStripTextBox>(form, "tlsUrl").Text);
                ToolStripProgressBar progress = Ui.Field<ToolStripProgressBar>(form, "tlsProgressbar1");
                Assert.True(progress.Visible && progress.Value == progress.Maximum);
                MethodInfo report = typeof(WebBrowser).GetMethod("OnProgressChanged", BindingFlags.NonPublic | BindingFlags.Instance);
                // Calls the browser's protected OnProgressChanged directly with -1 and 150 of 100,
                // out of range both ways; the bar must stay at 100 and nothing may throw.
                foreach (long current in new long[] { -1, 150 })
                {
                    report.Invoke(Ui.Field<WebBrowser>(form, "webBrowser1"), new object[] { new WebBrowserProgressChangedEventArgs(current, 100) });
                    Assert.Equal(100, progress.Value);
                }
                Go(form, site.Url("127.0.0.1", "/two.html"), "Two");
                int hits = site.Hits;
                // The wait ends at once because Two still shows. The 500 ms sleep and pump then
                // give any stray request time to reach the site, and the hit count and address
                // must not change.
                Go(form, "", "Two");
                Thread.Sleep(500);
                Application.DoEvents();
                Assert.Equal(hits, site.Hits);
                Assert.Equal(site.Url("127.0.0.1", "/two.html"), Ui.Field<WebBrowser>(form, "webBrowser1").Url.ToString());
                // An https address to the plain-HTTP site; the box must keep it as typed.
                Go(form, "https://127.0.0.1:" + site.Port + "/", "");
                Assert.Equal("https://127.0.0.1:" + site.Port + "/", Ui.Field<ToolStripTextBox>(form, "tlsUrl").Text);
            }
        });
    }

    [Fact]
    public void Back_Refresh_and_Stop_drive_the_browser()
    {
        Ui.Run(() =>
        {
            using (Site site = new Site())
            using (ripper form = Open())
            {
                site.Pages["127.0.0.1/one.html"] = "<title>One</title>";
                site.Pages["127.0.0.1/two.html"] = "<title>Two</title>";
                site.Pages["127.0.0.1/slow"] = "<title>Slow</title>";
                Go(form, site.Url("127.0.0.1", "/one.html"), "One");
                Go(form, site.Url("127.0.0.1", "/two.html"), "Two");
                Ui.Click(form, "tlsBack");
                Ui.WaitFor(() => Title(form) == "One");
                int hits = site.Hits;
                Ui.Click(form, "tlsRefresh");
                // Refresh must fetch again, so the hit count rises by exactly one while One stays
                // shown.
                Ui.WaitFor(() => Title(form) == "One" && site.Hits == hits + 1);
                Ui.Field<ToolStripTextBox>(form, "tlsUrl").Text = site.Url("127.0.0.1", "/slow");
                Ui.Click(form, "tlsGo");
                // Stop comes right after Go. The 3 s sleep outlasts the slow page's 2 s delay, so
                // a load that went on would have ended before the asserts that no document and no
                // Complete state remain.
                Ui.Click(form, "tlsStop");
                Thread.Sleep(3000);
                Application.DoEvents();
                Assert.Null(Title(form));
                Assert.NotEqual(WebBrowserReadyState.Complete, Ui.Field<WebBrowser>(form, "webBrowser1").ReadyState);
            }
        });
    }

    [Fact]
    public void Forward_opens_the_candidate_after_the_selected_one()
    {
        Ui.Run(() =>
        {
            using (Site site = new Site())
            using (ripper form = Open())
            {
                site.Pages["127.0.0.2/"] = "<title>Two</title>";
                site.Pages["127.0.0.3/"] = "<title>Three</title>";
                CheckedListBox candidates = Ui.Field<CheckedListBox>(form, "chklstDirs");
                candidates.Items.AddRange(new object[] { site.Url("127.0.0.2", ""), site.Url("127.0.0.3", "") });
                candidates.SelectedIndex = 0;
                // With the first candidate selected, Forward opens the next one, Three.
                Ui.Click(form, "tlsForward");
                Ui.WaitFor(() => Title(form) == "Three");
                candidates.SelectedIndex = 1;
                // The last candidate has none after it. The test passes if nothing throws, since
                // Ui.Run rethrows what reaches the message loop.
                Ui.Click(form, "tlsForward");
            }
        });
    }

    /// <summary>
    /// Rip on a site with two pages, a redirect carrying a directory's URL, an image, a place on
    /// the page and a mail link; among the candidates a directory, a plain page, one that cannot
    /// be reached and, found last, one whose domain is stored already.
    /// </summary>
    [Fact]
    public void Rip_spiders_prunes_and_validates()
    {
        Ui.Run(() =>
        {
            using (Site site = new Site())
            {
                string home = site.Url("127.0.0.1", "/"), two = site.Url("127.0.0.2", "/"), three = site.Url("127.0.0.3", "/"), four = site.Url("127.0.0.4", "/");
                site.Pages["127.0.0.1/"] = "<a href='/a.html'>A</a><a href='b.html'>B</a><a href='/out.php?url=" + two + "'>out</a><a href='/logo.png'>logo</a>"
                    + "<a href='#top'>top</a><a href='mailto:me@127.0.0.1'>mail</a><a href='" + three + "'>three</a>";
                site.Pages["127.0.0.1/a.html"] = "<a href='http://127.0.0.5:1/'>five</a><a href='/'>home</a>";
                site.Pages["127.0.0.1/b.html"] = "<a href='" + two + "about'>two again</a><a href='" + four + "'>four</a>";
                site.Pages["127.0.0.2/"] = "<meta name='keywords' content='free web directory, seo'><title>Links</title>";
                site.Pages["127.0.0.3/"] = "<meta name='description' content='A plain page'><title>Just a page</title>";
                site.Pages["127.0.0.4/"] = "<title>web directory</title>";
                Ui.Sql("delete from dirs where durl like 'http://127.0.0.%'");
                Ui.Sql("insert into dirs(durl, dfln, dcaptcha) values (@0, 'normal', 1)", four);
                using (ripper form = Open())
                {
                    Go(form, home, "");
                    Ui.Click(form, "tlsRip");
                    Ui.WaitFor(() => Ui.Field<ToolStripStatusLabel>(form, "tlsAccepted").Text == "1" && Ui.Field<ToolStripStatusLabel>(form, "tlsReject").Text == "2");
                    Application.DoEvents();

                    // home comes last, reached again through a.html's link to /. logo.png, #top
                    // and the mailto link are not spidered, and three lies on another host.
                    Assert.Equal(new[] { home + "a.html", home + "b.html", home + "out.php?url=" + two, home }, Items(Ui.Field<ListBox>(form, "lstPages")));
                    CheckedListBox candidates = Ui.Field<CheckedListBox>(form, "chklstDirs");
                    Assert.Equal(new[] { two.TrimEnd('/'), three.TrimEnd('/'), "http://127.0.0.5:1" }, Items(candidates));
                    Assert.Equal(new[] { two.TrimEnd('/') }, candidates.CheckedItems.Cast<object>().Select(item => item.ToString()));
                    string[] counters = { "tlsTotPages", "tlsTotLinks", "tlsAccepted", "tlsReject" };
                    Assert.Equal(new[] { "4", "0", "1", "2" }, counters.Select(label => Ui.Field<ToolStripStatusLabel>(form, label).Text));
                    Assert.False(Ui.Field<bool>(form, "validating"));
                    MethodInfo checkUnique = typeof(ripper).GetMethod("checkUnique", BindingFlags.NonPublic | BindingFlags.Instance);
                    Assert.True((bool)checkUnique.Invoke(form, new object[] { two.Replace("http://", "https://www.") }));
                }
                DataTable stored = Ui.Sql("select durl from dirs where durl like 'http://127.0.0.%' order by durl");
                // The rip stored two beside the four inserted beforehand.
                Assert.Equal(new[] { two, four }, stored.Rows.Cast<DataRow>().Select(row => row["durl"].ToString()));
                Ui.Sql("delete from dirs where durl like 'http://127.0.0.%'");
            }
        });
    }
}

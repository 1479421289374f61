// Runs every Windows Forms test on one thread, as a program does, and serves the test sites.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using webSubmit;

static class Ui
{
    static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
    /// <summary>The first exception that a form's handler threw to the message loop.</summary>
    static Exception thrown;

    static Ui()
    {
        Thread thread = new Thread(() =>
        {
            Application.ThreadException += (sender, e) => thrown = thrown ?? e.Exception;
            foreach (Action action in work.GetConsumingEnumerable()) action();
        });
        thread.IsBackground = true;
        thread.Start();
    }

    public static void Run(Action test)
    {
        ExceptionDispatchInfo error = null;
        ManualResetEventSlim done = new ManualResetEventSlim();
        work.Add(() =>
        {
            thrown = null;
            try { test(); } catch (Exception e) { error = ExceptionDispatchInfo.Capture(e); }
            if (thrown != null) error = ExceptionDispatchInfo.Capture(thrown);
            done.Set();
        });
        done.Wait();
        if (error != null) error.Throw();
    }

    /// <summary>Pumps the form's messages until the condition holds, for 30 seconds at most.</summary>
    public static void WaitFor(Func<bool> condition)
    {
        DateTime until = DateTime.Now.AddSeconds(30);
        while (!condition())
        {
            if (DateTime.Now > until) throw new TimeoutException();
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    public static T Field<T>(object form, string name)
    {
        return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
    }

    public static void Click(ripper form, string button)
    {
        Field<ToolStripButton>(form, button).PerformClick();
    }

    /// <summary>Runs SQL with its values bound as @0, @1, …; gives the first table read.</summary>
    public static DataTable Sql(string sql, params string[] values)
    {
        MySqlParameter[] parameters = values.Select((value, i) => new MySqlParameter("@" + i, value)).ToArray();
        DataSet read = MySqlHelper.ExecuteDataset(PrBuilder.Properties.Settings.Default.dbConnection, sql, parameters);
        return read.Tables.Count > 0 ? read.Tables[0] : null;
    }
}

/// <summary>
/// Serves pages on every loopback address of one free port, keyed by host and path, e.g.
/// "127.0.0.2/"; any other path answers 404. A page named "slow" answers after two seconds.
/// </summary>
class Site : IDisposable
{
    readonly HttpListener listener = new HttpListener();
    public readonly int Port;
    public readonly Dictionary<string, string> Pages = new Dictionary<string, string>();
    /// <summary>Requests answered so far.</summary>
    public int Hits;

    public Site()
    {
        TcpListener free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        Port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        listener.Prefixes.Add("http://*:" + Port + "/");
        listener.Start();
        listener.BeginGetContext(Answer, null);
    }

    public string Url(string host, string path)
    {
        return "http://" + host + ":" + Port + path;
    }

    void Answer(IAsyncResult result)
    {
        if (!listener.IsListening) return;
        HttpListenerContext context = listener.EndGetContext(result);
        listener.BeginGetContext(Answer, null);
        string key = context.Request.Url.Host + context.Request.Url.AbsolutePath;
        Interlocked.Increment(ref Hits);
        if (key.EndsWith("slow")) Thread.Sleep(2000);
        string page;
        if (!Pages.TryGetValue(key, out page)) context.Response.StatusCode = 404;
        byte[] body = Encoding.UTF8.GetBytes(page ?? "");
        context.Response.OutputStream.Write(body, 0, body.Length);
        context.Response.Close();
    }

    public void Dispose()
    {
        listener.Close();
    }
}

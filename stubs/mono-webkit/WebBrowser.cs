/*
 * Stand-in for a browser engine, not a browser: Mono's WebBrowser control loads the assembly
 * mono-webkit when MONO_BROWSER_ENGINE=webkit, and Debian ships no engine for it. This one renders
 * nothing. It fetches a page (http:// or file://) with WebClient off the UI thread, parses it with
 * HtmlAgilityPack, and raises the load events on the UI thread; a fetch that fails gives an empty
 * document. It gives the document's title, address and elements by tag name, keeps a history for
 * Back, reloads and stops. Every member that nothing calls throws NotSupportedException.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using HtmlAgilityPack;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        internal static NotSupportedException Unsupported { get { return new NotSupportedException("not in this stand-in engine"); } }

        SynchronizationContext ui;
        Node document;
        List<string> history = new List<string>();
        int at = -1;
        /// <summary>Counts the loads begun; a fetch that ends after a newer load or Stop is dropped.</summary>
        int loads;

        /// <summary>
        /// Ignores the handle and size and draws nothing, where an engine shows the page in the
        /// window that handle names. It only keeps the calling thread's SynchronizationContext,
        /// which Open posts results to, so it must run on the UI thread before any Go.
        /// </summary>
        public bool Load(IntPtr handle, int width, int height) { ui = SynchronizationContext.Current; return true; }
        public IDocument Document { get { return document; } }
        public INavigation Navigation { get { return this; } }

        public void Go(string url)
        {
            history.RemoveRange(at + 1, history.Count - at - 1);
            history.Add(url);
            at++;
            Open(url);
        }

        public bool Back()
        {
            if (at < 1) return false;
            Open(history[--at]);
            return true;
        }

        public void Reload(ReloadOption option) { Open(history[at]); }
        public void Stop() { loads++; }

        void Open(string url)
        {
            int load = ++loads;
            url = new Uri(url).AbsoluteUri;
            if (LoadStarted != null) LoadStarted(this, new LoadStartedEventArgs(url, ""));
            ThreadPool.QueueUserWorkItem(delegate
            {
                HtmlDocument html = new HtmlDocument();
                try
                {
                    html.LoadHtml(new WebClient { Encoding = Encoding.UTF8 }.DownloadString(url));
                }
                catch { }
                Node page = new Node(html.DocumentNode, null, url);
                ui.Post(delegate
                {
                    if (load != loads) return;
                    document = page;
                    try
                    {
                        if (LoadCommited != null) LoadCommited(this, new LoadCommitedEventArgs(url));
                        // Progress comes once, as 1 of 1, after the whole page is in, where an
                        // engine reports it step by step as the page arrives.
                        if (ProgressChanged != null) ProgressChanged(this, new ProgressChangedEventArgs(1, 1));
                        if (LoadFinished != null) LoadFinished(this, new LoadFinishedEventArgs(url));
                    }
                    catch (System.Exception error)
                    {
                        // What a handler throws goes where the message loop sends it; Post alone would drop it.
                        System.Windows.Forms.Application.OnThreadException(error);
                    }
                }, null);
            });
        }

        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
#pragma warning disable 67
        public event AlertEventHandler Alert;
        public event ContextMenuEventHandler ContextMenuShown;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event EventHandler Focus;
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event NavigationRequestedEventHandler NavigationRequested;
        public event SecurityChangedEventHandler SecurityChanged;
        public event StatusChangedEventHandler StatusChanged;
#pragma warning restore 67

        public void Activate() { }
        public void Deactivate() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Resize(int width, int height) { }
        public void Shutdown() { Stop(); }

        /// <summary>
        /// No script ever runs: ExecuteScript throws and fetched pages are only parsed, so anything
        /// a page would build with script is absent, unlike in an engine.
        /// </summary>
        public void ExecuteScript(string script) { throw Unsupported; }
        public void Render(byte[] data) { throw Unsupported; }
        public void Render(string html) { throw Unsupported; }
        public void Render(string html, string uri, string contentType) { throw Unsupported; }
        public bool Initialized { get { throw Unsupported; } }
        public bool Offline { get { throw Unsupported; } set { throw Unsupported; } }
        public IWindow Window { get { throw Unsupported; } }
        /// <summary>
        /// Forward, Go by index, Home, CanGoBack and the members after them throw, so only Go(url),
        /// Back, Reload and Stop move through history, unlike an engine, where these navigate or
        /// report.
        /// </summary>
        public bool Forward() { throw Unsupported; }
        public void Go(int index) { throw Unsupported; }
        public void Go(int index, bool relative) { throw Unsupported; }
        public void Go(string url, LoadFlags flags) { throw Unsupported; }
        public void Home() { throw Unsupported; }
        public void Reload() { throw Unsupported; }
        public bool CanGoBack { get { throw Unsupported; } }
        public bool CanGoForward { get { throw Unsupported; } }
        public int HistoryCount { get { throw Unsupported; } }
    }

    /// <summary>
    /// A parsed page (owner null) or one of its elements. GetAttribute gives "" for an absent
    /// attribute and, for href and src, the address resolved against the page.
    /// </summary>
    class Node : IDocument, IElement
    {
        static NotSupportedException Unsupported { get { return WebBrowser.Unsupported; } }

        readonly HtmlNode node;
        readonly Node owner;
        public string Url { get; private set; }

        public Node(HtmlNode node, Node owner, string url) { this.node = node; this.owner = owner ?? this; Url = url; }

        public IDocument Owner { get { return owner; } }

        public string Title
        {
            get
            {
                HtmlNode title = node.Descendants("title").FirstOrDefault();
                return title == null ? "" : HtmlEntity.DeEntitize(title.InnerText).Trim();
            }
            // Setting the title throws, where a DOM document lets it be changed.
            set { throw Unsupported; }
        }

        public IElementCollection GetElementsByTagName(string name)
        {
            Elements found = new Elements();
            foreach (HtmlNode element in node.Descendants(name.ToLower()))
            {
                found.Add(new Node(element, owner, Url));
            }
            return found;
        }

        public string GetAttribute(string name)
        {
            string value = HtmlEntity.DeEntitize(node.GetAttributeValue(name, ""));
            Uri address;
            if ((name == "href" || name == "src") && node.Attributes.Contains(name) && Uri.TryCreate(new Uri(Url), value, out address))
            {
                return address.AbsoluteUri;
            }
            return value;
        }

        class Elements : ArrayList, IElementCollection
        {
            /// <summary>
            /// Indexing through either interface throws, unlike a DOM collection, so callers can
            /// only enumerate the Node items that the ArrayList base holds.
            /// </summary>
            IElement IElementCollection.this[int index] { get { throw Unsupported; } set { throw Unsupported; } }
            INode INodeList.this[int index] { get { throw Unsupported; } set { throw Unsupported; } }
        }

#pragma warning disable 67
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnBlur, OnFocus;
        public event EventHandler LoadStopped;
#pragma warning restore 67

        public INode AppendChild(INode child) { throw Unsupported; }
        public IElement AppendChild(IElement child) { throw Unsupported; }
        public void AttachEventHandler(string eventName, Delegate handler) { throw Unsupported; }
        public void AttachEventHandler(string eventName, EventHandler handler) { throw Unsupported; }
        public void DetachEventHandler(string eventName, Delegate handler) { throw Unsupported; }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw Unsupported; }
        public void FireEvent(string eventName) { throw Unsupported; }
        public INode InsertBefore(INode newChild, INode refChild) { throw Unsupported; }
        public INode RemoveChild(INode child) { throw Unsupported; }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw Unsupported; }
        public IntPtr AccessibleObject { get { throw Unsupported; } }
        public IAttributeCollection Attributes { get { throw Unsupported; } }
        public INodeList ChildNodes { get { throw Unsupported; } }
        public INode FirstChild { get { throw Unsupported; } }
        public INode LastChild { get { throw Unsupported; } }
        public string LocalName { get { throw Unsupported; } }
        public INode Next { get { throw Unsupported; } }
        public INode Parent { get { throw Unsupported; } }
        public INode Previous { get { throw Unsupported; } }
        public NodeType Type { get { throw Unsupported; } }
        public string Value { get { throw Unsupported; } set { throw Unsupported; } }

        public IAttribute CreateAttribute(string name) { throw Unsupported; }
        public IElement CreateElement(string tagName) { throw Unsupported; }
        public IElement GetElement(int x, int y) { throw Unsupported; }
        public IElement GetElementById(string id) { throw Unsupported; }
        public string InvokeScript(string script) { throw Unsupported; }
        public void Write(string text) { throw Unsupported; }
        public IElement Active { get { throw Unsupported; } }
        public string ActiveLinkColor { get { throw Unsupported; } set { throw Unsupported; } }
        public IElementCollection Anchors { get { throw Unsupported; } }
        public IElementCollection Applets { get { throw Unsupported; } }
        public string BackColor { get { throw Unsupported; } set { throw Unsupported; } }
        public string Background { get { throw Unsupported; } set { throw Unsupported; } }
        public IElement Body { get { throw Unsupported; } }
        public string Charset { get { throw Unsupported; } set { throw Unsupported; } }
        public string Cookie { get { throw Unsupported; } set { throw Unsupported; } }
        public IDocumentType DocType { get { throw Unsupported; } }
        public IElement DocumentElement { get { throw Unsupported; } }
        public string Domain { get { throw Unsupported; } }
        public string ForeColor { get { throw Unsupported; } set { throw Unsupported; } }
        public IElementCollection Forms { get { throw Unsupported; } }
        public IElementCollection Images { get { throw Unsupported; } }
        public IDOMImplementation Implementation { get { throw Unsupported; } }
        public string LinkColor { get { throw Unsupported; } set { throw Unsupported; } }
        public IElementCollection Links { get { throw Unsupported; } }
        public IStylesheetList Stylesheets { get { throw Unsupported; } }
        public string VisitedLinkColor { get { throw Unsupported; } set { throw Unsupported; } }
        public IWindow Window { get { throw Unsupported; } }

        public void Blur() { throw Unsupported; }
        public void Focus() { throw Unsupported; }
        public bool HasAttribute(string name) { throw Unsupported; }
        public void ScrollIntoView(bool alignWithTop) { throw Unsupported; }
        public void SetAttribute(string name, string value) { throw Unsupported; }
        public IElementCollection All { get { throw Unsupported; } }
        public IElementCollection Children { get { throw Unsupported; } }
        public int ClientHeight { get { throw Unsupported; } }
        public int ClientWidth { get { throw Unsupported; } }
        public System.IO.Stream ContentStream { get { throw Unsupported; } }
        public bool Disabled { get { throw Unsupported; } set { throw Unsupported; } }
        public string InnerHTML { get { throw Unsupported; } set { throw Unsupported; } }
        public string InnerText { get { throw Unsupported; } set { throw Unsupported; } }
        public int OffsetHeight { get { throw Unsupported; } }
        public int OffsetLeft { get { throw Unsupported; } }
        public IElement OffsetParent { get { throw Unsupported; } }
        public int OffsetTop { get { throw Unsupported; } }
        public int OffsetWidth { get { throw Unsupported; } }
        public string OuterHTML { get { throw Unsupported; } set { throw Unsupported; } }
        public string OuterText { get { throw Unsupported; } set { throw Unsupported; } }
        public int ScrollHeight { get { throw Unsupported; } }
        public int ScrollLeft { get { throw Unsupported; } set { throw Unsupported; } }
        public int ScrollTop { get { throw Unsupported; } set { throw Unsupported; } }
        public int ScrollWidth { get { throw Unsupported; } }
        public string Style { get { throw Unsupported; } set { throw Unsupported; } }
        public int TabIndex { get { throw Unsupported; } set { throw Unsupported; } }
        public string TagName { get { throw Unsupported; } }
    }
}

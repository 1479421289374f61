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
        internal static NotSupportedException None { get { return new NotSupportedException("not in this stand-in engine"); } }

        SynchronizationContext ui;
        Node document;
        List<string> history = new List<string>();
        int at = -1;
        /// <summary>Counts the loads begun; a fetch that ends after a newer load or Stop is dropped.</summary>
        int loads;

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

        public void ExecuteScript(string script) { throw None; }
        public void Render(byte[] data) { throw None; }
        public void Render(string html) { throw None; }
        public void Render(string html, string uri, string contentType) { throw None; }
        public bool Initialized { get { throw None; } }
        public bool Offline { get { throw None; } set { throw None; } }
        public IWindow Window { get { throw None; } }
        public bool Forward() { throw None; }
        public void Go(int index) { throw None; }
        public void Go(int index, bool relative) { throw None; }
        public void Go(string url, LoadFlags flags) { throw None; }
        public void Home() { throw None; }
        public void Reload() { throw None; }
        public bool CanGoBack { get { throw None; } }
        public bool CanGoForward { get { throw None; } }
        public int HistoryCount { get { throw None; } }
    }

    /// <summary>
    /// A parsed page (owner null) or one of its elements. GetAttribute gives "" for an absent
    /// attribute and, for href and src, the address resolved against the page.
    /// </summary>
    class Node : IDocument, IElement
    {
        static NotSupportedException None { get { return WebBrowser.None; } }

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
            set { throw None; }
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
            IElement IElementCollection.this[int index] { get { throw None; } set { throw None; } }
            INode INodeList.this[int index] { get { throw None; } set { throw None; } }
        }

#pragma warning disable 67
        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnBlur, OnFocus;
        public event EventHandler LoadStopped;
#pragma warning restore 67

        public INode AppendChild(INode child) { throw None; }
        public IElement AppendChild(IElement child) { throw None; }
        public void AttachEventHandler(string eventName, Delegate handler) { throw None; }
        public void AttachEventHandler(string eventName, EventHandler handler) { throw None; }
        public void DetachEventHandler(string eventName, Delegate handler) { throw None; }
        public void DetachEventHandler(string eventName, EventHandler handler) { throw None; }
        public void FireEvent(string eventName) { throw None; }
        public INode InsertBefore(INode newChild, INode refChild) { throw None; }
        public INode RemoveChild(INode child) { throw None; }
        public INode ReplaceChild(INode newChild, INode oldChild) { throw None; }
        public IntPtr AccessibleObject { get { throw None; } }
        public IAttributeCollection Attributes { get { throw None; } }
        public INodeList ChildNodes { get { throw None; } }
        public INode FirstChild { get { throw None; } }
        public INode LastChild { get { throw None; } }
        public string LocalName { get { throw None; } }
        public INode Next { get { throw None; } }
        public INode Parent { get { throw None; } }
        public INode Previous { get { throw None; } }
        public NodeType Type { get { throw None; } }
        public string Value { get { throw None; } set { throw None; } }

        public IAttribute CreateAttribute(string name) { throw None; }
        public IElement CreateElement(string tagName) { throw None; }
        public IElement GetElement(int x, int y) { throw None; }
        public IElement GetElementById(string id) { throw None; }
        public string InvokeScript(string script) { throw None; }
        public void Write(string text) { throw None; }
        public IElement Active { get { throw None; } }
        public string ActiveLinkColor { get { throw None; } set { throw None; } }
        public IElementCollection Anchors { get { throw None; } }
        public IElementCollection Applets { get { throw None; } }
        public string BackColor { get { throw None; } set { throw None; } }
        public string Background { get { throw None; } set { throw None; } }
        public IElement Body { get { throw None; } }
        public string Charset { get { throw None; } set { throw None; } }
        public string Cookie { get { throw None; } set { throw None; } }
        public IDocumentType DocType { get { throw None; } }
        public IElement DocumentElement { get { throw None; } }
        public string Domain { get { throw None; } }
        public string ForeColor { get { throw None; } set { throw None; } }
        public IElementCollection Forms { get { throw None; } }
        public IElementCollection Images { get { throw None; } }
        public IDOMImplementation Implementation { get { throw None; } }
        public string LinkColor { get { throw None; } set { throw None; } }
        public IElementCollection Links { get { throw None; } }
        public IStylesheetList Stylesheets { get { throw None; } }
        public string VisitedLinkColor { get { throw None; } set { throw None; } }
        public IWindow Window { get { throw None; } }

        public void Blur() { throw None; }
        public void Focus() { throw None; }
        public bool HasAttribute(string name) { throw None; }
        public void ScrollIntoView(bool alignWithTop) { throw None; }
        public void SetAttribute(string name, string value) { throw None; }
        public IElementCollection All { get { throw None; } }
        public IElementCollection Children { get { throw None; } }
        public int ClientHeight { get { throw None; } }
        public int ClientWidth { get { throw None; } }
        public System.IO.Stream ContentStream { get { throw None; } }
        public bool Disabled { get { throw None; } set { throw None; } }
        public string InnerHTML { get { throw None; } set { throw None; } }
        public string InnerText { get { throw None; } set { throw None; } }
        public int OffsetHeight { get { throw None; } }
        public int OffsetLeft { get { throw None; } }
        public IElement OffsetParent { get { throw None; } }
        public int OffsetTop { get { throw None; } }
        public int OffsetWidth { get { throw None; } }
        public string OuterHTML { get { throw None; } set { throw None; } }
        public string OuterText { get { throw None; } set { throw None; } }
        public int ScrollHeight { get { throw None; } }
        public int ScrollLeft { get { throw None; } set { throw None; } }
        public int ScrollTop { get { throw None; } set { throw None; } }
        public int ScrollWidth { get { throw None; } }
        public string Style { get { throw None; } set { throw None; } }
        public int TabIndex { get { throw None; } set { throw None; } }
        public string TagName { get { throw None; } }
    }
}

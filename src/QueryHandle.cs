/*
 * Runs a keyword ranking search in a small progress window. Load starts a worker thread (Doing),
 * which loads the shop table. It then calls three query methods in turn. Each method loads search
 * pages for every keyword into the embedded browser. It waits until the browser's
 * DocumentCompleted handler has put the page HTML into webBroClass, matches result entries with a
 * regex and records the rank of each matching shop through QueryRecord.AddData. webBroClass is the
 * only handoff between the UI-thread handler and the worker, and every control change from the
 * worker goes through Invoke. When the last method returns, Doing closes the window.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using MzServer;
using MzServer.Method;
using DRATEREX.Business;

namespace DRATEREX
{
    public class QueryHandle : Form
    {
        /// <summary>
        /// Worker that runs Doing; started once in Load and never joined, so the window's lifetime
        /// is ended by Doing's own Close call.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Loaded in Doing before any query method runs; each result match is checked against every
        /// row, comparing shop name and keyword list columns.
        /// </summary>
        private DataTable shopTable;
        /// <summary>
        /// Comma-separated list from Shops.GetAllPlatform; Contains checks decide which query
        /// methods run, and its item count sets each method's share of the 0–100 progress bar.
        /// </summary>
        private string searchSites;
        /// <summary>
        /// Handoff object: the DocumentCompleted handler writes InneHtml and WebUrl, the worker
        /// polls InneHtml. The worker swaps in a new instance after each page, and the wait loops
        /// rely on the new one having no HTML until the handler fills it.
        /// </summary>
        private WebBroClass webBroClass;
        private IContainer components;
        private ProgressBar progressBar;
        private Label labelProgress;
        private Label labelKeyword;
        private WebBrowser webBrowser;
        private LinkLabel linkLabel;

        /// <summary>
        /// Only builds the controls; the search work begins in Load.
        /// </summary>
        public QueryHandle()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets searchSites and the first webBroClass before the thread starts, because the query
        /// methods read both as soon as they run.
        /// </summary>
        private void QueryHandle_Load(object sender, EventArgs e)
        {
            searchSites = Shops.GetAllPlatform();
            webBroClass = new WebBroClass();
            // The queries run on a separate thread so Load returns and the window can be shown; that
            // thread sets the window's controls through Invoke.
            thread = new Thread(new ThreadStart(Doing));
            thread.Start();
        }

        /// <summary>
        /// Runs when searchSites contains either of two entries, so it also runs when only the
        /// entry checked by QueryTmall is present. At LicenseState 100 or below it passes 5 as an
        /// extra argument to GetAllKeyWords, the same threshold at which Doing limits pages and
        /// shops to 5.
        /// </summary>
        private void QueryTaobao()
        {
            if (!(searchSites.Contains(StringTable.Lookup.ctxNYoxrls(836)) || searchSites.Contains(StringTable.Lookup.ctxNYoxrls(844))))
            {
                return;
            }
            // Integer division: with three comma items total is 100 / 3 = 33, and with an empty
            // searchSites Split yields one item, so total is 100.
            int total = 100 / searchSites.Split(new char[] { ',' }).Length;
            string[] keyWords = null;
            if (AppStatic.LicenseState <= 100)
            {
                keyWords = Shops.GetAllKeyWords(StringTable.Lookup.ctxNYoxrls(5384), 5);
            }
            else
            {
                keyWords = Shops.GetAllKeyWords(StringTable.Lookup.ctxNYoxrls(5384));
            }
            // Both operands are int, so the quotient is truncated before becoming float: total 33
            // with 4 keywords gives 8, with 50 keywords gives 0. An empty keyword array throws
            // DivideByZeroException here.
            float step = total / keyWords.Length;
            for (int i = 0; i < keyWords.Length; i++)
            {
                // Each page is offset by 44 results in the URL, matching the 44 used to turn a
                // match's position into an overall rank.
                for (int page = 0; page < ConfigIni.SearchPage; page++)
                {
                    Invoke((MethodInvoker)(() => labelKeyword.Text = string.Concat(new object[] { StringTable.Lookup.ctxNYoxrls(5406), keyWords[i], StringTable.Lookup.ctxNYoxrls(5422), page + 1, StringTable.Lookup.ctxNYoxrls(5428) })));
                    string url = string.Concat(new object[] { StringTable.Lookup.ctxNYoxrls(5438), keyWords[i], StringTable.Lookup.ctxNYoxrls(5502), page * 44 });
                    Invoke((MethodInvoker)(() => webBrowser.Url = new Uri(url)));
                    // Busy-waits, pumping messages with DoEvents, until the handler has stored
                    // HTML; there is no timeout, so a page that never completes keeps the worker
                    // here.
                    while (string.IsNullOrEmpty(webBroClass.InneHtml))
                    {
                        Application.DoEvents();
                    }
                    string html = webBroClass.InneHtml;
                    string pattern = StringTable.Lookup.ctxNYoxrls(5512);
                    MatchCollection matches = new Regex(pattern).Matches(html);
                    // No matches ends the page loop for this keyword, so its remaining pages are
                    // not requested.
                    if (matches.Count == 0)
                    {
                        // Emptied so that the next keyword's wait loop waits for its own page.
                        webBroClass = new WebBroClass();
                        break;
                    }
                    int index = 0;
                    foreach (Match match in matches)
                    {
                        index++;
                        string firstGroup = match.Groups[StringTable.Lookup.ctxNYoxrls(5666)].Value;
                        string secondGroup = match.Groups[StringTable.Lookup.ctxNYoxrls(5680)].Value;
                        string shopName = match.Groups[StringTable.Lookup.ctxNYoxrls(358)].Value;
                        // Ranks are 1-based across pages: the third match on the second page (page
                        // 1) gives 3 + 44 = 47.
                        int rank = index + page * 44;
                        for (int row = 0; row < shopTable.Rows.Count; row++)
                        {
                            // Shop names compare case-insensitively. The row's keyword list and
                            // the keyword are each wrapped in the same delimiter, so a keyword
                            // only matches a whole list entry, not part of a longer one. Every
                            // matching row produces its own record.
                            if (shopName.ToLower() == shopTable.Rows[row][StringTable.Lookup.ctxNYoxrls(358)].ToString().ToLower()
                                && (StringTable.Lookup.ctxNYoxrls(5690) + shopTable.Rows[row][StringTable.Lookup.ctxNYoxrls(394)].ToString() + StringTable.Lookup.ctxNYoxrls(5690)).Contains(StringTable.Lookup.ctxNYoxrls(5690) + keyWords[i] + StringTable.Lookup.ctxNYoxrls(5690)))
                            {
                                // The fourth argument is the same entry tested at the top of the
                                // method, tagging the record with its platform.
                                QueryRecord.AddData(keyWords[i], rank, shopTable.Rows[row][StringTable.Lookup.ctxNYoxrls(336)].ToString(), StringTable.Lookup.ctxNYoxrls(836), firstGroup, secondGroup);
                            }
                        }
                    }
                    // Fresh handoff object before the delay, so the next page's wait loop cannot
                    // see this page's HTML.
                    webBroClass = new WebBroClass();
                    Thread.Sleep(ConfigIni.TBPageDelayed);
                }
                // Progress moves only in whole units. With step 8 per keyword the bar rises 8
                // after each keyword. step is then reset to 0 and the next share is added below.
                if ((int)step >= 1)
                {
                    Invoke((MethodInvoker)(() => progressBar.Value += (int)step));
                    Invoke((MethodInvoker)(() => labelProgress.Text = StringTable.Lookup.ctxNYoxrls(5696) + ((double)progressBar.Value / (double)progressBar.Maximum * 100d).ToString(StringTable.Lookup.ctxNYoxrls(5708)) + StringTable.Lookup.ctxNYoxrls(5720)));
                    step = 0f;
                }
                step += total / keyWords.Length;
            }
            webBroClass = new WebBroClass();
            // Forces the bar to exactly this method's share, overwriting whatever the per-keyword
            // steps reached.
            Invoke((MethodInvoker)(() => progressBar.Value = total));
            Invoke((MethodInvoker)(() => labelProgress.Text = StringTable.Lookup.ctxNYoxrls(5696) + ((double)progressBar.Value / (double)progressBar.Maximum * 100d).ToString(StringTable.Lookup.ctxNYoxrls(5708)) + StringTable.Lookup.ctxNYoxrls(5720)));
        }

        /// <summary>
        /// Same flow as QueryTaobao, with these differences: it needs its single entry in
        /// searchSites, pages are 60 results apart, and the regex ignores case. Shop names compare
        /// case-sensitively, the delay comes from TMPageDelayed, and webBroClass is not replaced
        /// after the keyword loop.
        /// </summary>
        private void QueryTmall()
        {
            if (!searchSites.Contains(StringTable.Lookup.ctxNYoxrls(844)))
            {
                return;
            }
            int total = 100 / searchSites.Split(new char[] { ',' }).Length;
            string[] keyWords = null;
            if (AppStatic.LicenseState <= 100)
            {
                keyWords = Shops.GetAllKeyWords(StringTable.Lookup.ctxNYoxrls(5726), 5);
            }
            else
            {
                keyWords = Shops.GetAllKeyWords(StringTable.Lookup.ctxNYoxrls(5726));
            }
            float step = total / keyWords.Length;
            for (int i = 0; i < keyWords.Length; i++)
            {
                for (int page = 0; page < ConfigIni.SearchPage; page++)
                {
                    Invoke((MethodInvoker)(() => labelKeyword.Text = string.Concat(new object[] { StringTable.Lookup.ctxNYoxrls(5738), keyWords[i], StringTable.Lookup.ctxNYoxrls(5422), page + 1, StringTable.Lookup.ctxNYoxrls(5428) })));
                    string url = string.Concat(new object[] { StringTable.Lookup.ctxNYoxrls(5754), keyWords[i], StringTable.Lookup.ctxNYoxrls(5502), page * 60 });
                    Invoke((MethodInvoker)(() => webBrowser.Url = new Uri(url)));
                    while (string.IsNullOrEmpty(webBroClass.InneHtml))
                    {
                        Application.DoEvents();
                    }
                    string html = webBroClass.InneHtml;
                    string pattern = StringTable.Lookup.ctxNYoxrls(5846);
                    MatchCollection matches = new Regex(pattern, RegexOptions.IgnoreCase).Matches(html);
                    if (matches.Count == 0)
                    {
                        // Emptied so that the next keyword's wait loop waits for its own page.
                        webBroClass = new WebBroClass();
                        break;
                    }
                    int index = 0;
                    foreach (Match match in matches)
                    {
                        index++;
                        string firstGroup = match.Groups[StringTable.Lookup.ctxNYoxrls(5666)].Value;
                        string secondGroup = match.Groups[StringTable.Lookup.ctxNYoxrls(5680)].Value;
                        string shopName = match.Groups[StringTable.Lookup.ctxNYoxrls(358)].Value;
                        // Example: the 5th match on the third page (page 2) gives rank 5 + 120 =
                        // 125.
                        int rank = index + page * 60;
                        for (int row = 0; row < shopTable.Rows.Count; row++)
                        {
                            // Exact, case-sensitive name comparison, unlike QueryTaobao's
                            // lowercase comparison.
                            if (shopName == shopTable.Rows[row][StringTable.Lookup.ctxNYoxrls(358)].ToString()
                                && (StringTable.Lookup.ctxNYoxrls(5690) + shopTable.Rows[row][StringTable.Lookup.ctxNYoxrls(394)].ToString() + StringTable.Lookup.ctxNYoxrls(5690)).Contains(StringTable.Lookup.ctxNYoxrls(5690) + keyWords[i] + StringTable.Lookup.ctxNYoxrls(5690)))
                            {
                                QueryRecord.AddData(keyWords[i], rank, shopTable.Rows[row][StringTable.Lookup.ctxNYoxrls(336)].ToString(), StringTable.Lookup.ctxNYoxrls(844), firstGroup, secondGroup);
                            }
                        }
                    }
                    webBroClass = new WebBroClass();
                    Thread.Sleep(ConfigIni.TMPageDelayed);
                }
                if ((int)step >= 1)
                {
                    Invoke((MethodInvoker)(() => progressBar.Value += (int)step));
                    Invoke((MethodInvoker)(() => labelProgress.Text = StringTable.Lookup.ctxNYoxrls(5696) + ((double)progressBar.Value / (double)progressBar.Maximum * 100d).ToString(StringTable.Lookup.ctxNYoxrls(5708)) + StringTable.Lookup.ctxNYoxrls(5720)));
                    step = 0f;
                }
                step += total / keyWords.Length;
            }
            Invoke((MethodInvoker)(() => progressBar.Value = total));
            Invoke((MethodInvoker)(() => labelProgress.Text = StringTable.Lookup.ctxNYoxrls(5696) + ((double)progressBar.Value / (double)progressBar.Maximum * 100d).ToString(StringTable.Lookup.ctxNYoxrls(5708)) + StringTable.Lookup.ctxNYoxrls(5720)));
        }

        /// <summary>
        /// Same flow as QueryTmall, except that the keyword is URL-encoded before building the
        /// address. The page parameter is 1-based (page + 1), while ranks still use page * 60. The
        /// wait loop also rejects pages containing either of two marker texts.
        /// </summary>
        private void QueryAlibaba()
        {
            if (!searchSites.Contains(StringTable.Lookup.ctxNYoxrls(1040)))
            {
                return;
            }
            int total = 100 / searchSites.Split(new char[] { ',' }).Length;
            string[] keyWords = null;
            if (AppStatic.LicenseState <= 100)
            {
                keyWords = Shops.GetAllKeyWords(StringTable.Lookup.ctxNYoxrls(6182), 5);
            }
            else
            {
                keyWords = Shops.GetAllKeyWords(StringTable.Lookup.ctxNYoxrls(6182));
            }
            float step = total / keyWords.Length;
            for (int i = 0; i < keyWords.Length; i++)
            {
                for (int page = 0; page < ConfigIni.SearchPage; page++)
                {
                    Invoke((MethodInvoker)(() => labelKeyword.Text = string.Concat(new object[] { StringTable.Lookup.ctxNYoxrls(6198), keyWords[i], StringTable.Lookup.ctxNYoxrls(5422), page + 1, StringTable.Lookup.ctxNYoxrls(5428) })));
                    string keyWord = UrlHelper.ConverUrlCoding(keyWords[i]);
                    string url = string.Concat(new object[] { StringTable.Lookup.ctxNYoxrls(6218), keyWord, StringTable.Lookup.ctxNYoxrls(6332), page + 1 });
                    Invoke((MethodInvoker)(() => webBrowser.Url = new Uri(url)));
                    // Keeps waiting while the HTML is empty or contains either marker; the first
                    // marker is also the text that makes the handler warn and maximize the window.
                    while (string.IsNullOrEmpty(webBroClass.InneHtml)
                        || webBroClass.InneHtml.Contains(StringTable.Lookup.ctxNYoxrls(6410))
                        || webBroClass.InneHtml.Contains(StringTable.Lookup.ctxNYoxrls(6478)))
                    {
                        Application.DoEvents();
                        // A null InneHtml triggers a reload of the same URL and is set to "" so
                        // the loop keeps waiting for the next completed document.
                        if (webBroClass.InneHtml == null)
                        {
                            Invoke((MethodInvoker)(() => webBrowser.Url = new Uri(url)));
                            webBroClass.InneHtml = "";
                        }
                    }
                    string html = webBroClass.InneHtml;
                    string pattern = StringTable.Lookup.ctxNYoxrls(6504);
                    MatchCollection matches = new Regex(pattern, RegexOptions.IgnoreCase).Matches(html);
                    if (matches.Count == 0)
                    {
                        // Emptied so that the next keyword's wait loop waits for its own page.
                        webBroClass = new WebBroClass();
                        break;
                    }
                    int index = 0;
                    foreach (Match match in matches)
                    {
                        index++;
                        string firstGroup = match.Groups[StringTable.Lookup.ctxNYoxrls(5666)].Value;
                        string secondGroup = match.Groups[StringTable.Lookup.ctxNYoxrls(5680)].Value;
                        string shopName = match.Groups[StringTable.Lookup.ctxNYoxrls(358)].Value;
                        int rank = index + page * 60;
                        for (int row = 0; row < shopTable.Rows.Count; row++)
                        {
                            if (shopName == shopTable.Rows[row][StringTable.Lookup.ctxNYoxrls(358)].ToString()
                                && (StringTable.Lookup.ctxNYoxrls(5690) + shopTable.Rows[row][StringTable.Lookup.ctxNYoxrls(394)].ToString() + StringTable.Lookup.ctxNYoxrls(5690)).Contains(StringTable.Lookup.ctxNYoxrls(5690) + keyWords[i] + StringTable.Lookup.ctxNYoxrls(5690)))
                            {
                                QueryRecord.AddData(keyWords[i], rank, shopTable.Rows[row][StringTable.Lookup.ctxNYoxrls(336)].ToString(), StringTable.Lookup.ctxNYoxrls(1040), firstGroup, secondGroup);
                            }
                        }
                    }
                    // Here the delay comes before the swap, the reverse of the other two methods;
                    // either way the next page starts with a fresh handoff object.
                    Thread.Sleep(ConfigIni.AlibabaPageDelayed);
                    webBroClass = new WebBroClass();
                }
                if ((int)step >= 1)
                {
                    Invoke((MethodInvoker)(() => progressBar.Value += (int)step));
                    Invoke((MethodInvoker)(() => labelProgress.Text = StringTable.Lookup.ctxNYoxrls(5696) + ((double)progressBar.Value / (double)progressBar.Maximum * 100d).ToString(StringTable.Lookup.ctxNYoxrls(5708)) + StringTable.Lookup.ctxNYoxrls(5720)));
                    step = 0f;
                }
                step += total / keyWords.Length;
            }
            Invoke((MethodInvoker)(() => progressBar.Value = total));
            Invoke((MethodInvoker)(() => labelProgress.Text = StringTable.Lookup.ctxNYoxrls(5696) + ((double)progressBar.Value / (double)progressBar.Maximum * 100d).ToString(StringTable.Lookup.ctxNYoxrls(5708)) + StringTable.Lookup.ctxNYoxrls(5720)));
        }

        /// <summary>
        /// Runs on the UI thread after each document load and writes into whatever webBroClass
        /// instance the worker currently holds. For URLs containing a certain text, the raw
        /// DocumentStream is decoded with a named encoding instead of using DocumentText.
        /// </summary>
        private void webBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (webBrowser.Url.ToString().Contains(StringTable.Lookup.ctxNYoxrls(468)))
            {
                StreamReader streamReader = new StreamReader(webBrowser.DocumentStream, Encoding.GetEncoding(StringTable.Lookup.ctxNYoxrls(414)));
                string html = streamReader.ReadToEnd();
                webBroClass.InneHtml = html;
                // Only on this branch is the marker checked; maximizing enlarges the client area
                // enough to show the browser, which starts below the form's 75-pixel-tall client
                // area.
                if (webBroClass.InneHtml.Contains(StringTable.Lookup.ctxNYoxrls(6410)))
                {
                    Messagem.Warning(StringTable.Lookup.ctxNYoxrls(6672));
                    WindowState = FormWindowState.Maximized;
                }
            }
            else
            {
                webBroClass.InneHtml = webBrowser.DocumentText;
            }
            // Set after InneHtml, so the worker can see the HTML before WebUrl is updated.
            webBroClass.WebUrl = webBrowser.Url.ToString();
        }

        /// <summary>
        /// Keeps the link label 10 pixels to the right of the auto-sized keyword label as its text
        /// changes width.
        /// </summary>
        private void labelKeyword_SizeChanged(object sender, EventArgs e)
        {
            Label label = (Label)sender;
            linkLabel.Location = new Point(label.Width + 10, linkLabel.Location.Y);
        }

        /// <summary>
        /// Shows the license dialog modally on the UI thread while the worker keeps running.
        /// </summary>
        private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            MzServer.Forms.License license = new MzServer.Forms.License(ConfigIni.ContactTimeout, AppStatic.AppName, ConfigIni.Promotion);
            license.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The browser sits at y 77 but the client area is 75 tall. Because the browser is anchored
        /// on all sides, it only becomes visible when the window grows.
        /// </summary>
        private void InitializeComponent()
        {
            this.progressBar = new ProgressBar();
            this.labelProgress = new Label();
            this.labelKeyword = new Label();
            this.webBrowser = new WebBrowser();
            this.linkLabel = new LinkLabel();
            this.SuspendLayout();
            this.progressBar.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.progressBar.Location = new Point(9, 29);
            this.progressBar.Name = StringTable.Lookup.ctxNYoxrls(6714);
            this.progressBar.Size = new Size(368, 23);
            this.progressBar.TabIndex = 0;
            this.labelProgress.Anchor = AnchorStyles.Top;
            this.labelProgress.AutoSize = true;
            this.labelProgress.Location = new Point(153, 58);
            this.labelProgress.Name = StringTable.Lookup.ctxNYoxrls(1202);
            this.labelProgress.Size = new Size(65, 12);
            this.labelProgress.TabIndex = 1;
            this.labelProgress.Text = StringTable.Lookup.ctxNYoxrls(6742);
            this.labelKeyword.AutoSize = true;
            this.labelKeyword.Location = new Point(10, 9);
            this.labelKeyword.Name = StringTable.Lookup.ctxNYoxrls(1356);
            this.labelKeyword.Size = new Size(113, 12);
            this.labelKeyword.TabIndex = 2;
            this.labelKeyword.Text = StringTable.Lookup.ctxNYoxrls(6758);
            this.labelKeyword.SizeChanged += new EventHandler(this.labelKeyword_SizeChanged);
            this.webBrowser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.webBrowser.Location = new Point(9, 77);
            this.webBrowser.MinimumSize = new Size(20, 20);
            this.webBrowser.Name = StringTable.Lookup.ctxNYoxrls(6780);
            this.webBrowser.ScriptErrorsSuppressed = true;
            this.webBrowser.Size = new Size(368, 102);
            this.webBrowser.TabIndex = 3;
            this.webBrowser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.webBrowser_DocumentCompleted);
            this.linkLabel.AutoEllipsis = true;
            this.linkLabel.AutoSize = true;
            this.linkLabel.Location = new Point(121, 10);
            this.linkLabel.Name = StringTable.Lookup.ctxNYoxrls(6806);
            this.linkLabel.Size = new Size(77, 12);
            this.linkLabel.TabIndex = 4;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = StringTable.Lookup.ctxNYoxrls(6830);
            this.linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
            this.AutoScaleDimensions = new SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(386, 75);
            this.Controls.Add(this.webBrowser);
            this.Controls.Add(this.labelKeyword);
            this.Controls.Add(this.labelProgress);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.linkLabel);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MinimizeBox = false;
            this.Name = StringTable.Lookup.ctxNYoxrls(6848);
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = StringTable.Lookup.ctxNYoxrls(6874);
            this.Load += new EventHandler(this.QueryHandle_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Worker entry point. At LicenseState 100 or below it lowers SearchPage to 5 and calls
        /// Save so the lower value is kept in the configuration, then loads only the top 5 shops.
        /// Maximum is set before the query methods run because their progress text divides by it.
        /// The methods run in fixed order, then the bar is filled, the status text is set and the
        /// form is closed through Invoke.
        /// </summary>
        private void Doing()
        {
            if (AppStatic.LicenseState <= 100 && ConfigIni.SearchPage > 5)
            {
                ConfigIni.SearchPage = 5;
                ConfigIni.Save();
            }
            bool limited = AppStatic.LicenseState <= 100;
            if (limited)
            {
                shopTable = Shops.GetDataTableByTop(5);
            }
            else
            {
                shopTable = Shops.GetDataTable();
            }
            Invoke((MethodInvoker)(() => progressBar.Maximum = 100));
            QueryTaobao();
            QueryTmall();
            QueryAlibaba();
            Invoke((MethodInvoker)(() => progressBar.Value = progressBar.Maximum));
            Invoke((MethodInvoker)(() => labelProgress.Text = StringTable.Lookup.ctxNYoxrls(6886)));
            Invoke((MethodInvoker)(() => Close()));
        }
    }
}

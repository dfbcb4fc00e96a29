/*
 * Runs a tray radio player: a window hosts an embedded browser showing a station's web player, and
 * a context menu picks stations, views and favourites. The constructor shows a splash form on its
 * own thread, waits for its handle, then builds the helpers in a fixed order while reporting
 * progress, and only then calls InitializeComponent. Load fills the station combo and restores the
 * stored station. Selecting a station saves it to the registry and navigates the browser. Title
 * changes from the page update the tray text and balloons, and select the matching station back in
 * the combo. Favourites are a comma-joined ID list, mirrored between the registry and a browser
 * cookie.
 */
using System;
using System.Collections; // ArrayList
using System.Collections.Generic; // List
using System.IO; // DirectoryInfo
using System.Diagnostics; // Process Info
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Web;

using System.Net;

namespace prinonia
{
    public partial class formMAIN : Form
    {
        // Services
        public static formABOUT about = null;
        /// <summary>
        /// Static slots that let the same instance be shown again. The about form is also the
        /// splash; settings is created on first use and then only re-shown and activated.
        /// </summary>
        public static formSETTINGS settings = null;
        private allstations_helper allStations;
        private registry_helper registryHelper;
        private update_helper updateHelper;
        private text_helper textHelper;
        private jsplayer_helper jsplayerHelper;
        private rss_helper rssHelper;

        /// <summary>
        /// Read once, for the message box shown when there is no connection at startup.
        /// </summary>
        private static string appHeader = Properties.Settings.Default.appName;
        private static string appErrorMsg = Properties.Settings.Default.appNoInternet;

        /// <summary>
        /// favArr holds the favourite station IDs as strings, loaded from the registry, and stays
        /// null while none are stored. favCookies holds the last decoded favourites cookie value
        /// read from the page.
        /// </summary>
        private ArrayList favArr;
        private string favCookies;

        /// <summary>
        /// Rebuilt on each station change: player URL prefix, station ID, URL suffix, and an
        /// optional view flag.
        /// </summary>
        private string URLstring = string.Empty;

        // Splash Sreen
        // Startup Splash Sreen
        void StartSplash()
        {
            // about is assigned before ShowDialog so that the constructor's polling loop can see
            // it. ShowDialog then blocks this thread with its own message loop until the splash is
            // killed.
            about = new formABOUT();
            about.isSplash = true;
            about.ShowDialog();
        }

        // Windows, Program properties
        private int w_x;
        /// <summary>
        /// Right and bottom edges of the primary screen's working area, set in setViewSize to dock
        /// the window at the bottom-right corner.
        /// </summary>
        private int w_y;

        /// <summary>
        /// Window message and command values tested in WndProc to tell session shutdown and
        /// external closes apart from the user's close command.
        /// </summary>
        public const int WM_SYSCOMMAND = 0x112;
        public const int WM_CLOSE = 0x0010;
        public const int WM_QUERYENDSESSION = 0x0011;
        public const int SC_CLOSE = 0xF060;
        private const int WM_ENDSESSION = 0x0016;

        /// <summary>
        /// sid_glob and sname_glob are the selected station. The registry, the favourites and the
        /// player URL all use them. sid_web and sname_web are the station parsed from the page
        /// title. artist_title keeps the raw title for the balloon text.
        /// </summary>
        private string sid_glob;
        private string sname_glob;
        private string sid_web;
        private string sname_web;
        private string artist_title;

        /// <summary>
        /// Where the 16x16 play/stop glyph is drawn and hit-tested in the context menu. The y value
        /// is filled in by Load.
        /// </summary>
        private float playstop_ico_x = 5.0f;
        private float playstop_ico_y;

        /// <summary>
        /// isClosed lets FormClosing pass only after Exit is confirmed. isFromBrowser marks a
        /// selection made to follow the page, so no new navigation starts. isUpdateBalloonTip
        /// records which balloon was last scheduled. isBalloonTip blocks TopMost while a balloon is
        /// up.
        /// </summary>
        private bool isClosed = false;
        private bool isFromBrowser = false;
        private bool isUpdateBalloonTip;
        private bool isBalloonTip = false;

        /// <summary>
        /// These timers fire on thread-pool threads, so their callbacks reach the UI through
        /// Invoke.
        /// </summary>
        private System.Threading.Timer clockAppUpdate;
        private System.Threading.Timer clockTitleUpdate;

        /// <summary>
        /// Set by WndProc before the close arrives, then read in FormClosing.
        /// </summary>
        private CloseReason RealCloseReason;
        private bool UserClosed;

        public formMAIN()
        {
            // PUT AT THE BEGIN !!!
            Thread splashThread = new Thread(StartSplash);
            // Started first so the splash is visible while the slow helper setup below runs.
            splashThread.Start();

            // The constructor waits until the splash thread has created and shown the about form
            // before ShowProgress is called on it.
            if (splashThread.IsAlive)
            {
                // Polls every 50 ms. StartSplash assigns about before ShowDialog, and the handle
                // exists once the dialog is up, so ShowProgress and Invoke can then be called on
                // it.
                while (about == null || !about.IsHandleCreated)
                {
                    Thread.Sleep(50);
                }

                // With no connection, none of the helpers is built and InitializeComponent is
                // skipped. The process exits from the message box branch instead.
                if (check_app.IsConnected())
                {
                    about.ShowProgress(20);

                    // The native logging session is started before any station data is fetched.
                    gemiusStart();
                    // Fills station_names and station_ids. The rest of the form reads them as
                    // parallel lists by the same index.
                    allStations = new allstations_helper();
                    allStations.get_station_details();

                    about.ShowProgress(40);

                    registryHelper = new registry_helper();
                    registryHelper.set_startup_values();

                    about.ShowProgress(50);

                    updateHelper = new update_helper();
                    updateHelper.get_update_details();

                    textHelper = new text_helper();

                    about.ShowProgress(60);

                    rssHelper = new rss_helper();
                    rssHelper.getRssFeed();

                    about.ShowProgress(70);

                    jsplayerHelper = new jsplayer_helper();

                    about.ShowProgress(80);

                    // Runs after every helper exists, so the designer-wired handlers that fire
                    // later can use them.
                    InitializeComponent();

                    about.ShowProgress(100);
                }
                else
                {
                    string message = appErrorMsg;
                    string caption = appHeader;
                    MessageBoxButtons buttons = MessageBoxButtons.OK;
                    DialogResult result;

                    // The splash is top-most and would cover the message, so it is closed first.
                    about.Invoke(new System.EventHandler(about.KillMe));
                    result = MessageBox.Show(message, caption, buttons);
                    if (result == DialogResult.OK)
                    {
                        // Ends the whole process, including the splash thread that is still
                        // running its dialog loop.
                        Environment.Exit(0);
                    }
                }
            }
        }

        private void formMAIN_Shown(object sender, EventArgs e)
        {
            // When the registry flag asks for a minimized start, Activated is called by hand to
            // kill the splash and set TopMost. The form is then hidden, so only the tray icon
            // remains.
            if (wantsMinimizedWindow())
            {
                formMAIN_Activated(this, e);
                Visible = false;
                WindowState = FormWindowState.Minimized;
            }
            else
            {
                Visible = true;
                WindowState = FormWindowState.Normal;
            }
        }

        private void formMAIN_Load(object sender, EventArgs e)
        {
            // Clears cached player files, then sizes the window for the stored view before any
            // navigation starts.
            swfDelete();
            setViewSize();

            menuSTATIONLIST.Items.Clear();
            // The combo is filled in station_names order, so a combo index is also an index into
            // station_ids.
            for (int i = 0; i < allStations.station_names.Count; i++)
            {
                menuSTATIONLIST.Items.Add(allStations.station_names[i].ToString());
            }

            // Widened to fit the longest station name, with the scroll bar allowed for.
            menuSTATIONLIST.Size = new Size(getDropDownMenuWidth(), 21);
            menuSTATIONLIST.DropDownWidth = getDropDownMenuWidth();

            string txtmenuMM = Properties.Settings.Default.appName;
            string txtmenuMMver = Properties.Settings.Default.appVersion;
            menuMM.Text = (txtmenuMM + " " + txtmenuMMver);

            menuWWWrmffm.Text = Properties.Settings.Default.wwwAddressess[0];
            menuWWWrmfmaxxx.Text = Properties.Settings.Default.wwwAddressess[1];
            menuWWWrmfclassic.Text = Properties.Settings.Default.wwwAddressess[2];
            menuWWWrmfon.Text = Properties.Settings.Default.wwwAddressess[3];
            menuWWWrmf24.Text = Properties.Settings.Default.wwwAddressess[4];
            // Centres the 16 px glyph on the fourth menu item. For example, with Y=80 and
            // Height=22 the result is 80 + (11 - 8) = 83.
            playstop_ico_y = menu.Items[3].Bounds.Y + (menu.Items[3].Bounds.Height / 2 - 8);

            string defaultsid = Properties.Settings.Default.appStationIDDefault;
            string defaultsname = Properties.Settings.Default.appStationNameDefault;

            // rejestr
            string temp_sid = string.Empty;
            string temp_sname = string.Empty;
            try
            {
                // regArr[4] and regArr[5] name the registry values for the stored station ID and
                // name. Any exception leaves both temps empty, and the finally block then falls
                // back to the defaults.
                string tempid = Properties.Settings.Default.regArr[4];
                string tempname = Properties.Settings.Default.regArr[5];

                temp_sid = registryHelper.read_registry(tempid);
                temp_sname = registryHelper.read_registry(tempname);
            }
            catch (Exception)
            {
            }
            finally
            {
                // Defaults are used only when both the ID and the name are missing ("none", null
                // or empty). If either one is present, the stored pair is taken as it is.
                if ((temp_sid == "none" || temp_sid == null || temp_sid == "") &&
                    (temp_sname == "none" || temp_sname == null || temp_sname == ""))
                {
                    sid_glob = defaultsid;
                    sname_glob = defaultsname;
                }
                else
                {
                    sid_glob = temp_sid;
                    sname_glob = temp_sname;
                }
            }

            // Selecting the item raises SelectedIndexChanged when the index changes, which saves
            // the station, builds the URL and navigates the player.
            int item = menuSTATIONLIST.Items.IndexOf(sname_glob);
            menuSTATIONLIST.SelectedItem = menuSTATIONLIST.Items[item];

            this.Text = allStations.station_names[item].ToString();
            trayIcon.Text = allStations.station_names[item].ToString();

            // Schedules a single update balloon 10 s from now, only when updates are enabled in
            // the registry and the server version string differs.
            if (wantsUpdate() && appIsUpdated())
            {
                clockAppUpdate = new System.Threading.Timer(new System.Threading.TimerCallback(clockAppUpdate_Tick), null, 10000, System.Threading.Timeout.Infinite);
            }

            // A null result means no favourites are stored, so the favourites submenu starts
            // disabled.
            if (registryHelper.GetFavIDs() != null)
            {
                favArr = registryHelper.GetFavIDs();
                menuFAV.Enabled = true;
            }
            else
            {
                menuFAV.Enabled = false;
            }

            fillFavDropDownList();
            fillRssDropDownList();

            // dodaj do ulubionych/Usuń z ulubionych
            changeMenuFavText();
            changeMenuFavEnabled();
        }

        private void listastacji_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = menuSTATIONLIST.SelectedIndex;
            // Index i is valid in both parallel lists because the combo was filled from
            // station_names in order.
            string temp_sid = allStations.station_ids[i].ToString();
            sid_glob = temp_sid;
            sname_glob = allStations.station_names[i].ToString();

            // zapisanie do rejestru
            string tempidW = Properties.Settings.Default.regArr[4];
            string tempnameW = Properties.Settings.Default.regArr[5];

            registryHelper.write_registry(tempidW, sid_glob);
            registryHelper.write_registry(tempnameW, sname_glob);

            // For example, station ID "7" in the "mini" view gives prefix + "7" + suffix +
            // "&min=1". The "full" view, or no stored view, adds nothing.
            URLstring = Properties.Settings.Default.appPlayerUrl + temp_sid + Properties.Settings.Default.appPlayerUrlPost;

            // zapis sprawdzenie jaki wygląd zachować (Mini lub Full)
            switch(registryHelper.read_registry(Properties.Settings.Default.regArr[7]))
            {
                case "full":
                    break;
                case "mini":
                    URLstring = URLstring + "&min=1";
                    break;
                case "nano":
                    URLstring = URLstring + "&nan=1";
                    break;
            }

            // When the change came from the page title, the page already plays that station, so
            // navigating again is skipped. Otherwise the favourites cookie is first written from
            // the registry so the new page sees it.
            if (!isFromBrowser)
            {
                setCookie(false);
                mmBrowser.AllowNavigation = true;
                mmBrowser.Navigate(new Uri(URLstring, UriKind.Absolute));
            }

            // dodaj do ulubionych/Usuń z ulubionych
            changeMenuFavText();
            changeMenuFavEnabled();

            swfDelete();
        }

        private void formMAIN_Activated(object sender, EventArgs e)
        {
            // The first activation closes the splash. Setting about to null makes the About menu
            // create a new, non-splash form later.
            if (about != null && about.isSplash == true)
            {
                about.Invoke(new System.EventHandler(about.KillMe));
                about = null;
            }
            // While a balloon tip is showing, the window is not raised to top-most.
            if (!isBalloonTip)
            {
                TopMost = true;
            }
        }

        private void formMAIN_Deactivate(object sender, EventArgs e)
        {
            TopMost = false;
        }

        private void formMAIN_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only a session shutdown, or a close confirmed through Exit (isClosed), lets the form
            // close. Any other close, such as the caption button, Escape or a tray left-click, is
            // cancelled and the window is only hidden.
            if (RealCloseReason == CloseReason.WindowsShutDown)
            {
                e.Cancel = false;
            }
            else
            {
                if (!isClosed)
                {
                    e.Cancel = true;
                    Hide();
                }
            }
        }

        private void trayIcon_MouseDown(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                // Left click toggles the window: it is shown when hidden or minimized, and
                // otherwise Close is called, which FormClosing turns into hiding.
                case MouseButtons.Left:
                    if (Visible == false || this.WindowState == FormWindowState.Minimized)
                    {
                        WindowState = FormWindowState.Normal;
                        Show();
                        Activate();
                        TopMost = true;
                    }
                    else
                    {
                        Close();
                        TopMost = false;
                    }
                    break;
                // Middle click toggles playback through script calls on the player page. Refresh
                // repaints the play/stop glyph.
                case MouseButtons.Middle:

                    if (jsplayerHelper.jsplayerIsPlaying(mmBrowser) == true)
                    {
                        jsplayerHelper.jsplayerStop(mmBrowser);
                        menu.Refresh();
                    }
                    else
                    {
                        jsplayerHelper.jsplayerPlay(mmBrowser);
                        menu.Refresh();
                    }
                    break;
                // Right click brings the window up without TopMost. The tray icon's
                // ContextMenuStrip supplies the menu.
                case MouseButtons.Right:
                    WindowState = FormWindowState.Normal;
                    Show();
                    Activate();
                    TopMost = false;
                    break;
            }
        }

        private void menuEXIT_Click(object sender, EventArgs e)
        {
            // Set before the dialog so that Close is not turned into hiding. It is reset on No, so
            // later closes hide the window again.
            isClosed = true;

            string message = Properties.Settings.Default.appCloseMsg;
            string caption = Properties.Settings.Default.appName;
            MessageBoxButtons buttons = MessageBoxButtons.YesNo;
            DialogResult result;

            result = MessageBox.Show(this,message,caption,
                                     buttons, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
            {
                // The logging session is stopped and cached player files are removed before the
                // real close.
                gemiusStop();
                swfDelete();
                this.Close();
            }
            else if (result == DialogResult.No)
            {
                isClosed = false;
            }
        }

        private void menuMM_Click(object sender, EventArgs e)
        {
            Show();
            Activate();
        }

        private void menuABOUT_Click(object sender, EventArgs e)
        {
            // A new instance is made only when none exists, for example after the splash has been
            // killed and cleared.
            if (about == null)
            {
                about = new formABOUT();
                about.isSplash = false;
            }
            about.Show();
            about.Activate();
        }

        private void menuSETTINGS_Click(object sender, EventArgs e)
        {
            if (settings == null)
            {
                settings = new formSETTINGS();
            }
            settings.Show();
            settings.Activate();
        }

        // app update Balloon Tip timer
        private void clockAppUpdate_Tick(Object obj)
        {
            // Marks this balloon as the update one, so a click on it opens the update page. The
            // balloon itself is shown on the UI thread.
            isUpdateBalloonTip = true;
            Invoke(new MethodInvoker(setBalloonTipUpdate));
            clockAppUpdate.Dispose();
        }

        // app ubdate Balloon Tip
        private void setBalloonTipUpdate()
        {
            string balloonTipTitle = Properties.Settings.Default.appName;
            string balloonTipText = Properties.Settings.Default.appUpdateMsg1 + Environment.NewLine + Properties.Settings.Default.appUpdateMsg2;
            // The balloon is asked to stay for 1000 ms; the two update messages are joined on
            // separate lines.
            trayIcon.ShowBalloonTip(1000, balloonTipTitle, balloonTipText, ToolTipIcon.Info);
        }

        private void menuWWWrmffm_Click(object sender, EventArgs e)
        {
            string www = "http://" + Properties.Settings.Default.wwwAddressess[0];
            System.Diagnostics.Process.Start(www);
        }

        private void menuWWWrmfmaxxx_Click(object sender, EventArgs e)
        {
            string www = "http://" + Properties.Settings.Default.wwwAddressess[1];
            System.Diagnostics.Process.Start(www);
        }

        private void menuWWWrmfclassic_Click(object sender, EventArgs e)
        {
            string www = "http://" + Properties.Settings.Default.wwwAddressess[2];
            System.Diagnostics.Process.Start(www);
        }

        private void menuWWWrmfon_Click(object sender, EventArgs e)
        {
            string www = "http://" + Properties.Settings.Default.wwwAddressess[3];
            System.Diagnostics.Process.Start(www);
        }

        private void menuWWWrmf24_Click(object sender, EventArgs e)
        {
            string www = "http://" + Properties.Settings.Default.wwwAddressess[4];
            System.Diagnostics.Process.Start(www);
        }

        private void menuWWWrmf24_MouseEnter(object sender, EventArgs e)
        {
            // The feed is fetched again on every hover, with a wait cursor while the fetch runs.
            Cursor = Cursors.WaitCursor;
            rssHelper.getRssFeed();
            fillRssDropDownList();
            Cursor = Cursors.Default;
        }

        private void fillRssDropDownList()
        {
            // Each item's Tag is its index into both rssTitleArray and rssLinkArray, so the click
            // handler can look up the matching link.
            menuWWWrmf24.DropDownItems.Clear();
            ToolStripMenuItem[] myMenuItems = new ToolStripMenuItem[rssHelper.rssTitleArray.Count];
            
            for (int i = 0; i < myMenuItems.Length; i++)
            {
                myMenuItems[i] = new ToolStripMenuItem();
                myMenuItems[i].Name = "news.example" + i.ToString();
                myMenuItems[i].Text = rssHelper.rssTitleArray[i].ToString();
                myMenuItems[i].Tag = i;
                myMenuItems[i].Image = Properties.Resources.rss;
                myMenuItems[i].Click += new EventHandler(RssItemClickHandler);
            }
            menuWWWrmf24.DropDownItems.AddRange(myMenuItems);
        }

        private void RssItemClickHandler(object sender, EventArgs e)
        {
            ToolStripMenuItem tempItem = (ToolStripMenuItem)sender;
            int tempId = (Int32)tempItem.Tag;

            string rssUrl = rssHelper.rssLinkArray[tempId].ToString();
            openWebLink(rssUrl);
        }

        private static void openWebLink(string url)
        {
            Uri uri;
            // Only absolute http or https URLs are launched. A relative path or any other scheme
            // is ignored without a message.
            if (Uri.TryCreate(url, UriKind.Absolute, out uri) &&
                (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                System.Diagnostics.Process.Start(uri.AbsoluteUri);
            }
        }

        private bool appIsUpdated()
        {
            string appCurVer = Properties.Settings.Default.appVersion;
            string appUpdVer = updateHelper.appVersionUp;

            // Any difference between the trimmed strings counts as an update; no ordering is
            // checked. "1.2 " against "1.2" is equal, but an older server version also returns
            // true.
            if (appUpdVer.Trim() != appCurVer.Trim())
            {
                return true;
            }
            return false;
        }

        // ustawienia rejestru
        // instrukcja: Properties.Settings.Default.regArr[0]; 
        private bool wantsMinimizedWindow()
        {
            // regArr[1] names the start-minimized flag; only the exact string "true" enables it.
            string setMinimized = Properties.Settings.Default.regArr[1];
            if (registryHelper.read_registry(setMinimized) == "true")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        // Baloon Tip
        private bool wantsBalloonTip()
        {
            // regArr[2] names the balloon flag; only the exact string "true" enables title
            // balloons.
            string setBalloonTip = Properties.Settings.Default.regArr[2];       
            if (registryHelper.read_registry(setBalloonTip) == "true")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool wantsUpdate()
        {
            // regArr[3] names the update-check flag; only the exact string "true" enables it.
            string setUpdate = Properties.Settings.Default.regArr[3];
            if (registryHelper.read_registry(setUpdate) == "true")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void trayIcon_BalloonTipClicked(object sender, EventArgs e)
        {            
            // The update page opens only when the update balloon was the last one scheduled and
            // the versions still differ. Title balloons clear the flag.
            string updatewww = "http://" + Properties.Settings.Default.wwwAddressess[6];
            if (appIsUpdated() && isUpdateBalloonTip == true)
            {
                System.Diagnostics.Process.Start(updatewww);
            }
        }

        private void mmBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // The click hook is attached only once the whole document reports Complete, so the
            // page the handler reads from is fully loaded.
            if (mmBrowser.ReadyState == WebBrowserReadyState.Complete)
            {
                mmBrowser.Show();               
                HtmlDocument doc = mmBrowser.Document;
                doc.Click += new HtmlElementEventHandler(doc_Click);
            }
        }

        private void doc_Click(object sender, HtmlElementEventArgs e)
        {
            // Runs after any click inside the page, because the page can change the favourites
            // cookie. Reading Cookie can throw, and any failure leaves cookies null.
            string cookies = null;
            string cookForFav = null;

            try
            {
                cookies = mmBrowser.Document.Cookie;
            }
            catch
            {}

            if (!string.IsNullOrEmpty(cookies))
            {
                // Pairs are split on ';' and then '='. Only pieces with exactly one '=' count. For
                // example, "a=1; dalleren.favourite.stations.1=3%2C7" gives "3%2C7".
                string[] myCookArr = cookies.Split(';');
                foreach (string subitems in myCookArr)
                {
                    string item = subitems;
                    string[] temp_item = item.Split('=');

                    if (temp_item.Length == 2)
                    {
                        if (temp_item[0].Trim() == "dalleren.favourite.stations.1")
                        {
                            cookForFav = temp_item[1].Trim();
                        }
                    }
                }
            }

            // If the cookie is missing or can't be read, cookForFav stays null and the stored
            // favourites are kept.
            if (cookForFav == null)
            {
                return;
            }
            // Decoded, "3%2C7" becomes "3,7". That comma list is saved to the registry as the new
            // favourites.
            favCookies = System.Web.HttpUtility.UrlDecode(cookForFav);
            registryHelper.SaveFavIDs(favCookies);

            // Writes the same value back with a fresh 365-day expiry, then reloads favArr from the
            // registry and rebuilds the favourites menu.
            setCookie(true);
            favArr = registryHelper.GetFavIDs();
            fillFavDropDownList();
            changeMenuFavText();
            changeMenuFavEnabled();
        }

        private void mmBrowser_DocumentTitleChanged(object sender, EventArgs e)
        {
            int item = -1;
            
            // artist_title keeps the raw title for the balloon. For example, "A &amp; B" becomes
            // "A & B" and then "A &&& B" for the tray text.
            string webtitle = mmBrowser.DocumentTitle.Trim();
            artist_title = webtitle;
            string stitle0 = webtitle.Replace("&amp;", "&");
            string stitle1 = stitle0.Replace("&", "&&&");
            string stitle = string.Empty;

            // Long titles are cut to the tray text's 63 characters; "&" is tripled because the tray
            // tooltip text shows it only when doubled.
            if (stitle1.Length > 63)
            {
                stitle = textHelper.GetArtist(stitle1) + ": " + textHelper.GetTitle(stitle1);
                stitle = textHelper.SubStringCut(stitle, 63);
            }
            else
            {
                stitle = stitle1;
            }

            // When the title parses as full data, the tray gets the shortened artist-and-title
            // text. Otherwise the raw title is used, cut to 63 characters.
            if (textHelper.ParseTitleAllData(webtitle))
            {
                this.Text = webtitle;
                trayIcon.Text = stitle;

                if (wantsBalloonTip())
                {
                    // The balloon is delayed one second on a thread-pool timer; a new title
                    // disposes the timer of the one before, so only the newest balloon shows. The
                    // tick disposes the timer in the field: itself, unless a newer title came in
                    // just after its balloon was shown.
                    if (clockTitleUpdate != null)
                    {
                        clockTitleUpdate.Dispose();
                    }
                    clockTitleUpdate = new System.Threading.Timer(new System.Threading.TimerCallback(clockTitleUpdate_Tick), null, 1000, System.Threading.Timeout.Infinite);
                }

                // The station name is parsed from the title so it can be matched against the combo
                // items below.
                sname_web = textHelper.GetStationName(webtitle);
            }
            else
            {
                this.Text = webtitle;
                trayIcon.Text = webtitle.Length > 63 ? textHelper.SubStringCut(webtitle, 63) : webtitle;

                sname_web = textHelper.GetStationNameNoTitle(webtitle);
            }
            
            // rejestr
            item = menuSTATIONLIST.Items.IndexOf(sname_web);
            // IndexOf returns -1 when the name parsed from the title is not in the combo list, such
            // as while the page loads; the selected station then stays as it is.
            if (item == -1)
            {
                return;
            }
            // The combo index is also valid in station_ids, because both follow the station_names
            // order.
            sid_web = allStations.station_ids[item].ToString();
            if (sid_web != sid_glob)
            {
                // Set before the selection changes so that SelectedIndexChanged saves the station
                // but does not navigate the page again.
                isFromBrowser = true;
                menuSTATIONLIST.SelectedItem = menuSTATIONLIST.Items[item];
            }
        }

        // title Balloon Tip timer
        private void clockTitleUpdate_Tick(Object obj)
        {
            // Cleared so that a click on this title balloon does not open the update page.
            isUpdateBalloonTip = false;
            Invoke(new MethodInvoker(setBalloonArtistMsg));
            clockTitleUpdate.Dispose();
        }

        // title Balloon Tip
        private void setBalloonArtistMsg()
        {
            // The balloon title is this fixed prefix followed by the station name parsed from the
            // saved title.
            string paraName = "ObtaNia - ";
            string paraSigle = "";
            string balloonTipTitle = paraName + textHelper.GetStationName(artist_title);

            paraSigle = textHelper.GetArtist(artist_title) + " - " + textHelper.GetTitle(artist_title);

            // Shown for 3000 ms, and only when a station name could be parsed from the title.
            if (textHelper.GetStationName(artist_title).Length > 0)
            {
                trayIcon.ShowBalloonTip(3000, balloonTipTitle, paraSigle, ToolTipIcon.Info);
            }
        }

        private void menuSTATIONLIST_DropDownClosed(object sender, EventArgs e)
        {
            // Cleared after the user closes the drop-down, so the user's next pick navigates the
            // player.
            isFromBrowser = false;
        }

        // play/stop icon
        private void menu_Paint(object sender, PaintEventArgs e)
        {
            // Drawn over the menu at the stored position on every paint: the stop glyph while
            // playing, the play glyph otherwise. Both bitmaps are disposed after drawing.
            Bitmap stop = Properties.Resources.stop;
            Bitmap play = Properties.Resources.play;
            if (jsplayerHelper.jsplayerIsPlaying(mmBrowser) == true)
            {
                e.Graphics.DrawImage(stop, playstop_ico_x, playstop_ico_y, 16.0f, 16.0f);
            }
            else
            {
                e.Graphics.DrawImage(play, playstop_ico_x, playstop_ico_y, 16.0f, 16.0f);
            }
            stop.Dispose();
            play.Dispose();
        }

        private void menu_MouseMove(object sender, MouseEventArgs e)
        {
            float a = 16f;
            // Hit-tests the same 16x16 square the glyph is painted in, and shows a hand cursor
            // over it.
            RectangleF rect = new RectangleF(playstop_ico_x, playstop_ico_y, a, a);
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddRectangle(rect);
            if (path.IsVisible(e.X, e.Y))
            {
                Cursor = Cursors.Hand;
            }
            else
            {
                Cursor = Cursors.Default;
            }
            path.Dispose();
        }

        private void menu_MouseClick(object sender, MouseEventArgs e)
        {
            float a = 16f;
            // A click inside the glyph square toggles playback. Refresh then repaints the menu
            // with the other glyph.
            RectangleF rect = new RectangleF(playstop_ico_x, playstop_ico_y, a, a);
            System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath();
            path.AddRectangle(rect);
            if (path.IsVisible(e.X, e.Y))
            {
                if (jsplayerHelper.jsplayerIsPlaying(mmBrowser) == true)
                {
                    jsplayerHelper.jsplayerStop(mmBrowser);
                    menu.Refresh();
                    
                }
                else
                {
                    jsplayerHelper.jsplayerPlay(mmBrowser);
                    menu.Refresh();
                }
            }
            path.Dispose();
        }

        private void mmBrowser_NewWindow(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Pop-up windows from the player page are cancelled.
            e.Cancel = true;
        }

        private void axBrowser_NewWindow3(ref object ppDisp, ref bool Cancel, uint dwFlags, String bstrUrlContext, String bstrUrl)
        {
            // New-window requests from the ActiveX browser go to openWebLink, which opens only
            // http and https links in the default browser.
            openWebLink(bstrUrl);
        }

        protected override void WndProc(ref Message m)
        {
            // A session query or end marks the close as a shutdown, so FormClosing lets it through
            // instead of hiding.
            if (m.Msg == WM_QUERYENDSESSION || m.Msg == WM_ENDSESSION)
            {
                RealCloseReason = CloseReason.WindowsShutDown;
            }
            else if (m.Msg == WM_SYSCOMMAND)
            {
                // The close system command (caption button or Alt+F4) marks the close as the
                // user's. A WM_CLOSE that arrives without it is recorded as TaskManagerClosing.
                if ((m.WParam.ToInt32() & SC_CLOSE) == SC_CLOSE)
                {
                    UserClosed = true;
                }
            }
            else if (m.Msg == WM_CLOSE && !UserClosed)
            {
                RealCloseReason = CloseReason.TaskManagerClosing;
            }
            base.WndProc(ref m);
        }

        // context menu max widget size
        private int getDropDownMenuWidth()
        {
            // Starts from the current DropDownWidth (175 from the designer) and grows to the
            // widest measured name. The scroll bar width is added when there are more items than
            // MaxDropDownItems. For example, with 12 items over a limit of 8, a scroll bar of 17
            // and a widest name of 190, the result is 207.
            int maxWidth = menuSTATIONLIST.DropDownWidth;
            Graphics g = this.CreateGraphics();
            Font font = menuSTATIONLIST.Font;
            int vertScrollBarWidth =
                (menuSTATIONLIST.Items.Count > menuSTATIONLIST.MaxDropDownItems)
                ? SystemInformation.VerticalScrollBarWidth : 0;

            foreach (string s in menuSTATIONLIST.Items)
            {
                SizeF newWidth = g.MeasureString(s, font);
                int newWidthTemp = (int)newWidth.Width + vertScrollBarWidth;
                if (maxWidth < newWidthTemp)
                {
                    maxWidth = newWidthTemp;
                }
            }
            g.Dispose();
            return maxWidth;
        }

        private void trayIcon_BalloonTipShown(object sender, EventArgs e)
        {
            // Both tip handlers keep isBalloonTip true only while a balloon is on screen;
            // Activated reads it.
            isBalloonTip = true;
        }

        private void trayIcon_BalloonTipClosed(object sender, EventArgs e)
        {
            isBalloonTip = false;
        }

        void MenuItemClickHandler(object sender, EventArgs e)
        {
            // Cleared so the selection change below navigates the player. Tag holds the station's
            // index in the combo.
            isFromBrowser = false;

            ToolStripMenuItem tempItem = (ToolStripMenuItem)sender;
            int tempId = (Int32)tempItem.Tag;
            menuSTATIONLIST.SelectedItem = menuSTATIONLIST.Items[tempId];
        }

        void MenuItemHoverHandler(object sender, MouseEventArgs e)
        {
            ToolStripMenuItem tempItem = (ToolStripMenuItem)sender;
            // The play glyph is shown while the mouse is over a favourite and removed when it
            // leaves.
            tempItem.Image = Properties.Resources.play;
        }

        void MenuItemLeaveHandler(object sender, EventArgs e)
        {
            ToolStripMenuItem tempItem = (ToolStripMenuItem)sender;
            tempItem.Image = null;
        }

        private void fillFavDropDownList()
        {
            menuFAV.DropDownItems.Clear();
            // A null favArr gives an empty submenu. Each stored ID is mapped to its station index
            // with station_ids.IndexOf, and that index becomes the Tag read by
            // MenuItemClickHandler.
            ToolStripMenuItem[] myMenuItems = new ToolStripMenuItem[favArr != null ? favArr.Count : 0];
            for (int i = 0; i < myMenuItems.Length; i++)
            {
                int favID = allStations.station_ids.IndexOf(favArr[i]);

                myMenuItems[i] = new ToolStripMenuItem();
                myMenuItems[i].Name = favArr[i] + i.ToString();
                myMenuItems[i].Text = allStations.station_names[favID].ToString();
                myMenuItems[i].Tag = favID;
                myMenuItems[i].Click += new EventHandler(MenuItemClickHandler);
                myMenuItems[i].MouseMove += new MouseEventHandler(MenuItemHoverHandler);
                myMenuItems[i].MouseLeave += new EventHandler(MenuItemLeaveHandler);
            }
            menuFAV.DropDownItems.AddRange(myMenuItems);
        }

        private string addFavIDs()
        {
            string addFavs = string.Empty;

            if (favArr != null)
            {
                // The current station is appended to the in-memory list before joining. For
                // example, ["3","7"] with sid "9" gives "3,7,9". When no list exists, the result
                // is just the current ID.
                favArr.Add(sid_glob);
                string[] allSIDs = favArr.ToArray(typeof(string)) as string[];
                addFavs = string.Join(",", allSIDs);
            }
            else
            {
                addFavs = sid_glob;
            }
            return addFavs;
        }

        private string getFavAll()
        {
            string getFavs = string.Empty;

            // Reloads favArr from the registry and returns a comma-joined list, or an empty string
            // when nothing is stored.
            favArr = registryHelper.GetFavIDs();
            if (favArr != null && favArr.Count > 0)
            {
                string[] allSIDs = favArr.ToArray(typeof(string)) as string[];
                getFavs = string.Join(",", allSIDs);
            }
            return getFavs;
        }

        private string remFavIDs()
        {
            string remFavs = string.Empty;

            // Removes the first match of the current ID. For example, ["3","7"] minus "3" gives
            // "7". An emptied list gives an empty string.
            favArr.Remove(sid_glob);
            if (favArr != null && favArr.Count > 0)
            {
                string[] allSIDs = favArr.ToArray(typeof(string)) as string[];
                remFavs = string.Join(",", allSIDs);
            }
            return remFavs;
        }

        private void menuFAVADDREM_Click(object sender, EventArgs e)
        {
            // Toggles the current station in the favourites. The registry is the store: favArr is
            // reloaded from it, the cookie is rewritten from it, and the menus are refreshed.
            if (isAlreadyFAV())
            {
                registryHelper.SaveFavIDs(remFavIDs());
                favArr = registryHelper.GetFavIDs();
            }
            else
            {
                registryHelper.SaveFavIDs(addFavIDs());
                favArr = registryHelper.GetFavIDs();
            }
            setCookie(false);
            fillFavDropDownList();
            changeMenuFavText();
            changeMenuFavEnabled();
        }

        private bool isAlreadyFAV()
        {
            if (favArr == null || favArr.Count == 0)
            {
                return false;
            }

            // ArrayList.Contains compares the strings by value.
            if (favArr.Contains(sid_glob))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        private void changeMenuFavText()
        {
            // The menu item's label and icon follow whether the current station is already a
            // favourite.
            if (isAlreadyFAV())
            {
                menuFAVADDREM.Text = Properties.Settings.Default.favRemText;
                menuFAVADDREM.Image = Properties.Resources.remfav;
            }
            else
            {
                menuFAVADDREM.Text = Properties.Settings.Default.favAddText;
                menuFAVADDREM.Image = Properties.Resources.addfav;
            }
        }

        private void changeMenuFavEnabled()
        {
            // The favourites submenu is enabled only while at least one ID is stored.
            if (favArr != null && favArr.Count > 0)
            {
                menuFAV.Enabled = true;
            }
            else
            {
                menuFAV.Enabled = false;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try
            {
                // Escape hides the window through the same Close path.
                if (msg.WParam.ToInt32() == (int)Keys.Escape)
                {
                    this.Close();
                }
                else
                {
                    return base.ProcessCmdKey(ref msg, keyData);
                }
            }
            catch (Exception)
            {
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void mmBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
        {
            // Cached player files are removed once a navigation completes.
            if (mmBrowser.ReadyState == WebBrowserReadyState.Complete)
            {
                swfDelete();
            }
        }

        private void swfDelete()
        {
            // Searches the browser cache folder and all its subfolders for files matching
            // "newPlayer*.swf", and deletes each one that still exists.
            string tempCache = Environment.GetFolderPath(Environment.SpecialFolder.InternetCache);
            if (tempCache == "")
            {
                return;
            }
            string[] fileArray = Directory.GetFiles(tempCache, "newPlayer*.swf", SearchOption.AllDirectories);
            foreach (string swfFile in fileArray)
            {
                System.IO.FileInfo newFile = new System.IO.FileInfo(swfFile);
                if (newFile.Exists)
                {
                    newFile.Delete();
                }
            }
        }

        private void fullToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Stores the chosen view, then runs the Load sequence again so the size, the menus and
            // the selection are rebuilt for it.
            string tempitem = Properties.Settings.Default.regArr[7];
            registryHelper.write_registry(tempitem, "full");
            formMAIN_Load(this, e);
        }

        private void miniToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string tempitem = Properties.Settings.Default.regArr[7];
            registryHelper.write_registry(tempitem, "mini");
            formMAIN_Load(this, e);
        }

        private void nanoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string tempitem = Properties.Settings.Default.regArr[7];
            registryHelper.write_registry(tempitem, "nano");
            formMAIN_Load(this, e);
        }

        /// <summary>
        /// Writes into the WinINet cookie store, which the WebBrowser control also reads, so the
        /// page sees the value.
        /// </summary>
        [DllImport("wininet.dll", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern bool InternetSetCookie(string lpszUrlName, string lbszCookieName, string lpszCookieData);

        private void setCookie(bool browser)
        {
            var url = "http://www.radio-stream.example";
            var cookieName = "dalleren.favourite.stations.1";
            String cookie = null;

            // Passing true uses the value last read from the page; false reads the list from the
            // registry.
            if (browser)
            {
                cookie = favCookies;
            }
            else
            {
                cookie = getFavAll();
            }

            // An empty value writes nothing. Otherwise the data is "value; Expires = <RFC 1123
            // date one year ahead>", which makes the cookie persistent.
            if (!string.IsNullOrEmpty(cookie))
            {
                InternetSetCookie(url, cookieName, cookie + "; Expires = " + DateTime.Now.AddDays(365).ToString("R"));
            }
        }

        private void setMenuViewChbx(string view)
        {
            // Exactly one view item ends up checked; any other string leaves the checks as they
            // are.
            switch(view)
            {
                case "full":
                    fullToolStripMenuItem.Checked = true;
                    miniToolStripMenuItem.Checked = false;
                    nanoToolStripMenuItem.Checked = false;
                    break;
                case "mini":
                    fullToolStripMenuItem.Checked = false;
                    miniToolStripMenuItem.Checked = true;
                    nanoToolStripMenuItem.Checked = false;
                    break;
                case "nano":
                    fullToolStripMenuItem.Checked = false;
                    miniToolStripMenuItem.Checked = false;
                    nanoToolStripMenuItem.Checked = true;
                    break;
            }            
        }

        private void setViewSize()
        {
            string tempitem = Properties.Settings.Default.regArr[7];
            string tempsize = registryHelper.read_registry(tempitem);
            
            // Each view hides the browser until DocumentCompleted shows it again. Mini and nano
            // place the browser at (-3,-15) and make it larger than the client area, so the page's
            // edges are clipped: 508x600 inside 473x551 for mini. With no stored view, the
            // designer size of 208x168 stays.
            switch(tempsize)
            {
                case "full":
                    setMenuViewChbx("full");
                    mmBrowser.Hide();                    
                    this.ClientSize = new System.Drawing.Size(820, 710);
                    mmBrowser.Dock = DockStyle.Fill;
                    mmBrowser.Location = new Point(0, 0);
                    break;
                case "mini":
                    setMenuViewChbx("mini"); 
                    mmBrowser.Hide();                    
                    this.ClientSize = new System.Drawing.Size(473, 551);
                    mmBrowser.Dock = DockStyle.None;
                    mmBrowser.Location = new Point(-3, -15);
                    mmBrowser.Size = new Size(508, 600);
                    break;
                case "nano":
                    setMenuViewChbx("nano"); 
                    mmBrowser.Hide();                    
                    this.ClientSize = new System.Drawing.Size(473, 124);
                    mmBrowser.Dock = DockStyle.None;
                    mmBrowser.Location = new Point(-3, -15);
                    mmBrowser.Size = new Size(508, 174);
                    break;
                default:
                    break;
            }
            
            w_x = Screen.PrimaryScreen.WorkingArea.Right;
            w_y = Screen.PrimaryScreen.WorkingArea.Bottom;
            // Puts the window 10 px in from the bottom-right of the working area. For example,
            // with a right edge of 1920 and a width of 489, x = 1920 - 489 - 10 = 1421.
            this.Location = new Point(w_x - this.Width - 10, w_y - this.Height - 10);
        }

        // Gemius
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int StartEx(string appName, string collectorName, string scriptID);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int SetProxy(string proxyHost, int proxyPort, string userName, string userPassword);

        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        private delegate int Stop();

        /// <summary>
        /// Loads the native logging library by file name and looks up its exports by name as cdecl
        /// delegates. The proxy is cleared (null host, port 0) before the session is started.
        /// </summary>
        public void gemiusStart()
        {
            IntPtr handle = NativeMethods.LoadLibrary("gTALogger.dll");

            IntPtr pAddressOfFunctionToCallStart = NativeMethods.GetProcAddress(handle, "StartEx");
            IntPtr pAddressOfFunctionToCallProxy = NativeMethods.GetProcAddress(handle, "SetProxy");

            StartEx start = (StartEx)Marshal.GetDelegateForFunctionPointer(pAddressOfFunctionToCallStart, typeof(StartEx));
            SetProxy setproxy = (SetProxy)Marshal.GetDelegateForFunctionPointer(pAddressOfFunctionToCallProxy, typeof(SetProxy));

            setproxy(null, 0, null, null);
            start("RadioTray", "http://interia.hit.gemius.pl", "YOUR_GEMIUS_SCRIPT_ID");
        }

        public void gemiusStop()
        {
            // Loads the library again to look up Stop, calls it, and then frees the handle
            // obtained here.
            IntPtr handle = NativeMethods.LoadLibrary("gTALogger.dll");

            IntPtr pAddressOfFunctionToCallStop = NativeMethods.GetProcAddress(handle, "Stop");
            Stop stop = (Stop)Marshal.GetDelegateForFunctionPointer(pAddressOfFunctionToCallStop, typeof(Stop));
            stop();

            NativeMethods.FreeLibrary(handle);
        }
    }
}

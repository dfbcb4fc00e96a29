/*
 * Runs each of the program's jobs end to end. xUnit makes a new instance for every test, so the
 * constructor empties the settings key first. Most tests then open the main window through
 * ProgramDriver, act on its context-menu items or on formSETTINGS, and check what reached the
 * registry, the window and its menus. Private fields and protected handlers of formMAIN,
 * WebBrowser, NotifyIcon and Form are reached by reflection to raise events that no real input can
 * raise here. Dispose releases any main window a test opened before the next test starts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using prinonia.Properties;

namespace prinonia.Tests
{
    /// <summary>
    /// One test a job of the program, against the stand-in server on localhost:18080.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// Set only by tests that open the main window; it stays null otherwise, so Dispose skips
        /// it.
        /// </summary>
        private formMAIN main;

        /// <summary>
        /// Every test starts with no stored settings, so start-up values and favourites from an
        /// earlier test cannot leak into it.
        /// </summary>
        public JobTests()
        {
            ProgramDriver.ClearRegistry();
        }

        /// <summary>
        /// Only the main window is released here; formSETTINGS is disposed by its using blocks and
        /// the about window by its own test.
        /// </summary>
        public void Dispose()
        {
            if (main != null)
            {
                main.Dispose();
            }
        }

        [Fact]
        public void StartLoadsTheStationsAndSelectsTheDefault()
        {
            // Nothing is stored, so start-up is expected to pick the default station from the six
            // in the served list and use its name as the window caption.
            main = ProgramDriver.StartMain();

            ToolStripComboBox stations = main.Stations();
            Assert.Equal(6, stations.Items.Count);
            Assert.Equal("RADIO BRIVARO FM", stations.SelectedItem);
            Assert.Equal("RADIO BRIVARO FM", main.Text);
            // regArr[3] can only hold "true" here if set_startup_values ran at start-up, because
            // the constructor cleared the key.
            Assert.Equal("true", ProgramDriver.Stored(Settings.Default.regArr[3])); // defaults written
        }

        [Fact]
        public void StartSelectsTheStoredStation()
        {
            // Storing id 232 and its name before the window exists means start-up must read them
            // rather than fall back to the default; regArr[4] holds the id and regArr[5] the name.
            registry_helper registry = new registry_helper();
            registry.write_registry(Settings.Default.regArr[4], "232");
            registry.write_registry(Settings.Default.regArr[5], "RADIO BRIVARO CLASSIC");

            main = ProgramDriver.StartMain();

            // Index 2 is where id 232 sits in the served station list.
            Assert.Equal(2, main.Stations().SelectedIndex);
            Assert.Equal("RADIO BRIVARO CLASSIC", main.Text);
        }

        [Fact]
        public void NoConnectionWhenTheServerCannotBeReached()
        {
            // The first call expects a 200 OK from the served list. Port 1 is not expected to
            // answer, so the request throws a WebException and IsConnected returns false.
            Assert.True(check_app.IsConnected());
            string stationsURL = Settings.Default.stationsURL;
            try
            {
                Settings.Default["stationsURL"] = "http://localhost:1/stations.xml";
                Assert.False(check_app.IsConnected());
            }
            finally
            {
                // Settings.Default is shared by every later test in the process, so the URL is put
                // back even when an assertion fails.
                Settings.Default["stationsURL"] = stationsURL;
            }
        }

        [Fact]
        public void ChangingTheStationStoresIt()
        {
            main = ProgramDriver.StartMain();

            // Setting SelectedIndex raises the combo box's change handler just as a user's pick
            // does; index 1 is expected to store id 243 together with its name.
            main.Stations().SelectedIndex = 1;

            Assert.Equal("243", ProgramDriver.Stored(Settings.Default.regArr[4]));
            Assert.Equal("RADIO BRIVARO MAXXX", ProgramDriver.Stored(Settings.Default.regArr[5]));
        }

        [Fact]
        public void FavouriteIsAddedListedChosenAndRemoved()
        {
            main = ProgramDriver.StartMain();
            ToolStripMenuItem addRemove = main.Item<ToolStripMenuItem>("menuFAVADDREM");
            ToolStripMenuItem favourites = main.Item<ToolStripMenuItem>("menuFAV");
            // Selecting id 243 first makes the add/remove item act on that station.
            main.Stations().SelectedIndex = 1;

            // First click adds it: regArr[6] becomes "243", the item switches to the remove text
            // and the favourites menu is enabled.
            addRemove.PerformClick();

            Assert.Equal("243", ProgramDriver.Stored(Settings.Default.regArr[6]));
            Assert.Equal(Settings.Default.favRemText, addRemove.Text);
            Assert.True(favourites.Enabled);
            // The last line of cookies.txt is expected to hold the player page's favourites
            // cookie, tab-separated, with "243" as its value.
            string cookie = File.ReadAllLines("cookies.txt").Last();
            Assert.StartsWith("http://www.radio-stream.example\tdalleren.favourite.stations.1\t243; Expires = ", cookie);

            // A click in the player page whose favourites cookie can't be read keeps them.
            typeof(formMAIN).GetMethod("doc_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { null, null });
            Assert.Equal("243", ProgramDriver.Stored(Settings.Default.regArr[6]));

            // Moving to another station and clicking the only favourite entry must select index 1
            // again, so each entry maps back to its station.
            main.Stations().SelectedIndex = 0;
            ToolStripItem favourite = Assert.Single(favourites.DropDownItems.Cast<ToolStripItem>());
            Assert.Equal("RADIO BRIVARO MAXXX", favourite.Text);
            favourite.PerformClick();
            Assert.Equal(1, main.Stations().SelectedIndex);

            // A second click on the same station removes it. regArr[6] reads back as an empty
            // string, which GetFavIDs treats as no favourites, so the menu is emptied and
            // disabled.
            addRemove.PerformClick();

            Assert.Equal("", ProgramDriver.Stored(Settings.Default.regArr[6]));
            Assert.Equal(Settings.Default.favAddText, addRemove.Text);
            Assert.False(favourites.Enabled);
            Assert.Empty(favourites.DropDownItems);
        }

        [Fact]
        public void DisplaySizeIsStoredAppliedAndSentToThePlayer()
        {
            main = ProgramDriver.StartMain();
            ToolStripItemCollection sizes = main.Item<ToolStripMenuItem>("menuDISPLAY").DropDownItems;

            // Choosing the smallest size should store "nano", resize the client area to 473 by
            // 124, move the check mark and append "&nan=1" after station 228 in the player URL.
            sizes["nanoToolStripMenuItem"].PerformClick();

            Assert.Equal("nano", ProgramDriver.Stored(Settings.Default.regArr[7]));
            Assert.Equal(new Size(473, 124), main.ClientSize);
            Assert.True(((ToolStripMenuItem)sizes["nanoToolStripMenuItem"]).Checked);
            Assert.False(((ToolStripMenuItem)sizes["fullToolStripMenuItem"]).Checked);
            // URLstring is private, so it is read by reflection.
            string playerUrl = (string)typeof(formMAIN).GetField("URLstring", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            Assert.EndsWith("228" + Settings.Default.appPlayerUrlPost + "&nan=1", playerUrl);
        }

        [Fact]
        public void NewsSubmenuHoldsTheFeedTitles()
        {
            main = ProgramDriver.StartMain();

            // The news submenu is expected to list the served feed's three item titles in feed
            // order.
            string[] titles = main.Item<ToolStripMenuItem>("menuWWWrmf24").DropDownItems.Cast<ToolStripItem>().Select(i => i.Text).ToArray();

            Assert.Equal(new[] { "Nowa ramówka radia od poniedziałku", "Koncert finałowy lata na żywo", "Lista przebojów: nowy numer jeden" }, titles);
        }

        [Fact]
        public void UpdateCheckSeesANewerVersion()
        {
            update_helper update = new update_helper();

            // The served update file gives 1.1.0, which differs from the program's own appVersion.
            update.get_update_details();

            Assert.Equal("1.1.0", update.appVersionUp);
            Assert.NotEqual(Settings.Default.appVersion, update.appVersionUp);

            // A temp file giving 1.0.0 shows that each call reads the source again instead of
            // keeping the first result.
            ProgramDriver.ReadFromFile("updateURL", "<update><notes/><version>1.0.0</version></update>", update.get_update_details);
            Assert.Equal("1.0.0", update.appVersionUp);
        }

        [Fact]
        public void PlayerTitleWithNoStationKeepsTheStation()
        {
            main = ProgramDriver.StartMain();
            // mmBrowser is private, so it is fetched by reflection before its title-change handler
            // is raised.
            WebBrowser player = (WebBrowser)typeof(formMAIN).GetField("mmBrowser", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);

            // Mono's browser has no engine: its title stays blank, as a page's does while it loads.
            typeof(WebBrowser).GetMethod("OnDocumentTitleChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(player, new object[] { EventArgs.Empty });

            // With no station in the title, both the selection and the stored id 228 stay as they
            // were.
            Assert.Equal("RADIO BRIVARO FM", main.Stations().SelectedItem);
            Assert.Equal("228", ProgramDriver.Stored(Settings.Default.regArr[4]));
        }

        [Fact]
        public void SettingsAreSavedReadBackAndSetTheRunEntry()
        {
            // The same Run path that registry_helper.set_startup writes to.
            const string run = "Software\\Microsoft\\Windows\\CurrentVersion\\Run";
            using (formSETTINGS settings = new formSETTINGS())
            {
                // The form is shown before its boxes change, and OK is expected to store the boxes
                // as lowercase "true"/"false" text and add the Run value.
                settings.Show();
                ((CheckBox)settings.Controls["chckAutoStart"]).Checked = true;
                ((CheckBox)settings.Controls["chckBalloonTip"]).Checked = false;
                ((Button)settings.Controls["btn_OK"]).PerformClick();
            }

            // regArr[0] backs the auto-start box and regArr[2] the balloon-tip box.
            Assert.Equal("true", ProgramDriver.Stored(Settings.Default.regArr[0]));
            Assert.Equal("false", ProgramDriver.Stored(Settings.Default.regArr[2]));
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
            {
                Assert.NotNull(key.GetValue(Settings.Default.appName));
            }

            // A fresh form must show the stored choices. Clearing auto-start and pressing OK
            // should remove the Run value; set_startup passes false to DeleteValue, so a missing
            // value does not throw.
            using (formSETTINGS settings = new formSETTINGS())
            {
                settings.Show();
                CheckBox autoStart = (CheckBox)settings.Controls["chckAutoStart"];
                Assert.True(autoStart.Checked);
                Assert.False(((CheckBox)settings.Controls["chckBalloonTip"]).Checked);
                autoStart.Checked = false;
                ((Button)settings.Controls["btn_OK"]).PerformClick();
            }

            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(run))
            {
                Assert.Null(key.GetValue(Settings.Default.appName));
            }

            using (formSETTINGS settings = new formSETTINGS())
            {
                settings.Show();
                // Cancel is expected to hide the form without saving, so showing it again brings
                // back the stored, unticked value.
                CheckBox minimized = (CheckBox)settings.Controls["chckMinimized"];
                minimized.Checked = true;
                ((Button)settings.Controls["btn_Cnl"]).PerformClick();
                Assert.False(settings.Visible);
                settings.Show();
                Assert.False(minimized.Checked); // the cancelled change is dropped
                // A close asked for by the application exit is not cancelled, so the form can
                // still be torn down.
                Assert.False(ClosingIsCancelled(settings, CloseReason.ApplicationExitCall));
            }
        }

        /// <summary>
        /// OnFormClosing is protected, so it is invoked by reflection with Cancel starting false;
        /// the result is whether any FormClosing handler set it to true.
        /// </summary>
        private static bool ClosingIsCancelled(Form form, CloseReason reason)
        {
            FormClosingEventArgs closing = new FormClosingEventArgs(reason, false);
            typeof(Form).GetMethod("OnFormClosing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { closing });
            return closing.Cancel;
        }

        [Fact]
        public void AboutWindowOpensAndClosingOnlyHidesIt()
        {
            main = ProgramDriver.StartMain();

            // The About item is expected to open the static formMAIN.about as a plain window
            // rather than a splash. Close only hides it, and a shutdown close is not held back.
            main.Item<ToolStripMenuItem>("menuABOUT").PerformClick();

            formABOUT about = formMAIN.about;
            Assert.False(about.isSplash);
            Assert.True(about.Visible);
            about.Close();
            Assert.False(about.Visible);
            Assert.False(about.IsDisposed);
            Assert.False(ClosingIsCancelled(about, CloseReason.WindowsShutDown));
            // The test disposes the window and clears the field itself: otherwise the next
            // StartMain would wait the full 20 seconds and fail its null check.
            about.Dispose();
            formMAIN.about = null;
        }

        [Fact]
        public void TrayIconLeftClickHidesAndShowsTheWindow()
        {
            main = ProgramDriver.StartMain();
            // trayIcon is private and OnMouseDown is protected, so both are reached by reflection.
            // Raising MouseDown twice with the left button checks that it toggles the window:
            // hidden first, shown again second.
            NotifyIcon tray = (NotifyIcon)typeof(formMAIN).GetField("trayIcon", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main);
            MethodInfo mouseDown = typeof(NotifyIcon).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance);
            MouseEventArgs leftClick = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);

            mouseDown.Invoke(tray, new object[] { leftClick });
            Assert.False(main.Visible);

            mouseDown.Invoke(tray, new object[] { leftClick });
            Assert.True(main.Visible);
        }

        [Fact]
        public void ClosingTheWindowOnlyHidesIt()
        {
            main = ProgramDriver.StartMain();

            // Close is expected to become a hide, so the form is neither gone nor disposed;
            // Dispose in this class still releases it.
            main.Close();

            Assert.False(main.Visible);
            Assert.False(main.IsDisposed);
        }
    }
}

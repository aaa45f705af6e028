/*
 * Checks the settings page against the licence manager's state file: how remote access, the allow
 * and deny entries and the server list load into the controls, and what Apply and the delayed
 * autosave write back. It also checks how the report button saves a full or a minimal report, and
 * what a double-click on the about label writes to the debug log. LoadSettings writes a fresh
 * state file and loads a SettingControl on its own. The other tests open the whole window and
 * select tab 5, and Config reads the saved values back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;

namespace SuperMap.License.Tests
{
    public class SettingPageTests
    {
        /// <summary>
        /// Returns the text of each element with this name under config in file order, so the order
        /// of entries can be asserted.
        /// </summary>
        private static string[] Config(string state, string name)
        {
            return XDocument.Load(state).Root.Element("config").Elements(name).Select(e => e.Value).ToArray();
        }

        /// <summary>
        /// The state file always has accesstoremote 0, and only the caller's config varies; a
        /// status label is set before loading.
        /// </summary>
        private static SettingControl LoadSettings(string config)
        {
            string dir = Ui.NewWorkDir(null);
            File.WriteAllText(Path.Combine(dir, "state.xml"), "<admin_response><config><accesstoremote>0</accesstoremote>" + config + "</config></admin_response>");
            SettingControl control = new SettingControl();
            control.SetToolStripLabel(new ToolStripStatusLabel());
            control.LoadCurrentServers();
            return control;
        }

        [Fact]
        public void RestrictionEntriesFillTheListsAndTheCheckbox()
        {
            Ui.Run(() =>
            {
                // With access from remote off, neither checkbox is ticked.
                SettingControl control = LoadSettings("<accessfromremote>0</accessfromremote>");
                Assert.False(Ui.Find<CheckBox>(control, "checkBoxRemote").Checked);
                Assert.False(Ui.Find<CheckBox>(control, "mc_checkBoxAllowConnect").Checked);

                // An allow=all entry ticks the allow-all box and is not listed. Allow and deny
                // names go to the white and black lists, each followed by a newline.
                control = LoadSettings("<accessfromremote>1</accessfromremote><access_restriction>allow=a</access_restriction>"
                    + "<access_restriction>deny=b</access_restriction><access_restriction>allow=all</access_restriction>");
                Assert.True(Ui.Find<CheckBox>(control, "mc_checkBoxAllowConnect").Checked);
                Assert.Equal("a\n", Ui.Find<TextBox>(control, "textBoxWhiteList").Text);
                Assert.Equal("b\n", Ui.Find<TextBox>(control, "textBoxBlackList").Text);

                // A deny=all entry ahead of allow=all leaves the box cleared, and deny=all is not
                // put in the black list.
                control = LoadSettings("<accessfromremote>1</accessfromremote><access_restriction>allow=a</access_restriction>"
                    + "<access_restriction>deny=all</access_restriction><access_restriction>allow=all</access_restriction>");
                Assert.False(Ui.Find<CheckBox>(control, "mc_checkBoxAllowConnect").Checked);
                Assert.Equal("a\n", Ui.Find<TextBox>(control, "textBoxWhiteList").Text);
                Assert.Equal("", Ui.Find<TextBox>(control, "textBoxBlackList").Text);

                // What saving writes with the checkbox cleared reloads with it cleared.
                control = LoadSettings("<accessfromremote>1</accessfromremote><access_restriction>allow=a</access_restriction>"
                    + "<access_restriction>deny=all</access_restriction>");
                Assert.False(Ui.Find<CheckBox>(control, "mc_checkBoxAllowConnect").Checked);
                Assert.Equal("a\n", Ui.Find<TextBox>(control, "textBoxWhiteList").Text);
                // With access from remote off, the box stays cleared but the deny entry is still
                // listed.
                control = LoadSettings("<accessfromremote>0</accessfromremote><access_restriction>deny=b</access_restriction>");
                Assert.False(Ui.Find<CheckBox>(control, "mc_checkBoxAllowConnect").Checked);
                Assert.Equal("b\n", Ui.Find<TextBox>(control, "textBoxBlackList").Text);
            });
        }

        /// <summary>
        /// Allow-all with empty lists writes access on and no entries. Cleared, with both lists
        /// filled, it writes the names, then deny=all. Cleared, with only a black list, it writes
        /// access off and no deny=all.
        /// </summary>
        [Theory]
        [InlineData(true, "", "", "1", new string[0])]
        [InlineData(false, "a", "b", "1", new[] { "allow=a", "deny=b", "deny=all" })]
        [InlineData(false, "", "b", "0", new[] { "deny=b" })]
        public void SavingAddsTheCatchAllEntry(bool allowAll, string white, string black, string fromRemote, string[] restrictions)
        {
            Ui.Run(() =>
            {
                SettingControl control = LoadSettings("<accessfromremote>1</accessfromremote>");
                Ui.Find<CheckBox>(control, "mc_checkBoxAllowConnect").Checked = allowAll;
                Ui.Find<TextBox>(control, "textBoxWhiteList").Text = white;
                Ui.Find<TextBox>(control, "textBoxBlackList").Text = black;
                // Apply is private, so it is called by reflection.
                typeof(SettingControl).GetMethod("Apply", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, null);
            });
            // The state file's path is read from this variable after the window work is done.
            string state = Environment.GetEnvironmentVariable("LICENSE_MANAGER_STATE");
            Assert.Equal(new[] { fromRemote }, Config(state, "accessfromremote"));
            Assert.Equal(restrictions, Config(state, "access_restriction"));
        }

        [Fact]
        public void LoadsRemoteAccessAndSavesEditsAfterAPause()
        {
            string dir = Ui.NewWorkDir();
            string state = Path.Combine(dir, "state.xml");
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                Ui.Find<TabControl>(form, "tabControlMain").SelectedIndex = 5;
                Ui.Pump(100);
                TextBox servers = Ui.Find<TextBox>(form, "textBoxServer");
                // The server list, remote access and entries come from the default work
                // directory's state file.
                Assert.Equal("server01.example\nserver02.example\n", servers.Text);
                Assert.True(Ui.Find<CheckBox>(form, "checkBoxRemote").Checked);
                Assert.True(Ui.Find<CheckBox>(form, "mc_checkBoxAllowConnect").Checked);
                Assert.Equal("badhost\n", Ui.Find<TextBox>(form, "textBoxBlackList").Text);
                Assert.Equal("", Ui.Find<TextBox>(form, "textBoxWhiteList").Text);

                DateTime edited = DateTime.Now;
                servers.Text = "server03.example";
                // An edit is not saved at once but after a pause, so the wait allows up to 12
                // seconds and the elapsed time must fall between 4.5 and 11.
                Assert.True(Ui.WaitFor(() => File.ReadAllText(state).Contains("server03"), 12000));
                Assert.InRange((DateTime.Now - edited).TotalSeconds, 4.5, 11);
                Assert.Equal(new[] { "server03.example" }, Config(state, "serveraddr"));
                // The ticked allow-all box is saved as a trailing allow=all after the deny entry.
                Assert.Equal(new[] { "deny=badhost", "allow=all" }, Config(state, "access_restriction"));
                form.Close();
            });
        }

        [Fact]
        public void ReportButtonSavesTheReportWithProductsOrTheMinimalOne()
        {
            string dir = Ui.NewWorkDir();
            string full = Path.Combine(dir, "full.xml");
            string minimal = Path.Combine(dir, "minimal.xml");
            // The product ID list is static, so it is cleared to keep other tests' IDs out of the
            // report.
            FeatureInfoControl.g_productIDList.Clear();
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                Ui.Find<TabControl>(form, "tabControlMain").SelectedIndex = 5;
                Button report = Ui.Find<Button>(form, "buttonReport");
                // The dialog callback returns the path to save to; the report lists the product
                // IDs and the manager's server name.
                Assert.Equal(new[] { "The file is saved." }, Ui.WithDialogs(report.PerformClick, text => full));
                XDocument saved = XDocument.Load(full);
                Assert.Equal("1001,1002,1003,1004,1005", saved.Root.Element("products").Value);
                Assert.Equal("licencehost", saved.Root.Element("license_manager").Element("servername").Value);

                // The licence manager goes away after the connection check: the minimal report.
                Ui.WithDialogs(report.PerformClick, text =>
                {
                    File.Delete(Path.Combine(dir, "state.xml"));
                    return minimal;
                });
                XElement root = XDocument.Load(minimal).Root;
                // The minimal report names this computer and has no products element.
                Assert.Equal(System.Net.Dns.GetHostName(), root.Element("license_manager").Element("servername").Value);
                Assert.Null(root.Element("products"));
                // With no state file the check fails first, so only this message is shown and no
                // file is asked for.
                Assert.Equal(new[] { "Cannot connect to the licence manager." }, Ui.WithDialogs(report.PerformClick, text => null));
                form.Close();
            });
        }

        [Fact]
        public void AboutDoubleClickWritesTheDebugLog()
        {
            string dir = Ui.NewWorkDir();
            // The licence file goes in the directory that GetLic7CDirectory returns, and the debug
            // log names that path.
            Directory.CreateDirectory(AdminAPIWrap.GetLic7CDirectory());
            File.Copy(Ui.Data("user.lic9d"), Path.Combine(AdminAPIWrap.GetLic7CDirectory(), "user.lic9d"));
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "debug.log");
            File.Delete(log);
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                Label about = Ui.Find<Label>(form, "label14");
                // OnDoubleClick is protected, so it is called by reflection on label14.
                typeof(Control).GetMethod("OnDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(about, new object[] { EventArgs.Empty });
                form.Close();
            });
            string[] lines = File.ReadAllLines(log);
            Assert.Equal("lic9d:" + Path.Combine(AdminAPIWrap.GetLic7CDirectory(), "user.lic9d"), lines[1]);
            Assert.Equal("Connect featureID: 10001 result is LicenceRefused", lines[2]);
            // The whole log is expected to be 66 lines long.
            Assert.Equal(1 + 1 + 64, lines.Length);
        }
    }
}

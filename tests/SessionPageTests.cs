/*
 * Checks how each session in the licence manager's state file becomes a row on the session page,
 * and that a row's end-session link removes that session from the file. The first test writes its
 * own state.xml and fills a SessionInfoControl without the main window. The second uses the
 * default work directory and the full window, switching tabs to reload the list.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace SuperMap.License.Tests
{
    public class SessionPageTests
    {
        [Fact]
        public void SessionFields()
        {
            string dir = Ui.NewWorkDir(null);
            int pid = System.Diagnostics.Process.GetCurrentProcess().Id;
            // The first session uses this process's ID and a valid login time. The second has the
            // feature ID of a known product, and a process ID and login time that do not parse.
            File.WriteAllText(Path.Combine(dir, "state.xml"), "<admin_response>"
                + "<session><sessionaccid>123456</sessionaccid><featureid>55555</featureid><featurename>Named</featurename><client>Local</client>"
                + "<machine>m1</machine><user>u1</user><processid>" + pid + "</processid><logintime>Tue, 2026-12-01 10:00:00</logintime></session>"
                + "<session><sessionaccid>7</sessionaccid><featureid>10001</featureid><featurename>x</featurename><client>client.example</client>"
                + "<machine>m2</machine><user>u2</user><processid>none</processid><logintime>none</logintime></session></admin_response>");
            Ui.Run(() =>
            {
                SessionInfoControl control = new SessionInfoControl();
                // A status label is given to the control before it fills its list.
                control.SetDispalyLabel(new ToolStripStatusLabel());
                control.FillSessionList();
                ObjectListView list = Ui.Find<ObjectListView>(control, "listViewSessions");
                string[][] rows = list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray();
                System.DateTime login = new System.DateTime(2026, 12, 1, 10, 0, 0);
                // The ID 123456 is cut to its last four characters, and machine and user are
                // joined with @. The process ID is followed by this process's name, and the login
                // date and time are shown on two lines in the current culture's long formats.
                Assert.Equal(new[] { "3456", "Named", "Local", "m1@u1", "PID:" + pid + "\r\n" + System.Diagnostics.Process.GetCurrentProcess().ProcessName,
                    login.ToLongDateString() + System.Environment.NewLine + login.ToLongTimeString(), "End session" }, rows[0]);
                // The short ID 7 is shown whole, and feature 10001 is named by product, not by its
                // featurename. The unparsable process ID and time leave empty cells.
                Assert.Equal(new[] { "7", "iObjectsCoreDevelop", "client.example", "m2@u2", "", "", "End session" }, rows[1]);
            });
        }

        [Fact]
        public void EndSessionLinkDeletesThatSession()
        {
            string dir = Ui.NewWorkDir();
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                TabControl tabs = Ui.Find<TabControl>(form, "tabControlMain");
                tabs.SelectedIndex = 1;
                // The page loads when it is selected; pumping messages lets the list fill.
                Ui.Pump(200);
                ObjectListView list = Ui.Find<ObjectListView>(form, "listViewSessions");
                // The first session's ID is shown by its last four characters; the link ends it by
                // its whole ID.
                Assert.Equal(new[] { "0012", "34" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                ListViewItem first = list.Items[0];
                Assert.Equal("End session", first.SubItems[6].Text);
                Ui.ClickCell(list, first, 6);
                // Leaving the tab and coming back reloads the list from the state file.
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 1;
                Ui.Pump(200);
                Assert.Equal(new[] { "34" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.DoesNotContain("<sessionaccid>100012<", File.ReadAllText(Path.Combine(dir, "state.xml")));
                form.Close();
            });
        }
    }
}

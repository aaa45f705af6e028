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
        public void EndSessionLinkDeletesThatSession()
        {
            string dir = Ui.NewWorkDir();
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                TabControl tabs = Ui.Find<TabControl>(form, "tabControlMain");
                tabs.SelectedIndex = 1;
                Ui.Pump(200);
                ObjectListView list = Ui.Find<ObjectListView>(form, "listViewSessions");
                Assert.Equal(new[] { "12", "34" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                ListViewItem first = list.Items[0];
                Assert.Equal("End session", first.SubItems[6].Text);
                Ui.ClickCell(list, first, 6);
                tabs.SelectedIndex = 0;
                tabs.SelectedIndex = 1;
                Ui.Pump(200);
                Assert.Equal(new[] { "34" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.DoesNotContain("<sessionaccid>12<", File.ReadAllText(Path.Combine(dir, "state.xml")));
                form.Close();
            });
        }
    }
}

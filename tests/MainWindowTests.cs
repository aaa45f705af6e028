/*
 * Opens the main window on a prepared work directory and checks its tab pages, and the messages
 * shown when the licence manager is missing. Each test runs its form inside Ui.Run and closes it
 * at the end.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SuperMap.License.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void OpensWithSixPages()
        {
            Ui.NewWorkDir();
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                Assert.Equal(6, Ui.Find<TabControl>(form, "tabControlMain").TabPages.Count);
                Assert.StartsWith("Current version: ", Ui.Find<Label>(form, "labelVersion").Text);
                form.Close();
            });
        }

        [Fact]
        public void WithoutTheLicenceManagerThePagesSayWhy()
        {
            // Passing null leads to the "not found" status asserted below, unlike the default call
            // in the test above.
            Ui.NewWorkDir(null);
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                Assert.Equal("Cannot read from the licence manager: License manager is not found", form.Controls.OfType<StatusStrip>().Single().Items[0].Text);
                Assert.Equal("No licence found", Ui.Find<ListView>(form, "listViewFeatureInfos").Items[0].Text);
                // Tabs 3 and 4 hold the detach and cancel-detach pages, and each shows its own
                // no-licence panel.
                Ui.Find<TabControl>(form, "tabControlMain").SelectedIndex = 3;
                Assert.True(Ui.Find<Panel>(Ui.Find<Control>(form, "detachControl"), "panelMsgNoLic").Visible);
                Ui.Find<TabControl>(form, "tabControlMain").SelectedIndex = 4;
                Assert.True(Ui.Find<Panel>(Ui.Find<Control>(form, "cancelDetachControl"), "panelMsgNoLic").Visible);
                form.Close();
            });
        }
    }
}

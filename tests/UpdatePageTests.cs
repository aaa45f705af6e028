/*
 * Works on the third tab of the main window as a single ordered scenario, because each step
 * depends on the file chosen last. Clicking update before choosing anything shows one message. A
 * hardware-key file fills the ID, type and feature list, then fails to update. A user licence
 * updates and is copied under the working folder. A licence for another host is refused when
 * chosen.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace SuperMap.License.Tests
{
    public class UpdatePageTests
    {
        [Fact]
        public void ChosenFilesArePreviewedAndUpdated()
        {
            string dir = Ui.NewWorkDir();
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                Ui.Find<TabControl>(form, "tabControlMain").SelectedIndex = 2;
                Button choose = Ui.Find<Button>(form, "button3");
                Button update = Ui.Find<Button>(form, "button6");
                ObjectListView features = Ui.Find<ObjectListView>(form, "objectListViewV2CFeatureList");

                // answer returns null for every text, so message boxes close with OK and any file
                // dialog is cancelled.
                Assert.Equal(new[] { "Choose a licence file" }, Ui.WithDialogs(update.PerformClick, text => null));

                // Choosing a readable file must show no message box. The file dialog receives the
                // data file's path.
                Assert.Empty(Ui.WithDialogs(choose.PerformClick, text => Ui.Data("key.v2c")));
                Assert.Equal("333333", Ui.Find<TextBox>(form, "textBoxV2CHaspID").Text);
                Assert.Equal("Hardware key", Ui.Find<TextBox>(form, "textBoxV2CHaspType").Text);
                Assert.Equal(new[] { "iDesktopAdvance|Permanent|5", "Named feature|30 days|Unlimited" },
                    features.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))));
                Assert.Equal(new[] { "Update failed: 1" }, Ui.WithDialogs(update.PerformClick, text => null));

                Assert.Empty(Ui.WithDialogs(choose.PerformClick, text => Ui.Data("user.lic9d")));
                Assert.Equal("USER-LICENCE-0001", Ui.Find<TextBox>(form, "textBoxV2CHaspID").Text);
                Assert.Equal("2", Ui.Find<TextBox>(form, "textBoxV2CFeatureCount").Text);
                Assert.Equal(new[] { "Update succeeded." }, Ui.WithDialogs(update.PerformClick, text => null));
                // The file lands in the directory AdminAPIWrap reports, inside the working folder
                // that NewWorkDir made.
                Assert.True(File.Exists(Path.Combine(dir, AdminAPIWrap.GetLic7CDirectory(), "user.lic9d")));

                Assert.Equal(new[] { "This licence file is not for this computer." },
                    Ui.WithDialogs(choose.PerformClick, text => text.Contains("not for") ? null : Ui.Data("otherhost.lic9d")));
                form.Close();
            });
        }
    }
}

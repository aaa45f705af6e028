/*
 * Checks the licence page's list and its group tasks. The list must hold a group row for the user
 * licence files found in the licence directory, plus feature rows for local and remote keys
 * showing their type, dates, seats and use. The summary counts are checked too. Group tasks must
 * move user licence files into Backup and save a key's update request, and the master-key button
 * must save the local key's request.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Xunit;

namespace SuperMap.License.Tests
{
    public class LicencePageTests
    {
        private static readonly string UserLicences = Properties.Resources.SuperMapUserLicense;

        /// <summary>
        /// Creates the directory that AdminAPIWrap.GetLic7CDirectory names and copies user.lic9d
        /// into it. That gives the page a user licence file to show.
        /// </summary>
        private static string LicenceDir(string workDir)
        {
            string dir = Path.GetFullPath(AdminAPIWrap.GetLic7CDirectory());
            Directory.CreateDirectory(dir);
            File.Copy(Ui.Data("user.lic9d"), Path.Combine(dir, "user.lic9d"));
            return dir;
        }

        /// <summary>
        /// Finds a group header row by its first cell. First throws when no row has that name.
        /// </summary>
        private static ListViewItem Group(ObjectListView list, string name)
        {
            return list.Items.Cast<ListViewItem>().First(i => i.Text == name);
        }

        [Fact]
        public void ListsKeysFeaturesAndUserLicences()
        {
            LicenceDir(Ui.NewWorkDir());
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                ObjectListView list = Ui.Find<ObjectListView>(form, "listViewFeatureInfos");
                // Joins each row's cells with "|" so that a whole row can be compared as one
                // string.
                string[] rows = list.Items.Cast<ListViewItem>().Select(i => string.Join("|", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text))).ToArray();
                // The user licence group comes first, and its task text sits in the third cell.
                Assert.Equal(UserLicences + "|Licence files on this computer|Move the licence files to Backup", rows[0]);
                Assert.Equal("iObjectsCoreDevelop|Formal|Start: 2020-01-01\r\nEnd: 2021-01-01|Time error|", rows[1]);
                Assert.Contains("Hardware product|Hardware key (Max)  Key: 333333  Location: Local|Make update request", rows);
                Assert.Contains("Network product|Hardware key (Net)  Key: 444444  Location: Remote: server01 (server01.example)|", rows);
                Assert.Contains("iServerStandard|Formal|Permanent|Seats: Unlimited\r\nIn use: 2|1", rows);
                Assert.Contains("Feature 99999|Formal|Permanent|Seats: 5\r\nIn use: 1|0", rows);
                Assert.StartsWith("Local keys: 4        Formal features: 10\n", Ui.Find<RichTextBox>(form, "richTextBoxSummary").Text);
                Assert.True(Ui.Find<Button>(form, "buttonMasterKey").Visible);
                form.Close();
            });
        }

        [Fact]
        public void GroupTasksMoveUserLicencesAndSaveAKeysUpdateRequest()
        {
            string workDir = Ui.NewWorkDir();
            string licenceDir = LicenceDir(workDir);
            string saved = Path.Combine(workDir, "333333.c2v");
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                ObjectListView list = Ui.Find<ObjectListView>(form, "listViewFeatureInfos");
                // Cell 2 of a group header holds the task text. After the click, the licence
                // directory keeps only its Backup subfolder.
                Ui.ClickCell(list, Group(list, UserLicences), 2);
                Assert.Empty(Directory.GetFiles(licenceDir));
                Assert.EndsWith("user.lic9d", Directory.GetFiles(Path.Combine(licenceDir, "Backup")).Single());
                TabControl tabs = Ui.Find<TabControl>(form, "tabControlMain");
                // The test expects the list to be rebuilt when the page is shown again, now
                // without the user licence group.
                tabs.SelectedIndex = 1;
                tabs.SelectedIndex = 0;
                Assert.DoesNotContain(list.Items.Cast<ListViewItem>(), i => i.Text == UserLicences);

                // The responder answers Yes to the request question and gives the path to every
                // other dialog. Only the question and the saved notice come back as texts.
                var texts = Ui.WithDialogs(() => Ui.ClickCell(list, Group(list, "Hardware product"), 2),
                    text => text.StartsWith("Make an update request") ? (object)DialogResult.Yes : saved);
                Assert.Equal(new[] { "Make an update request for key 333333?", "The file is saved." }, texts);
                Assert.Contains("<hasp id=\"333333\"", File.ReadAllText(saved));
                form.Close();
            });
        }

        [Fact]
        public void MasterKeyButtonSavesTheLocalKeysUpdateRequest()
        {
            string saved = Path.Combine(Ui.NewWorkDir(), "master.c2v");
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                // Every dialog gets the path, and no question is expected: the button saves key
                // 333333's request at once.
                var texts = Ui.WithDialogs(() => Ui.Find<Button>(form, "buttonMasterKey").PerformClick(), text => saved);
                Assert.Equal(new[] { "The file is saved." }, texts);
                Assert.Contains("<hasp id=\"333333\"", File.ReadAllText(saved));
                form.Close();
            });
        }
    }
}

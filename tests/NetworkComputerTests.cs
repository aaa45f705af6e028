using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SuperMap.License.Tests
{
    /// <summary>
    /// The lmid ID files are read once per process, so the two pages that list network computers
    /// are tried in one test: the recent computers window first, then the detach targets.
    /// </summary>
    public class NetworkComputerTests
    {
        [Fact]
        public void RecentComputersAndDetachTargetsComeFromTheIdFiles()
        {
            string dir = Ui.NewWorkDir();
            string lmid = Path.Combine(dir, "Aladdin Shared", "HASP", "lmid");
            Directory.CreateDirectory(lmid);
            foreach (string idFile in Directory.GetFiles(Ui.Data("lmid")))
            {
                File.Copy(idFile, Path.Combine(lmid, Path.GetFileName(idFile)));
            }
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                TabControl tabs = Ui.Find<TabControl>(form, "tabControlMain");
                tabs.SelectedIndex = 5;
                Ui.Click(Ui.Find<LinkLabel>(form, "linkLabelRecentPC"));
                RecentConnectForm recent = Application.OpenForms.OfType<RecentConnectForm>().Single();
                Assert.True(Ui.WaitFor(() => recent.Controls[0].Controls.Count == 2));
                RecentComputerPanel local = recent.Controls[0].Controls.OfType<RecentComputerPanel>().Single(p => p.HostName == "localhost");
                TextBox white = Ui.Find<TextBox>(form, "textBoxWhiteList");
                TextBox black = Ui.Find<TextBox>(form, "textBoxBlackList");
                Ui.Find<Button>(local, "buttonAllow").PerformClick();
                Assert.Equal("localhost\n", white.Text);
                Ui.Find<Button>(local, "buttonDeny").PerformClick();
                Assert.Equal("", white.Text);
                Assert.Equal("badhost\nlocalhost\n", black.Text);
                Ui.Find<Button>(local, "buttonClear").PerformClick();
                Assert.Equal("badhost\n", black.Text);
                recent.Close();

                tabs.SelectedIndex = 3;
                Ui.Click(Ui.Find<LinkLabel>(form, "linkLabelChange"));
                ComboBox computers = Ui.Find<ComboBox>(form, "mc_comboBoxNetComputers");
                Assert.True(Ui.WaitFor(() => computers.Items.Count == 2));
                Assert.Contains("localhost - IP: 127.0.0.1", computers.Items.Cast<string>());
                Assert.Contains("lmhost.invalid - IP unknown", computers.Items.Cast<string>());
                form.Close();
            });
        }
    }
}

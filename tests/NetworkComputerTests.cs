using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SuperMap.License.Tests
{
    /// <summary>
    /// The lmid ID files are read once per process, so the two pages that list network computers
    /// are tried in one test: the detach targets first, then the recent computers window.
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
                tabs.SelectedIndex = 3;
                Ui.Click(Ui.Find<LinkLabel>(form, "linkLabelChange"));
                ComboBox computers = Ui.Find<ComboBox>(form, "mc_comboBoxNetComputers");
                Assert.True(Ui.WaitFor(() => computers.Items.Count == 2));
                Assert.Contains("localhost - IP: 127.0.0.1", computers.Items.Cast<string>());
                Assert.Contains("lmhost.invalid - IP unknown", computers.Items.Cast<string>());

                // A busy pool thread keeps the load counted as unfinished when the window opens:
                // the computers loaded before it are listed all the same.
                using (ManualResetEventSlim started = new ManualResetEventSlim(), busy = new ManualResetEventSlim())
                {
                    ThreadPool.QueueUserWorkItem(state => { started.Set(); busy.Wait(); });
                    started.Wait();
                    tabs.SelectedIndex = 5;
                    Ui.Click(Ui.Find<LinkLabel>(form, "linkLabelRecentPC"));
                    busy.Set();
                }
                RecentConnectForm recent = Application.OpenForms.OfType<RecentConnectForm>().Single();
                Assert.True(Ui.WaitFor(() => recent.Controls[0].Controls.Count == 2));
                RecentComputerPanel local = recent.Controls[0].Controls.OfType<RecentComputerPanel>().Single(p => p.HostName == "localhost");
                TextBox white = Ui.Find<TextBox>(form, "textBoxWhiteList");
                TextBox black = Ui.Find<TextBox>(form, "textBoxBlackList");
                // A listed name that ends with the computer's name, typed without a newline, is
                // neither taken for it, joined to it nor cut.
                white.Text = "mylocalhost";
                Ui.Find<Button>(local, "buttonAllow").PerformClick();
                Assert.Equal("mylocalhost\nlocalhost\n", white.Text);
                Ui.Find<Button>(local, "buttonDeny").PerformClick();
                Assert.Equal("mylocalhost\n", white.Text);
                Assert.Equal("badhost\nlocalhost\n", black.Text);
                Ui.Find<Button>(local, "buttonClear").PerformClick();
                Assert.Equal("badhost\n", black.Text);
                recent.Close();
                form.Close();
            });
        }
    }
}

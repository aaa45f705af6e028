/*
 * Writes the latest version, or no file at all, beside the test assemblies, then opens the main
 * window in a fresh working folder. Each check waits until the version link's text changes from
 * its starting value. An optional callback can act on the link before the window closes, and its
 * result replaces the link text. The version file is deleted both before and after each check.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SuperMap.License.Tests
{
    public class UpdateCheckTests
    {
        private static string Check(string latestVersion, Func<LinkLabel, string> then = null)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "latest-version.txt");
            // Deleting first means a null version leaves no file, which is the case the first
            // assertion covers.
            File.Delete(file);
            if (latestVersion != null)
            {
                File.WriteAllText(file, latestVersion);
            }
            Ui.NewWorkDir();
            string text = null;
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                LinkLabel link = Ui.Find<LinkLabel>(form, "linkLabelVersion");
                // The result of WaitFor is ignored: after 10 s the text is read as it stands, and
                // a wrong text then fails the assertion.
                Ui.WaitFor(() => link.Text != "从服务器获取更新信息");
                text = then == null ? link.Text : then(link);
                form.Close();
            });
            File.Delete(file);
            return text;
        }

        [Fact]
        public void VersionLinkTellsWhatTheUpdateToolFound()
        {
            Assert.Equal("无法连接到更新服务器", Check(null));
            // The program's own assembly version covers the equal case, and 99.0 covers a newer
            // one.
            Assert.Equal("当前是最新版本", Check(typeof(Program).Assembly.GetName().Version.ToString()));
            Assert.Equal("检查到新版本:99.0，点击升级", Check("99.0"));
        }

        [Fact]
        public void SecondClickOnANewVersionAsksToCloseTheProgram()
        {
            // Every message box is answered Cancel. Joining their texts with | makes the assertion
            // fail if more than the one expected box appears.
            string asked = Check("99.0", link => string.Join("|", Ui.WithDialogs(() => Ui.Click(link), text => DialogResult.Cancel)));
            Assert.Equal("更新需要关闭当前程序，是否继续？", asked);
        }
    }
}

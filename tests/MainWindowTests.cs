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
    }
}

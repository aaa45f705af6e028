using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SuperMap.License.Tests
{
    public class CancelDetachPageTests
    {
        [Fact]
        public void ListsBorrowedKeysAndAsksBeforeCancelling()
        {
            Ui.NewWorkDir();
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                // Index 4 is taken to be the cancel-detach tab, so this test depends on the order
                // of the tabs.
                Ui.Find<TabControl>(form, "tabControlMain").SelectedIndex = 4;
                Control page = Ui.Find<Control>(form, "cancelDetachControl");
                Assert.Equal(new object[] { "555555" }, Ui.Find<ComboBox>(page, "mc_comboBoxProducts").Items.Cast<object>());
                string info = Ui.Find<RichTextBox>(form, "richTextBoxDetachInfo").Text;
                Assert.StartsWith("Borrowed key: 555555\n", info);
                Assert.Contains("Borrowed modules:\niObjectsLayoutDevelop\niObjectsLayoutRuntime", info);
                var texts = Ui.WithDialogs(Ui.Find<Button>(form, "buttonCancelDetach").PerformClick,
                    text => text.StartsWith("Return") ? DialogResult.Yes : DialogResult.OK);
                Assert.Equal(2, texts.Count);
                Assert.StartsWith("Return the borrowed licences of key 555555?", texts[0]);
                Assert.Equal("Cancel detach failed: LicenceRefused", texts[1]);
                form.Close();
            });
        }
    }
}

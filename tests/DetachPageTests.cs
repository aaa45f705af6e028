/*
 * Drives the detach page against state.xml in the work directory. Opening the tab must save
 * enabledetach into the config. Products are listed with their seat counts, and Detach is enabled
 * only for a product with free seats. A detach to an id file fails with the runtime's refusal. The
 * status link opens a form describing the chosen product's detached session.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SuperMap.License.Tests
{
    public class DetachPageTests
    {
        [Fact]
        public void DetachesToAnIdFileAndShowsTheDetachStatus()
        {
            string dir = Ui.NewWorkDir();
            string idFile = Path.Combine(dir, "target.id");
            File.WriteAllText(idFile, "<location><license_manager><hostname>laptop03</hostname></license_manager></location>");
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                Ui.Find<TabControl>(form, "tabControlMain").SelectedIndex = 3;
                Ui.Pump(200);
                Assert.Contains("<enabledetach>1</enabledetach>", File.ReadAllText(Path.Combine(dir, "state.xml")));
                ComboBox products = Ui.Find<ComboBox>(form, "mc_comboBoxProducts");
                Button detach = Ui.Find<Button>(form, "buttonDetach");
                Assert.Equal(new[] { "Desktop product (seats: 5, detached: 1, free: 3)", "Network product (seats: 2, detached: 2, free: 0)" },
                    products.Items.Cast<string>());
                // The network product has 0 free seats, so Detach turns off; the desktop product
                // has 3 free, so Detach turns back on.
                products.SelectedIndex = 1;
                Assert.False(detach.Enabled);
                products.SelectedIndex = 0;
                Assert.True(detach.Enabled);

                Ui.Find<TextBox>(form, "mc_textBoxIDFile").Text = idFile;
                // The responder returns null for every dialog, and only one message is expected:
                // the Transfer refusal.
                Assert.Equal(new[] { "Detach failed: LicenceRefused" }, Ui.WithDialogs(detach.PerformClick, message => null));

                Ui.Click(Ui.Find<LinkLabel>(form, "linkLabelDetachStatus"));
                Form status = Application.OpenForms.OfType<DetachedInfoForm>().Single();
                string text = Ui.Find<TextBox>(status, "textBoxInfo").Text;
                Assert.StartsWith("Desktop product (seats: 5, detached: 1, free: 3)", text);
                Assert.Contains("Host: laptop01", text);
                // The two spaces before "days" are part of the expected text.
                Assert.Contains("Duration: 7  days\nDetached: ", text);
                Assert.DoesNotContain("laptop02", text);
                status.Close();
                form.Close();
            });
        }
    }
}

/*
 * Drives the online part of the activation page, and the parsing of licence info returned by the
 * site. OnActivePage opens the main window on tab 2 and finds the page and its single online
 * control. It can switch to online while the site answers, then hands the form, page and control
 * to the test and closes the form. Each SiteProxy is scoped with using, so the site answers only
 * inside that block; with null, the online link reports that the site cannot be reached.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Xunit;

namespace SuperMap.License.Tests
{
    public class OnlineActivationTests
    {
        /// <summary>
        /// Site reply: a first line of 3 and nothing after it.
        /// </summary>
        private const string Site = "3\n";

        private static void OnActivePage(bool goOnline, Action<FormMain, Control, Control> test)
        {
            Ui.NewWorkDir();
            Ui.Run(() =>
            {
                FormMain form = Ui.OpenMainWindow();
                Ui.Find<TabControl>(form, "tabControlMain").SelectedIndex = 2;
                Control page = Ui.Find<Control>(form, "activeAndUpdateControl");
                Control online = page.Controls.OfType<OnlineActiveUpdateControl>().Single();
                if (goOnline)
                {
                    // The site is needed only for the switch; tests that contact it again open
                    // their own proxy.
                    using (new SiteProxy(Site))
                    {
                        Ui.Click(Ui.Find<LinkLabel>(page, "linkLabelOnline"));
                    }
                }
                test(form, page, online);
                form.Close();
            });
        }

        [Fact]
        public void OnlineLinkNeedsTheSiteAndOfflineLinkLeadsBack()
        {
            OnActivePage(false, (form, page, online) =>
            {
                using (new SiteProxy(null))
                {
                    // With no site, the link shows exactly this one message and the online control
                    // stays hidden.
                    Assert.Equal(new[] { "The activation site cannot be reached." }, Ui.WithDialogs(() => Ui.Click(Ui.Find<LinkLabel>(page, "linkLabelOnline")), text => null));
                    Assert.False(online.Visible);
                }
                using (new SiteProxy(Site))
                {
                    Ui.Click(Ui.Find<LinkLabel>(page, "linkLabelOnline"));
                    Assert.True(online.Visible);
                    // While online is shown, button6 of the offline part is hidden; the offline
                    // link below reverses both.
                    Assert.False(Ui.Find<Button>(page, "button6").Visible);
                }
                Ui.Click(Ui.Find<LinkLabel>(online, "linkLabelOffline"));
                Assert.False(online.Visible);
                Assert.True(Ui.Find<Button>(page, "button6").Visible);
            });
        }

        [Fact]
        public void SerialBoxesKeepTheirLengthsAndSplitAPastedCode()
        {
            OnActivePage(true, (form, page, online) =>
            {
                TextBox[] boxes = Enumerable.Range(1, 5).Select(i => Ui.Find<TextBox>(online, "textBoxSerialCode" + i)).ToArray();
                foreach (TextBox box in boxes)
                {
                    // Each box cuts the 17 characters to its own length: 8, 4, 4, 4 and 12, the
                    // group lengths of a dashed GUID.
                    box.Text = "ABCDEFGHIJKLMNOPQ";
                }
                Assert.Equal(new[] { 8, 4, 4, 4, 12 }, boxes.Select(b => b.Text.Length));

                Clipboard.SetText("A1B2C3D4-E5F6-A7B8-C9D0-E1F2A3B4C5D6");
                KeyEventArgs paste = new KeyEventArgs(Keys.Control | Keys.V);
                // OnKeyDown is protected, so it is called by reflection to deliver Ctrl+V to the
                // first box without real keyboard input.
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(boxes[0], new object[] { paste });
                // The key press is suppressed so the box does not also paste the whole string into
                // itself.
                Assert.True(paste.SuppressKeyPress);
                // The pasted code is split at its dashes across the five boxes.
                Assert.Equal(new[] { "A1B2C3D4", "E5F6", "A7B8", "C9D0", "E1F2A3B4C5D6" }, boxes.Select(b => b.Text));
            });
        }

        [Fact]
        public void RefusedSerialBringsTheEntryFormBack()
        {
            OnActivePage(true, (form, page, online) =>
            {
                using (new SiteProxy(Site))
                {
                    for (int i = 1; i <= 5; i++)
                    {
                        Ui.Find<TextBox>(online, "textBoxSerialCode" + i).Text = "1234";
                    }
                    // The check runs in the background: the label changes at once, and WaitFor is
                    // needed before the entry panel comes back.
                    Ui.Find<Button>(online, "buttonUpdate").PerformClick();
                    Assert.Equal("连接到服务器，正在验证序列号。。。", Ui.Find<Label>(online, "labelInfo").Text);
                    Assert.True(Ui.WaitFor(() => Ui.Find<Panel>(online, "panelSerialCode").Visible));
                    Assert.False(Ui.Find<Label>(online, "labelInfo").Visible);
                    Assert.False(Ui.Find<Control>(online, "mc_authorizeInfoControl").Visible);
                    // The refused serial stays in the boxes for editing.
                    Assert.Equal("1234", Ui.Find<TextBox>(online, "textBoxSerialCode5").Text);
                }
            });
        }

        [Fact]
        public void ActivationSendsTheRequestAndShowsTheResult()
        {
            OnActivePage(true, (form, page, online) =>
            {
                // The OK handler is private, so it is invoked by reflection with a null sender.
                MethodInfo ok = online.GetType().GetMethod("mc_authorizeInfoControl_OKClicked", BindingFlags.Instance | BindingFlags.NonPublic);
                Label done = Ui.Find<Label>(online, "labelDone");
                using (new SiteProxy(Site))
                {
                    ok.Invoke(online, new object[] { null, EventArgs.Empty });
                    Assert.True(Ui.WaitFor(() => done.Text != ""));
                    // With this site reply, the result label shows the failure text with reason 1.
                    Assert.Equal("更新失败，错误原因：1", done.Text);
                    Assert.True(done.Visible);
                    Ui.Find<Button>(online, "buttonReturn").PerformClick();
                    // The return button takes the window back to tab 0.
                    Assert.Equal(0, Ui.Find<TabControl>(form, "tabControlMain").SelectedIndex);
                }
                using (new SiteProxy(null))
                {
                    ok.Invoke(online, new object[] { null, EventArgs.Empty });
                    // The label still holds the earlier text, so the wait is for it to change, not
                    // to be non-empty.
                    Assert.True(Ui.WaitFor(() => done.Text != "更新失败，错误原因：1"));
                    Assert.Equal("服务器返回错误，无法完成激活！", done.Text);
                }
            });
        }

        [Fact]
        public void LicenceInfoKeysMapToProperties()
        {
            // The number 5 becomes "5" and the string '7' under SoftWare_Num becomes MaxConnection
            // 7. The key written 'lockcustomname' leaves LockCustomName empty. A non-numeric
            // ApplyType, an array UnusedCount and the absent count all give 0.
            ActiveLicenseInfo info = ActiveLicenseInfo.FromJsonObject(JObject.Parse(
                "{ 'LockUsername': 'u', 'lockcustomname': 'ignored', 'LinkManPhone': 5, 'code': 'C', 'SoftWare_Num': '7', 'ApplyType': 'x', 'UsedCount': 2, 'UnusedCount': [1] }"));
            Assert.Equal("u", info.LockUserName);
            Assert.Equal("", info.LockCustomName);
            Assert.Equal("5", info.LinkManPhone);
            Assert.Equal("C", info.Code);
            Assert.Equal(7, info.MaxConnection);
            Assert.Equal(0, info.LockType);
            Assert.Equal(2, info.UsedCount);
            Assert.Equal(0, info.UnusedCount);
            Assert.Equal(0, info.CanActivateCount);
        }
    }
}

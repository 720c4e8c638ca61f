/*
 * Tests for the removal form from the SmartRemove executable, reached through an extern alias.
 * Each test starts from a store that holds the saved sample settings. The form is driven on its
 * own thread by setting fields and clicking menu items.
 */
extern alias SmartRemoveExe;

using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;
using Form1 = SmartRemoveExe::SmartSuite.Form1;

namespace SmartSuite.Tests
{
    public class SmartRemoveTests
    {
        public SmartRemoveTests()
        {
            Store.Clean();
            new SmartSuiteRegistryManager().setRegistry(Store.Sample());
        }

        private static List<string> Remove(string password)
        {
            List<string> shown = null;
            Ui.OnOwnThread(() =>
            {
                Form1 form = new Form1();
                form.Show();
                // Sets the password field directly before the remove item is clicked.
                Ui.Field<TextBox>(form, "textBox1").Text = password;
                // The Dialogs instance is created before the click and disposed after it. Its
                // Shown list gives the messages raised during the click, which are answered with
                // OK.
                Dialogs dialogs = new Dialogs(DialogResult.OK);
                Ui.Field<MenuItem>(form, "menuItem2").PerformClick();
                dialogs.Dispose();
                // The form must close itself after the click, whether or not the password was
                // accepted.
                Assert.True(form.IsDisposed);
                shown = dialogs.Shown;
            });
            return shown;
        }

        [Fact]
        public void RemoveWithTheRightPasswordDeletesTheStoredSettings()
        {
            Assert.StartsWith("SmartProtect Removed.", Remove("s3cret")[0]);
            // After a successful removal, the settings key must no longer exist.
            Assert.Null(Registry.LocalMachine.OpenSubKey("CONTROLPANEL\\Securitty"));
        }

        [Fact]
        public void RemoveWithAWrongPasswordKeepsThem()
        {
            Assert.Equal(new[] { "Wrong Password." }, Remove("wrong"));
            // After a wrong password, the saved "fullname" value is still there.
            Assert.Equal("Ann Owner", Store.Value("fullname"));
        }

        [Fact]
        public void CancelLeaves()
        {
            Ui.OnOwnThread(() =>
            {
                Form1 form = new Form1();
                form.Show();
                // The cancel item closes the form without asking for a password.
                Ui.Field<MenuItem>(form, "menuItem1").PerformClick();
                Assert.True(form.IsDisposed);
            });
        }
    }
}

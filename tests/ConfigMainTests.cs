/*
 * Drives the ConfigMain settings form through its private controls, as a user would, and checks
 * three things: what it shows, which tab it returns to when Save is refused, and what it leaves in
 * the registry store. Each test starts from the store Store.Clean empties, seeds it through
 * SmartSuiteRegistryManager where needed, and opens the form with Show. It then selects tabs,
 * fills fields and clicks buttons or menu items by reflection. A click that opens a modal box runs
 * under a Dialogs object, whose timer answers and records the box, and a click with no Dialogs
 * running must open none. SIM and contact input comes from the SMARTSUITE_IMSI and
 * SMARTSUITE_CONTACTS environment variables.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace SmartSuite.Tests
{
    public class ConfigMainTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts with an emptied store,
        /// unset SMARTSUITE variables and reset Constants flags.
        /// </summary>
        public ConfigMainTests()
        {
            Store.Clean();
        }

        // Created and loaded as SmartProtect.Main does it.
        private static ConfigMain Open()
        {
            ConfigMain form = new ConfigMain();
            // Show raises Load the first time, so the form's load-time work has run before a test
            // reads any field.
            form.Show();
            return form;
        }

        private static void Select(ConfigMain form, int tab)
        {
            // Tests also read SelectedIndex back to learn which tab a refused Save switched to.
            Ui.Field<TabControl>(form, "tabControl1").SelectedIndex = tab;
        }

        private static void Click(ConfigMain form, int tab, string button)
        {
            // The tab goes first so the button is on the visible page: PerformClick does nothing
            // for a control that cannot be selected, as one on a hidden page cannot.
            Select(form, tab);
            Ui.Field<Button>(form, button).PerformClick();
        }

        // As a click does: Mono raises CheckStateChanged for CheckState, not for Checked.
        private static void Check(ConfigMain form, string box)
        {
            Ui.Field<CheckBox>(form, box).CheckState = CheckState.Checked;
        }

        private static Dialogs Save(ConfigMain form, DialogResult answer)
        {
            // The responder must exist before the click, because the menu handler waits inside any
            // modal box it opens until the timer answers it; disposing afterwards keeps it from
            // answering boxes of later steps.
            Dialogs dialogs = new Dialogs(answer);
            Ui.Field<MenuItem>(form, "menuItem2").PerformClick();
            dialogs.Dispose();
            return dialogs;
        }

        private static DataTable Table(ConfigMain form, string name)
        {
            return Ui.Field<DataTable>(form, name);
        }

        [Fact]
        public void LoadShowsTheStoredConfiguration()
        {
            // The stored IMSI (515021234567890) and the inserted one (515029999999999) differ, so
            // the asserts can tell the registered SIM in simRegDTable from the insertedImsi label.
            new SmartSuiteRegistryManager().setRegistry(Store.Sample());
            Environment.SetEnvironmentVariable("SMARTSUITE_IMSI", "515029999999999");

            using (ConfigMain form = Open())
            {
                Assert.Equal("515021234567890", Table(form, "simRegDTable").Rows[0]["IMSI"]);
                Assert.Equal("Bob", Table(form, "secPartnerDTable").Rows[0]["Name"]);
                Assert.Equal("09171234567", Table(form, "secPartnerDTable").Rows[0]["Number"]);
                Assert.Equal("/home/ann/Documents", Table(form, "tblFolders").Rows[0]["Folders"]);
                Assert.Equal("Ann Owner", Ui.Field<TextBox>(form, "fullName").Text);
                Assert.Equal("515029999999999", Ui.Field<Label>(form, "insertedImsi").Text);
                Assert.False(Ui.Field<bool>(form, "isFirstTime"));
                Select(form, 1);
                Assert.True(Ui.Field<TextBox>(form, "oldPassword").Visible);
            }
        }

        [Fact]
        public void LoadOnAnEmptyStoreIsAFirstTimeSetup()
        {
            using (ConfigMain form = Open())
            {
                // Nothing was written since Store.Clean, so the form takes the first-time path: no
                // current-password box and no registered SIM.
                Assert.True(Ui.Field<bool>(form, "isFirstTime"));
                Select(form, 1);
                Assert.False(Ui.Field<TextBox>(form, "oldPassword").Visible);
                Assert.Equal(0, Table(form, "simRegDTable").Rows.Count);
            }
        }

        // Fills the tabs as a new user would: password, the inserted SIM, a partner contact, a folder, a name.
        private static ConfigMain FillFirstTime()
        {
            string contacts = Path.GetTempFileName();
            // The first line has an empty number, so the contact dialog drops it and lists Bob
            // alone; index 0 therefore picks Bob, stored as "Bob;09171234567".
            File.WriteAllLines(contacts, new[] { "No Mobile;", "Bob;09171234567" });
            Environment.SetEnvironmentVariable("SMARTSUITE_CONTACTS", contacts);
            // This becomes the inserted SIM, so the btnRegisterSim click below registers
            // 515021234567890.
            Environment.SetEnvironmentVariable("SMARTSUITE_IMSI", "515021234567890");
            ConfigMain form = Open();
            Select(form, 1);
            Ui.Field<TextBox>(form, "newPassword").Text = "s3cret";
            Ui.Field<TextBox>(form, "renewPassword").Text = "s3cret";
            Click(form, 2, "btnRegisterSim");
            using (new Dialogs(PickFirstContact))
            {
                Click(form, 3, "button3");
            }
            // The folder goes straight into the table, skipping the folder dialog that button5
            // would open.
            Table(form, "tblFolders").Rows.Add("/home/ann/Documents");
            // Checked rather than the Check helper: under Mono this raises no CheckStateChanged,
            // so no question is asked and no responder is needed.
            Ui.Field<CheckBox>(form, "enableSecurity").Checked = true;
            Ui.Field<TextBox>(form, "fullName").Text = "Ann Owner";
            Ui.Field<TextBox>(form, "addMessage").Text = "Call me";
            return form;
        }

        private static DialogResult PickFirstContact(Form dialog)
        {
            // The picker's ListBox is a direct child of its form, so the top-level controls are
            // enough; with nothing selected the picker would report Cancel.
            foreach (Control control in dialog.Controls)
            {
                if (control is ListBox)
                {
                    ((ListBox)control).SelectedIndex = 0;
                }
            }
            return DialogResult.OK;
        }

        // Answers Windows Forms' own file or folder dialog: types the path into a file name box, or picks the first
        // folder of a folder tree, then OK or Open.
        private static Func<Form, DialogResult> Choose(string path)
        {
            return dialog =>
            {
                foreach (Control control in dialog.Controls)
                {
                    ComboBox box = control as ComboBox;
                    // Only an editable DropDown combo box takes the path; a folder dialog has a
                    // tree instead, whose first node is chosen.
                    if (box != null && box.DropDownStyle == ComboBoxStyle.DropDown)
                    {
                        box.Text = path;
                    }
                    TreeView tree = control as TreeView;
                    if (tree != null)
                    {
                        tree.SelectedNode = tree.Nodes[0];
                    }
                }
                // Buttons are clicked in a second pass, after every box has been filled.
                foreach (Control control in dialog.Controls)
                {
                    if (control is Button && (control.Text == "OK" || control.Text == "Open"))
                    {
                        ((Button)control).PerformClick();
                    }
                }
                // None makes Dialogs.Tick leave DialogResult unset, so the dialog closes only
                // through the OK or Open click above.
                return DialogResult.None;
            };
        }

        [Fact]
        public void BrowsePicksAFileAndClearEmptiesIt()
        {
            // GetTempFileName creates the file, so the open dialog is given a path that exists.
            string script = Path.GetTempFileName();
            using (ConfigMain form = Open())
            using (new Dialogs(Choose(script)))
            {
                Click(form, 6, "button8");
                Assert.Equal(script, Ui.Field<TextBox>(form, "mortScript").Text);
                Click(form, 6, "button9");
                Assert.Equal("", Ui.Field<TextBox>(form, "mortScript").Text);
            }
        }

        [Fact]
        public void FoldersAreChosenOnce()
        {
            using (ConfigMain form = Open())
            {
                // In the folder dialog Choose("") picks the first node, so both button5 clicks
                // choose the same folder and the second is refused.
                Dialogs dialogs = new Dialogs(Choose(""));
                Click(form, 5, "button5");
                Click(form, 5, "button5");
                // button6 picks the log folder and builds the name as folder +
                // "\SmartProtectLog.html", with a backslash even where paths use slashes: /tmp
                // gives /tmp\SmartProtectLog.html.
                Click(form, 10, "button6");
                dialogs.Dispose();

                DataTable folders = Table(form, "tblFolders");
                Assert.Equal(1, folders.Rows.Count);
                Assert.NotEqual("", folders.Rows[0]["Folders"]);
                Assert.Contains("Folder already exist. Please choose another Folder", dialogs.Shown);
                Assert.Equal(folders.Rows[0]["Folders"] + "\\SmartProtectLog.html", Ui.Field<TextBox>(form, "emulateFileName").Text);
            }
        }

        [Fact]
        public void FirstSaveStoresWhatTheTabsHold()
        {
            using (ConfigMain form = FillFirstTime())
            {
                // These values are set straight into the controls; the text "15" comes back as the
                // number 15 in MinutesInterval.
                Ui.Field<ComboBox>(form, "intervalMessage").Text = "15";
                Ui.Field<CheckBox>(form, "runScript").Checked = true;
                Ui.Field<TextBox>(form, "mortScript").Text = "/opt/MortScript.exe";
                Ui.Field<TextBox>(form, "preRun").Text = "/opt/pre.mscr";
                Ui.Field<TextBox>(form, "emulateFileName").Text = "/tmp/logs\\SmartProtectLog.html";

                // Yes to the reboot question: the phone's kernel is asked to reset.
                Dialogs dialogs = Save(form, DialogResult.Yes);
                Assert.Contains("Settings saved.", dialogs.Shown);
                Assert.True(form.IsDisposed);
            }
            SmartRegistry read = new SmartSuiteRegistryManager().getRegistry();
            // The password is checked only through authenticate with EncPassword and PasswordKey,
            // while the plain value named password is left as an empty string.
            Assert.True(new SecurityManager().authenticate("s3cret", read.EncPassword, read.PasswordKey));
            Assert.Equal("", Store.Value("password"));
            Assert.Equal(new[] { "515021234567890" }, read.Imsi);
            // Contacts are stored as "Name;Number", the shape the contact file uses.
            Assert.Equal(new[] { "Bob;09171234567" }, read.ContactNum);
            Assert.Equal(new[] { "/home/ann/Documents" }, read.Folders);
            Assert.Equal("Ann Owner", read.FullName);
            Assert.Equal("Call me", read.AddMessages);
            Assert.Equal(15, read.MinutesInterval);
            Assert.True(read.SecurityEnabled && read.RunScript);
            Assert.Equal("/opt/MortScript.exe", read.MortScriptLocation);
            Assert.Equal("/opt/pre.mscr", read.PreScript);
            Assert.Equal("/tmp/logs\\SmartProtectLog.html", read.EmulationLogLocation);
        }

        [Fact]
        public void FirstSaveIsRefusedOnTheTabThatIsMissingSomething()
        {
            // Each refused Save below leaves the form open on the tab that needs fixing; every
            // step restores what it broke, so the next refusal comes from the next check.
            using (ConfigMain form = FillFirstTime())
            {
                Ui.Field<TextBox>(form, "fullName").Text = "";
                Save(form, DialogResult.OK);
                Assert.Equal(9, Ui.Field<TabControl>(form, "tabControl1").SelectedIndex);

                Ui.Field<TextBox>(form, "fullName").Text = "Ann Owner";
                // Script running with only mortScript filled is refused on tab 7; with mortScript
                // emptied as well it is refused on tab 6.
                Ui.Field<CheckBox>(form, "runScript").Checked = true;
                Ui.Field<TextBox>(form, "mortScript").Text = "/opt/MortScript.exe";
                Save(form, DialogResult.OK);
                Assert.Equal(7, Ui.Field<TabControl>(form, "tabControl1").SelectedIndex);
                Ui.Field<TextBox>(form, "mortScript").Text = "";
                Save(form, DialogResult.OK);
                Assert.Equal(6, Ui.Field<TabControl>(form, "tabControl1").SelectedIndex);
                Ui.Field<CheckBox>(form, "runScript").Checked = false;

                Ui.Field<TextBox>(form, "renewPassword").Text = "other";
                Save(form, DialogResult.OK);
                Assert.Equal(1, Ui.Field<TabControl>(form, "tabControl1").SelectedIndex);
                Ui.Field<TextBox>(form, "renewPassword").Text = "s3cret";

                // A non-numeric interval is refused on tab 9, the same tab as a missing full name.
                Ui.Field<ComboBox>(form, "intervalMessage").Text = "ten";
                Save(form, DialogResult.OK);
                Assert.Equal(9, Ui.Field<TabControl>(form, "tabControl1").SelectedIndex);
                Ui.Field<ComboBox>(form, "intervalMessage").Text = "15";

                // Emulation asks again on Save; No, or no log location, goes back to the Emulation Mode tab.
                using (new Dialogs(DialogResult.Yes))
                {
                    Check(form, "chkEmulation");
                }
                Save(form, DialogResult.No);
                Assert.Equal(10, Ui.Field<TabControl>(form, "tabControl1").SelectedIndex);
                Assert.False(Ui.Field<CheckBox>(form, "chkEmulation").Checked);
                using (new Dialogs(DialogResult.Yes))
                {
                    Check(form, "chkEmulation");
                }
                // Tab 0 is selected first so that landing on tab 10 is Save's doing;
                // emulateFileName was never filled, so even Yes is refused and the form stays
                // open.
                Select(form, 0);
                Save(form, DialogResult.Yes);
                Assert.Equal(10, Ui.Field<TabControl>(form, "tabControl1").SelectedIndex);
                Assert.False(form.IsDisposed);
            }
            // No refused Save wrote a password: the value is absent, unlike the empty string a
            // successful first save leaves.
            Assert.Null(Store.Value("password"));
        }

        [Fact]
        public void ALaterSaveNeedsTheCurrentPassword()
        {
            new SmartSuiteRegistryManager().setRegistry(Store.Sample());
            using (ConfigMain form = Open())
            {
                Select(form, 1);
                Ui.Field<TextBox>(form, "oldPassword").Text = "wrong";
                Ui.Field<TextBox>(form, "newPassword").Text = "n3w";
                Ui.Field<TextBox>(form, "renewPassword").Text = "n3w";
                // A wrong current password leaves the stored one in force, as the Authenticates
                // check shows.
                Save(form, DialogResult.No);
                Assert.True(Authenticates("s3cret"));

                Ui.Field<TextBox>(form, "oldPassword").Text = "s3cret";
                Ui.Field<TextBox>(form, "fullName").Text = "";
                // The right current password is not enough on its own: a missing full name still
                // sends Save to tab 9.
                Save(form, DialogResult.No);
                Assert.Equal(9, Ui.Field<TabControl>(form, "tabControl1").SelectedIndex);
                Ui.Field<TextBox>(form, "fullName").Text = "Ann Owner";

                Save(form, DialogResult.No);
            }
            Assert.True(Authenticates("n3w"));

            // A save that leaves the password fields empty keeps the password.
            using (ConfigMain form = Open())
            {
                Ui.Field<TextBox>(form, "fullName").Text = "Ann Other";
                Save(form, DialogResult.No);
            }
            Assert.Equal("Ann Other", Store.Value("fullname"));
            Assert.True(Authenticates("n3w"));
        }

        private static bool Authenticates(string password)
        {
            // Reads the store afresh, so it sees whatever the last Save wrote.
            SmartRegistry read = new SmartSuiteRegistryManager().getRegistry();
            return new SecurityManager().authenticate(password, read.EncPassword, read.PasswordKey);
        }

        [Fact]
        public void CancelLeavesWithoutSaving()
        {
            new SmartSuiteRegistryManager().setRegistry(Store.Sample());
            // No using block: menuItem1 has to dispose the form by itself, as the assert checks.
            ConfigMain form = Open();
            Ui.Field<TextBox>(form, "fullName").Text = "Someone Else";
            Ui.Field<MenuItem>(form, "menuItem1").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal("Ann Owner", Store.Value("fullname"));
        }

        [Fact]
        public void RegisterSimRefusesADuplicateAndAnEmptySim()
        {
            Environment.SetEnvironmentVariable("SMARTSUITE_IMSI", "515021234567890");
            using (ConfigMain form = Open())
            {
                // The first registration opens no box, so it runs before any responder; a box here
                // would block the test.
                Click(form, 2, "btnRegisterSim");
                Dialogs dialogs = new Dialogs(DialogResult.OK);
                Click(form, 2, "btnRegisterSim");
                // With the variable unset PhoneInfo gives an empty IMSI, which is refused with
                // "SIM Card is Empty".
                Environment.SetEnvironmentVariable("SMARTSUITE_IMSI", null);
                Click(form, 2, "btnRegisterSim");
                dialogs.Dispose();
                Assert.Equal(1, Table(form, "simRegDTable").Rows.Count);
                Assert.StartsWith("SIM Already Registerd", dialogs.Shown[0]);
                Assert.StartsWith("SIM Card is Empty", dialogs.Shown[1]);

                Click(form, 2, "btnUnregisterSim");
                Assert.Equal(0, Table(form, "simRegDTable").Rows.Count);
            }
        }

        [Fact]
        public void PartnerContactsAreAddedOnceSentTheTestSmsAndDeleted()
        {
            using (ConfigMain form = FillFirstTime())
            {
                // Shown[0] is the picker's own caption, since it is a form and not a message box;
                // the duplicate warning and the SMS confirmation follow.
                Dialogs dialogs = new Dialogs(PickFirstContact);
                Click(form, 3, "button3");
                // button1 sends the test SMS; SmsMessage.Send writes it to standard output, which
                // Ui.Output captures.
                string output = Ui.Output(() => Click(form, 3, "button1"));
                dialogs.Dispose();

                Assert.Equal(1, Table(form, "secPartnerDTable").Rows.Count);
                Assert.StartsWith("Contact already exist", dialogs.Shown[1]);
                Assert.StartsWith("SMS Sent", dialogs.Shown[2]);
                Assert.Contains("09171234567", output);

                Click(form, 3, "button4");
                Assert.Equal(0, Table(form, "secPartnerDTable").Rows.Count);
            }
        }

        [Fact]
        public void RiskySettingsAskFirst()
        {
            using (ConfigMain form = Open())
            {
                Select(form, 4);
                // Answering No to the questions these boxes raise leaves both unchecked.
                using (new Dialogs(DialogResult.No))
                {
                    Check(form, "deleteContent");
                    Check(form, "lockPhone");
                }
                Assert.False(Ui.Field<CheckBox>(form, "deleteContent").Checked);
                Assert.False(Ui.Field<CheckBox>(form, "lockPhone").Checked);
                using (new Dialogs(DialogResult.Yes))
                {
                    Check(form, "deleteContent");
                }
                Assert.True(Ui.Field<CheckBox>(form, "deleteContent").Checked);
            }
        }

        [Fact]
        public void AutoDeleteNeedsAFolderAndIsClearedWithTheLastOne()
        {
            using (ConfigMain form = Open())
            {
                Select(form, 5);
                CheckBox autoDelete = Ui.Field<CheckBox>(form, "chkFolderDelete");
                // Yes answers every box, yet the first check fails: with no folder the form shows
                // a refusal and leaves the box unchecked.
                Dialogs dialogs = new Dialogs(DialogResult.Yes);
                Check(form, "chkFolderDelete");
                Assert.False(autoDelete.Checked);
                Table(form, "tblFolders").Rows.Add("/home/ann/Documents");
                Check(form, "chkFolderDelete");
                dialogs.Dispose();
                Assert.StartsWith("You cannot choose this option", dialogs.Shown[0]);
                Assert.True(autoDelete.Checked);

                // Removing the last folder with button2 also clears auto-delete.
                Click(form, 5, "button2");
                Assert.Equal(0, Table(form, "tblFolders").Rows.Count);
                Assert.False(autoDelete.Checked);
            }
        }

        [Fact]
        public void ViewLogShowsTheEmulationLog()
        {
            string log = Path.GetTempFileName();
            File.WriteAllText(log, "<html>SIM changed</html>");
            using (ConfigMain form = Open())
            {
                List<string> shown = new List<string>();
                // Every modal gets Cancel; for a LogViewer its text box, its only control, is
                // recorded first, with the text Load has already put in it.
                Dialogs dialogs = new Dialogs(viewer =>
                {
                    if (viewer is LogViewer)
                    {
                        shown.Add(viewer.Controls[0].Text);
                    }
                    return DialogResult.Cancel;
                });
                // With emulateFileName empty, button7 shows only a message box, so shown gets
                // nothing from it.
                Click(form, 10, "button7");
                Ui.Field<TextBox>(form, "emulateFileName").Text = log;
                Click(form, 10, "button7");
                Ui.Field<TextBox>(form, "emulateFileName").Text = log + ".missing";
                Click(form, 10, "button7");
                dialogs.Dispose();

                Assert.StartsWith("Logfile set is empty", dialogs.Shown[0]);
                Assert.Equal("<html>SIM changed</html>", shown[0]);
                // For a missing file the viewer shows its "does not exist yet" note.
                Assert.Contains("does not exist", shown[1]);
            }
        }
    }
}

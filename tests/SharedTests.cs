/*
 * Tests for the shared settings, password and messaging code. The saved settings are written with
 * SmartSuiteRegistryManager.setRegistry and read back with getRegistry, and the tests check what
 * the underlying store holds through Store.Value. SecurityManager is tested for key derivation,
 * encryption round trips, authentication and SIM checks. SMSManager is tested through the text
 * captured from its run. Each test starts from an emptied store.
 */
using System;
using System.Data;
using Xunit;

namespace SmartSuite.Tests
{
    public class SharedTests
    {
        public SharedTests()
        {
            // xUnit builds a new instance for every test, so each test runs after Store.Clean and
            // sees nothing left by an earlier test.
            Store.Clean();
        }

        [Fact]
        public void StoredSettingsComeBackWithThePasswordOnlyVerifiable()
        {
            SmartRegistry registry = Store.Sample();
            registry.EmulationMode = true;
            registry.OverwriteEmulationLog = true;
            registry.RunScript = true;
            registry.EmulationLogLocation = "/tmp/logs\\SmartProtectLog.html";
            registry.MortScriptLocation = "/opt/MortScript.exe";
            registry.PreScript = "/opt/pre.mscr";
            registry.PostScript = "/opt/post.mscr";
            SmartSuiteRegistryManager manager = new SmartSuiteRegistryManager();
            // Only the emulation and script fields are set on top of Store.Sample; the other
            // values the assertions check are expected to come from that sample.
            manager.setRegistry(registry);

            SmartRegistry read = manager.getRegistry();
            Assert.Equal("Ann Owner", read.FullName);
            // The plain password is not kept. It reads back empty, and the raw "password" value is
            // empty too.
            Assert.Equal("", read.Password);
            Assert.Equal("", Store.Value("password"));
            // The password can still be verified against the stored EncPassword and PasswordKey
            // pair.
            Assert.True(new SecurityManager().authenticate("s3cret", read.EncPassword, read.PasswordKey));
            Assert.Equal(new[] { "515021234567890" }, read.Imsi);
            Assert.Equal(new[] { "Bob;09171234567" }, read.ContactNum);
            Assert.Equal(new[] { "/home/ann/Documents" }, read.Folders);
            Assert.True(read.EmulationMode && read.OverwriteEmulationLog && read.RunScript);
            Assert.Equal("/tmp/logs\\SmartProtectLog.html", read.EmulationLogLocation);
            Assert.Equal("/opt/MortScript.exe", read.MortScriptLocation);
            Assert.Equal("/opt/pre.mscr", read.PreScript);
            Assert.Equal("/opt/post.mscr", read.PostScript);
        }

        [Fact]
        public void SettingsNeverStoredReadAsOffOrEmpty()
        {
            // The store was cleaned and nothing was saved, so every value falls back to its
            // default.
            SmartRegistry read = new SmartSuiteRegistryManager().getRegistry();
            Assert.False(read.EmulationMode || read.OverwriteEmulationLog || read.RunScript);
            Assert.Equal("", read.EmulationLogLocation + read.MortScriptLocation + read.PreScript + read.PostScript);
            Assert.Equal("", read.Password);
            // Adding the three counts together checks that all of them are zero at once.
            Assert.Equal(0, read.ImsiCount + read.ContactNumCount + read.FolderCount);
        }

        [Fact]
        public void ASecondSaveWithFewerEntriesLeavesNoneOfTheOldOnes()
        {
            SmartSuiteRegistryManager manager = new SmartSuiteRegistryManager();
            SmartRegistry registry = Store.Sample();
            registry.ImsiCount = 2;
            registry.Imsi = new String[] { "1111", "2222" };
            registry.ContactNumCount = 2;
            registry.ContactNum = new String[] { "A;1", "B;2" };
            registry.FolderCount = 2;
            registry.Folders = new String[] { "/a", "/b" };
            manager.setRegistry(registry);

            // The second save uses the plain sample, which the assertions expect to hold one entry
            // in each list. The entries at index 1 from the first save must be removed, not just
            // left past the new count.
            manager.setRegistry(Store.Sample());

            Assert.Null(Store.Value("imsi1"));
            Assert.Null(Store.Value("contact1"));
            Assert.Null(Store.Value("folders1"));
            SmartRegistry read = manager.getRegistry();
            Assert.Equal(new[] { "515021234567890" }, read.Imsi);
            Assert.Equal(new[] { "Bob;09171234567" }, read.ContactNum);
            Assert.Equal(new[] { "/home/ann/Documents" }, read.Folders);
        }

        [Fact]
        public void PasswordKeyEncryptionAndAuthentication()
        {
            SecurityManager security = new SecurityManager();
            string key = security.deriveKeyFromPassword("s3cret");
            // Deriving a key is repeatable across instances, and a different password gives a
            // different key.
            Assert.Equal(key, new SecurityManager().deriveKeyFromPassword("s3cret"));
            Assert.NotEqual(key, security.deriveKeyFromPassword("other"));

            string encrypted = security.encryptData(key, "s3cret");
            Assert.NotEqual("s3cret", encrypted);
            Assert.Equal("s3cret", security.decryptData(key, encrypted));
            Assert.True(security.authenticate("s3cret", encrypted, key));
            Assert.False(security.authenticate("wrong", encrypted, key));
            Assert.False(security.authenticate("", encrypted, key));
            // With no password stored, only the empty one is taken.
            Assert.True(security.authenticate("", null, null));
            Assert.False(security.authenticate("s3cret", null, null));

            // The stored IV chains the blocks: two equal blocks of plain text don't give two equal blocks.
            byte[] cipher = Convert.FromBase64String(security.encryptData(key, new String('a', 16)));
            // This compares the 16-byte slices at offsets 20 and 36 of the decoded cipher.
            Assert.NotEqual(Convert.ToBase64String(cipher, 20, 16), Convert.ToBase64String(cipher, 36, 16));
            // The re-encoded bytes must still decrypt to the original string.
            Assert.Equal(new String('a', 16), security.decryptData(key, Convert.ToBase64String(cipher)));
        }

        [Fact]
        public void OnlyARegisteredSimIsValid()
        {
            SecurityManager security = new SecurityManager();
            // The padded entry " 2222 " must still match "2222".
            String[] registered = { "1111", " 2222 " };
            Assert.True(security.isSimValid("2222", registered));
            Assert.False(security.isSimValid("3333", registered));
            // A null list of registered SIMs rejects every SIM.
            Assert.False(security.isSimValid("1111", null));
        }

        [Fact]
        public void TestSmsGoesToEveryPartnerNumber()
        {
            DataTable partners = new DataTable();
            partners.Columns.Add("Name");
            partners.Columns.Add("Number");
            partners.Rows.Add("Bob", "0917");
            partners.Rows.Add("Cy", "0918");
            // sendSms must return 0, and each partner number must appear in the text that
            // Ui.Output returns for the call.
            string output = Ui.Output(() => Assert.Equal(0, SMSManager.sendSms(partners, Constants.SAMPLE_TEXT_MESSAGE)));
            Assert.Contains("0917", output);
            Assert.Contains("0918", output);
        }
    }
}

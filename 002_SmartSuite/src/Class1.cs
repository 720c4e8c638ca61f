/*
 * Provides the settings layer of the suite. SmartRegistry is an in-memory set of settings that
 * SmartSuiteRegistryManager loads from, and saves to, string values under one registry node named
 * by Constants. List settings are stored as a count value plus numbered values such as folders0
 * and folders1. UserInfoManager reads the device owner's name from the Control Panel owner record,
 * and getRegistry falls back to it when no full name is saved. setRegistry passes the password to
 * SecurityManager to derive a key and ends by registering the startup programs, while SMSManager
 * sends text messages and returns the send error code.
 */
using System;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using System.IO;
using System.Runtime.InteropServices;
using Microsoft.WindowsMobile.PocketOutlook.MessageInterception;
using Microsoft.WindowsMobile.PocketOutlook;

namespace SmartSuite
{
    class UserInfoManager
    {
        public static UserInfo getUserInfo()
        {
            // Every field starts empty, so fields the parse never reaches are returned as empty
            // strings rather than null.
            String userName = "";
            String compName = "";
            String compAdd = "";
            String compPhone = "";
            String compEmail = "";
            byte[] val;
            RegistryKey key;
            UserInfo userInfo;
            
            try
            {
                // If the key or the Owner value is missing, or the value is shorter than a range
                // read below, the exception is swallowed by the empty catch. Fields parsed before
                // the failing step keep their text and the later ones stay empty.
                key = Registry.CurrentUser.OpenSubKey("ControlPanel\\Owner");
                val = (byte[])key.GetValue("Owner");
                key.Close();
                // The value holds UTF-16 text in fixed-width slots, so 72 bytes are 36 characters.
                // TrimEnd strips the zero characters that pad each slot.
                userName = System.Text.Encoding.Unicode.GetString(val, 0, 72).TrimEnd(new Char[] { '\0' });
                compName = System.Text.Encoding.Unicode.GetString(val, 72, 72).TrimEnd(new Char[] { '\0' });
                compAdd = System.Text.Encoding.Unicode.GetString(val, 144, 372).TrimEnd(new Char[] { '\0' });
                compPhone = System.Text.Encoding.Unicode.GetString(val, 516, 48).TrimEnd(new Char[] { '\0' });
                compEmail = System.Text.Encoding.Unicode.GetString(val, 566, 74).TrimEnd(new Char[] { '\0' });
            }
            catch (Exception ex)
            {
            }

            // The result is always a new UserInfo whose five properties are non-null, even when
            // reading the registry failed.
            userInfo = new UserInfo();
            userInfo.Name = userName;
            userInfo.Company = compName;
            userInfo.Address = compAdd;
            userInfo.Phone = compPhone;
            userInfo.Email = compEmail;
            
            return userInfo;
        }
    }

    /// <summary>
    /// In-memory settings object with no registry access of its own. It is filled by
    /// SmartSuiteRegistryManager.getRegistry and written back by setRegistry.
    /// </summary>
    class SmartRegistry
    {
        private Boolean notifyGpsLocation;

        public Boolean NotifyGpsLocation
        {
            get { return notifyGpsLocation; }
            set { notifyGpsLocation = value; }
        }
        private Boolean securityEnabled;

        public Boolean SecurityEnabled
        {
            get { return securityEnabled; }
            set { securityEnabled = value; }
        }
        private String fullName;

        public String FullName
        {
            get { return fullName; }
            set { fullName = value; }
        }
        /// <summary>
        /// setRegistry reads Imsi[0] to Imsi[ImsiCount-1] without checking bounds, so the count
        /// must not exceed the array length. The same rule ties ContactNumCount to ContactNum and
        /// FolderCount to Folders.
        /// </summary>
        private int imsiCount;

        public int ImsiCount
        {
            get { return imsiCount; }
            set { imsiCount = value; }
        }
        private int contactNumCount;

        public int ContactNumCount
        {
            get { return contactNumCount; }
            set { contactNumCount = value; }
        }
        private int folderCount;

        public int FolderCount
        {
            get { return folderCount; }
            set { folderCount = value; }
        }
        /// <summary>
        /// Stays null when getRegistry finds no positive foldercount, so callers should check
        /// FolderCount before indexing.
        /// </summary>
        private String[] folders;

        public String[] Folders
        {
            get { return folders; }
            set { folders = value; }
        }
        private Boolean deleteFolders;

        public Boolean DeleteFolders
        {
            get { return deleteFolders; }
            set { deleteFolders = value; }
        }

        private String[] imsi;

        public String[] Imsi
        {
            get { return imsi; }
            set { imsi = value; }
        }
        private String[] contactNum;

        public String[] ContactNum
        {
            get { return contactNum; }
            set { contactNum = value; }
        }
        /// <summary>
        /// Holds the key that SecurityManager derives from the password. setRegistry stores this
        /// key, not the password, and authenticate compares against it.
        /// </summary>
        private String passwordKey;

        public String PasswordKey
        {
            get { return passwordKey; }
            set { passwordKey = value; }
        }
        private String encPassword;

        public String EncPassword
        {
            get { return encPassword; }
            set { encPassword = value; }
        }
        private String password;

        /// <summary>
        /// Only a non-empty value makes setRegistry derive and store a new key. The getter turns
        /// null into "", so the Equals check there cannot throw.
        /// </summary>
        public String Password
        {
            get { 
                if (password == null)
                {
                    password = "";
                }
                return password; }
            set { password = value; }
        }
        private Boolean lockPhoneSimChange;

        public Boolean LockPhoneSimChange
        {
            get { return lockPhoneSimChange; }
            set { lockPhoneSimChange = value; }
        }
        private Boolean deleteContents;

        public Boolean DeleteContents
        {
            get { return deleteContents; }
            set { deleteContents = value; }
        }

        private String addMessages = "";

        /// <summary>
        /// This getter and the string getters below replace null with "" on read. getRegistry
        /// assigns readRegistry results to them directly, and those results are null when the
        /// registry node does not exist.
        /// </summary>
        public String AddMessages
        {
            get {
                if (addMessages == null)
                {
                    addMessages = "";
                }
                return addMessages; }
            set { addMessages = value; }
        }

        /// <summary>
        /// Defaults to true only on objects built directly; getRegistry sets it to false when no
        /// usehttpnetwork value exists.
        /// </summary>
        Boolean useHttpNetwork = true;

        public Boolean UseHttpNetwork
        {
            get { return useHttpNetwork; }
            set { useHttpNetwork = value; }
        }

        /// <summary>
        /// The default of 5 applies only to objects not filled by getRegistry, which substitutes 30
        /// when the stored value is missing or blank.
        /// </summary>
        int minutesInterval = 5;

        public int MinutesInterval
        {
            get { return minutesInterval; }
            set { minutesInterval = value; }
        }

        private Boolean emulationMode;

        public Boolean EmulationMode
        {
            get { return emulationMode; }
            set { emulationMode = value; }
        }
        private Boolean overwriteEmulationLog;

        public Boolean OverwriteEmulationLog
        {
            get { return overwriteEmulationLog; }
            set { overwriteEmulationLog = value; }
        }
        private Boolean runScript;

        public Boolean RunScript
        {
            get { return runScript; }
            set { runScript = value; }
        }
        private String emulationLogLocation = "";

        public String EmulationLogLocation
        {
            get {
                if (emulationLogLocation == null)
                {
                    emulationLogLocation = "";
                }
                return emulationLogLocation; }
            set { emulationLogLocation = value; }
        }
        private String mortScriptLocation = "";

        public String MortScriptLocation
        {
            get {
                if (mortScriptLocation == null)
                {
                    mortScriptLocation = "";
                }
                return mortScriptLocation; }
            set { mortScriptLocation = value; }
        }
        private String preScript = "";

        public String PreScript
        {
            get {
                if (preScript == null)
                {
                    preScript = "";
                }
                return preScript; }
            set { preScript = value; }
        }
        private String postScript = "";

        public String PostScript
        {
            get {
                if (postScript == null)
                {
                    postScript = "";
                }
                return postScript; }
            set { postScript = value; }
        }
        
    }

    static class SmartRemove
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // Runs Form1's message loop until one of its menu handlers calls Application.Exit.
            Application.Run(new Form1());
        }
    }

    /// <summary>
    /// readRegistry and saveRegistry use the full path Constants.REGISTRY_NODE through the static
    /// Registry helpers. deleteRegistry opens the same key, CONTROLPANEL\Securitty\SSecure,
    /// relative to Registry.LocalMachine.
    /// </summary>
    class SmartSuiteRegistryManager
    {
        

        /// <summary>
        /// Windows CE shell call that writes a .lnk shortcut file at the first path, pointing at
        /// the second path.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern int SHCreateShortcut
            (StringBuilder szShortcut,
             StringBuilder szTarget);

        public String readRegistry(String key)
        {
            // Registry.GetValue returns null when the key itself does not exist and the "" default
            // when only the value is missing, so callers handle both cases. A non-string value
            // makes the cast throw.
            String keyVal = (String)Registry.GetValue(Constants.REGISTRY_NODE, key, "");
            return keyVal;
        }

        public void deleteRegistry(String key)
        {
            // The key is opened writable because DeleteValue needs write access. DeleteValue(name)
            // throws when the name is absent, so pass only names that were written.
            using (RegistryKey rkey = Registry.LocalMachine.OpenSubKey(Constants.REGISTRY_SUBKEY + Constants.PRODUCT_SUBKEY, true))
            {
                rkey.DeleteValue(key);
            }
            
        }

        public void saveRegistry(String key, String value)
        {
            // Creates the node if needed and stores the value as a string. A null value makes
            // SetValue throw, so every string passed here must be non-null.
            Registry.SetValue(Constants.REGISTRY_NODE, key, value);
            
        }

        public void setStartup()
        {
            try
            {
                // The SecureService shortcut acts as the marker: when it exists nothing is
                // rewritten, so the init entry and both shortcuts are only created together.
                if (!File.Exists(@"\windows\startup\SecureService.lnk"))
                {
                    // Writes Launch95 under HKLM\init pointing at \windows\SecureService.exe, an
                    // init entry the device reads at boot to start that program.
                    Registry.SetValue(Constants.REGISTRY_STARTUP_INIT, "Launch95", Constants.REGISTRY_STARTUP_APP);

                    //create shortcut in the startup folder
                    SHCreateShortcut(new StringBuilder(@"\windows\startup\SecureService.lnk"),
                    new StringBuilder(@"\windows\SecureService.exe"));
                    SHCreateShortcut(new StringBuilder(@"\windows\startup\SmsCommand.lnk"),
                    new StringBuilder(@"\windows\SmsCommand.exe"));
                }
            }
            catch (Exception ex)
            {
            }
        }
        /// <summary>
        /// Replaces the stored settings with those in registry. The old list counts are read first
        /// so that every previously numbered value can be deleted. Flags are then written as "1" or
        /// "0", the lists are rewritten from index 0, and setStartup runs last.
        /// </summary>
        public void setRegistry(SmartRegistry registry)
        {
            String val = readRegistry("simcount");
            if (val == null)
            {
                val = "0";
            }
            else if (val.Trim().Equals(""))
            {
                val = "0";
            }
            // Convert.ToInt16 throws on non-numeric text or values above 32767. The exception
            // leaves the earlier steps done and none of the later ones.
            int prevImsiCount = Convert.ToInt16(val);

            val = readRegistry("foldercount");
            if (val == null)
            {
                val = "0";
            }
            else if (val.Trim().Equals(""))
            {
                val = "0";
            }
            int prevFolderCount = Convert.ToInt16(val);

            val = readRegistry("contactcount");
            if (val == null)
            {
                val = "0";
            }
            else if (val.Trim().Equals(""))
            {
                val = "0";
            }
            int prevContactCount = Convert.ToInt16(val);

            // Deleting the old numbered values first keeps a shorter new list clean. For example,
            // with 3 stored folders and 1 new one, folders1 and folders2 would otherwise remain
            // beside foldercount 1.
            for (int i = 0; i < prevFolderCount; i++)
            {
                deleteRegistry("folders" + i);
            }

            for (int i = 0; i < prevImsiCount; i++)
            {
                deleteRegistry("imsi" + i);
            }

            for (int i = 0; i < prevContactCount; i++)
            {
                deleteRegistry("contact" + i);
            }

            int imsiCount = registry.ImsiCount;
            int contactCount = registry.ContactNumCount;
            int folderCount = registry.FolderCount;


            saveRegistry("fullname", registry.FullName);

            // The counts written here also drive the loops below. Those loops index Folders, Imsi
            // and ContactNum directly, so each array must hold at least that many entries.
            saveRegistry("simcount", Convert.ToString(imsiCount));
            saveRegistry("contactcount", Convert.ToString(contactCount));
            saveRegistry("foldercount", Convert.ToString(folderCount));

            if (registry.SecurityEnabled)
            {
                saveRegistry("securityenabled", "1");
            }
            else
            {
                saveRegistry("securityenabled", "0");
            }

            if (registry.DeleteFolders)
            {
                saveRegistry("deletefolders", "1");
            }
            else
            {
                saveRegistry("deletefolders", "0");
            }

            for (int i = 0; i < folderCount; i++)
            {
                saveRegistry("folders" + i, registry.Folders[i]);
            }

            for (int i = 0; i < imsiCount; i++)
            {
                saveRegistry("imsi"+i, registry.Imsi[i]);
            }

            for (int i = 0; i < contactCount; i++)
            {
                saveRegistry("contact"+i, registry.ContactNum[i]);
            }


            // Only a non-empty password replaces the stored key. With an empty Password, the
            // existing passwordkey and password values stay as they are. When a key is saved, the
            // password value is written as "".
            if (!registry.Password.Equals(""))
            {
                SecurityManager securityManager = new SecurityManager();
                registry.PasswordKey = securityManager.deriveKeyFromPassword(registry.Password);
                saveRegistry("passwordkey", registry.PasswordKey);
                registry.EncPassword = "";

                saveRegistry("password", registry.EncPassword);
            }

            if (registry.LockPhoneSimChange)
            {
                saveRegistry("lockphonesimchange", "1");
            }
            else
            {
                saveRegistry("lockphonesimchange", "0");
            }

            if (registry.UseHttpNetwork)
            {
                saveRegistry("usehttpnetwork", "1");
            }
            else
            {
                saveRegistry("usehttpnetwork", "0");
            }

            saveRegistry("minutesinterval", Convert.ToString(registry.MinutesInterval));

            if (registry.DeleteContents)
            {
                saveRegistry("deletecontents", "1");
            }
            else
            {
                saveRegistry("deletecontents", "0");
            }


            saveRegistry("addmessages", registry.AddMessages);

            

            String locStr;
            if (registry.NotifyGpsLocation == true)
            {
                locStr = "1";
            }
            else
            {
                locStr = "0";
            }
            saveRegistry("notifygpslocation", locStr);

            saveRegistry("emulationmode", registry.EmulationMode ? "1" : "0");
            saveRegistry("overwriteemulationlog", registry.OverwriteEmulationLog ? "1" : "0");
            saveRegistry("runscript", registry.RunScript ? "1" : "0");
            saveRegistry("emulationloglocation", registry.EmulationLogLocation);
            saveRegistry("mortscriptlocation", registry.MortScriptLocation);
            saveRegistry("prescript", registry.PreScript);
            saveRegistry("postscript", registry.PostScript);

            // Runs after every setting is saved. It swallows its own errors, so it cannot make
            // setRegistry fail.
            setStartup();
        }

        /// <summary>
        /// Builds a SmartRegistry from the stored values. Each setting chooses its own default when
        /// its value is missing (null) or blank, and for some settings those two cases give
        /// different defaults.
        /// </summary>
        public SmartRegistry getRegistry()
        {
            SmartRegistry registry = new SmartRegistry();

            String val = readRegistry("notifygpslocation");
            if (val == null)
            {
                val = "0";
            }

            if (val.Equals(""))
            {
                val = "0";
            }

            // A missing or blank value gives 0 and so false, and any number other than 1 also
            // gives false.
            int notifygpslocation = Convert.ToInt16(val);

            if (notifygpslocation == 1)
            {
                registry.NotifyGpsLocation = true;
            }
            else
            {
                registry.NotifyGpsLocation = false;
            }


            // An unset or blank full name falls back to the device owner name that UserInfoManager
            // reads.
            registry.FullName = readRegistry("fullname");
            if (registry.FullName == null)
            {
                UserInfo userInfo = UserInfoManager.getUserInfo();

                registry.FullName = userInfo.Name;
            }else if(registry.FullName.Trim().Equals(""))
            {
                UserInfo userInfo = UserInfoManager.getUserInfo();

                registry.FullName = userInfo.Name;

            }

            // Either value may be null when the node is missing; authenticate treats a null key as
            // "".
            registry.EncPassword = readRegistry("password");
            registry.PasswordKey = readRegistry("passwordkey");


            val = readRegistry("securityenabled");
            if (val != null)
            {
                if (val.Trim().Equals(""))
                {
                    val = "0";
                }

                // Values other than 0 and 1 match neither test and leave the false default of a
                // new SmartRegistry.
                if (Convert.ToInt16(val) == 1)
                {
                    registry.SecurityEnabled = true;
                }
                if (Convert.ToInt16(val) == 0)
                {
                    registry.SecurityEnabled = false;
                }
            }
            else
            {
                registry.SecurityEnabled = false;
            }

            val = readRegistry("deletefolders");
            if (val != null)
            {
                if (val.Trim().Equals(""))
                {
                    val = "0";
                }

                if (Convert.ToInt16(val) == 1)
                {
                    registry.DeleteFolders = true;
                }
                if (Convert.ToInt16(val) == 0)
                {
                    registry.DeleteFolders = false;
                }
            }
            else
            {
                registry.DeleteFolders = false;
            }

            int imsicount = 0;
            int contactcount = 0;
            int foldercount = 0;

            val = readRegistry("foldercount");
            if (val != null)
            {
                if (val.Trim().Equals(""))
                {
                    val = "0";
                }

                foldercount = Convert.ToInt16(val);
                
            }


            if (foldercount > 0)
            {
                // Each entry is read from folders0 to foldersN-1. An entry missing under an
                // existing node comes back as "".
                String[] folders = new String[foldercount];
                for (int i = 0; i < foldercount; i++)
                {
                    folders[i] = readRegistry("folders" + i);
                }
                registry.Folders = folders;
                registry.FolderCount = foldercount;
            }
            else
            {
                registry.FolderCount = 0;
            }
            

            val = readRegistry("simcount");
            if (val != null)
            {
                if (val.Trim().Equals(""))
                {
                    val = "0";
                }

                imsicount = Convert.ToInt16(val);

            }

            // With a zero count Imsi stays null, as Folders does above and ContactNum does below.
            if (imsicount > 0)
            {
                String[] imsis = new String[imsicount];
                for (int i = 0; i < imsicount; i++)
                {
                    imsis[i] = readRegistry("imsi" + i);
                }
                registry.Imsi = imsis;
                registry.ImsiCount = imsicount;

            }
            else
            {
                registry.ImsiCount = 0;
            }



            val = readRegistry("contactcount");
            if (val != null)
            {
                if (val.Trim().Equals(""))
                {
                    val = "0";
                }

                contactcount = Convert.ToInt16(val);

            }

            if (contactcount > 0)
            {
                String[] contacts = new String[contactcount];
                for (int i = 0; i < contactcount; i++)
                {
                    contacts[i] = readRegistry("contact"+i);
                    
                }
                registry.ContactNum = contacts;
                registry.ContactNumCount = contactcount;

            }
            else
            {
                registry.ContactNumCount = 0;
            }

            // A missing value and a blank one differ here: missing gives 0 and so false, while
            // blank is read as 1 and so true. Any nonzero number means true.
            val = readRegistry("lockphonesimchange");
            int lockphonesimchange = 0;
            if (val != null)
            {
                if (val.Trim().Equals(""))
                {
                    val = "1";
                }
                lockphonesimchange = Convert.ToInt16(val);
            }
            if (lockphonesimchange == 0)
            {
                registry.LockPhoneSimChange = false;
            }
            else
            {
                registry.LockPhoneSimChange = true;
            }

            // Same rule as lockphonesimchange: a missing value means false, a blank one means
            // true.
            val = readRegistry("usehttpnetwork");
            int usehttpnetwork = 0;
            if (val != null)
            {
                if (val.Trim().Equals(""))
                {
                    val = "1";
                }
                usehttpnetwork = Convert.ToInt16(val);
            }
            if (usehttpnetwork == 0)
            {
                registry.UseHttpNetwork = false;
            }
            else
            {
                registry.UseHttpNetwork = true;
            }


            val = readRegistry("minutesinterval");
            // 30 is used for both a missing and a blank value.
            int minutesinterval = 30;
            if (val != null)
            {
                if (val.Trim().Equals(""))
                {
                    val = "30";
                }
                minutesinterval = Convert.ToInt16(val);
            }
            registry.MinutesInterval = minutesinterval;

            val = readRegistry("deletecontents");
            int deletecontents = 0;
            if (val != null)
            {
                if (val.Trim().Equals(""))
                {
                    val = "0";
                }
                deletecontents = Convert.ToInt16(val);
            }
            if (deletecontents == 0)
            {
                registry.DeleteContents = false;
            }
            else
            {
                registry.DeleteContents = true;
            }

            val = readRegistry("addmessages");

            if (val != null)
            {
                registry.AddMessages = val;
            }
            else
            {
                registry.AddMessages = "";
            }

            // Only an exact "1" turns these flags on; a missing, blank or any other value gives
            // false.
            registry.EmulationMode = "1".Equals(readRegistry("emulationmode"));
            registry.OverwriteEmulationLog = "1".Equals(readRegistry("overwriteemulationlog"));
            registry.RunScript = "1".Equals(readRegistry("runscript"));
            // These may be null here; the SmartRegistry getters turn null into "" on read.
            registry.EmulationLogLocation = readRegistry("emulationloglocation");
            registry.MortScriptLocation = readRegistry("mortscriptlocation");
            registry.PreScript = readRegistry("prescript");
            registry.PostScript = readRegistry("postscript");
            

            return registry;

        }

    }
    /// <summary>
    /// Sends texts through Pocket Outlook. Each overload returns 0 when Send completes and the
    /// SmsException error code otherwise. Exceptions of other types propagate to the caller.
    /// </summary>
    class SMSManager
    {
        public static int sendSms(String number, String message)
        {
            int errorCode = 0;

            Microsoft.WindowsMobile.PocketOutlook.SmsMessage sms =
                new Microsoft.WindowsMobile.PocketOutlook.SmsMessage();
            Recipient recipient = new Recipient(number);
            sms.To.Add(recipient);
            sms.Body = message;

            // send the message 
            try
            {
                sms.Send();
            }
            catch (SmsException ex)
            {
                errorCode = ex.ErrorCode;
            }

            return errorCode;

        }

        public static int sendSms(String number, String to, String message)
        {
            int errorCode = 0;

            Microsoft.WindowsMobile.PocketOutlook.SmsMessage sms =
                new Microsoft.WindowsMobile.PocketOutlook.SmsMessage();
            // The recipient carries a display name (to) and the address to send to (number).
            Recipient recipient = new Recipient(to, number);
            sms.To.Add(recipient);
            sms.Body = message;

            // send the message 
            try
            {
                sms.Send();
            }
            catch (SmsException ex)
            {
                errorCode = ex.ErrorCode;
            }

            return errorCode;

        }

        /// <summary>
        /// Sends the same message to the Number column of each row and stops at the first negative
        /// code. Positive codes do not stop the loop. The result is the code of the last send
        /// attempted, or 0 for an empty table.
        /// </summary>
        public static int sendSms(System.Data.DataTable table, String message)
        {
            int errorCode = 0;
            System.Data.DataRowCollection rows = table.Rows;
            foreach (System.Data.DataRow row in rows)
            {
                String to = "SmartProtect";
                // A DBNull or non-string Number makes this cast throw, which ends the loop.
                String number = (String)row["Number"];
                errorCode = sendSms(number, to, message);
                if (errorCode < 0)
                {
                    break;
                }
            }

            return errorCode;

        }

    }

    /// <summary>
    /// Shared file paths and registry names, plus three mutable static fields that any code in the
    /// process can change.
    /// </summary>
    class Constants
    {
        public Constants()
        {

        }
        
        public static Boolean ISUPDATED = false;
        public static Boolean ACTRULESLOADED = false;
        public static String LOGLOCATION = "";

        public static readonly String DATA_SETTINGS_FILENAME = @"\Windows\win_secnum.xml";

        public static readonly String REGISTRY_ROOT = "HKEY_LOCAL_MACHINE";
        public static readonly String REGISTRY_SUBKEY = "CONTROLPANEL";
        public static readonly String REGISTRY_STARTUP_INIT = REGISTRY_ROOT + "\\init";
        public static readonly String SECURESERVICE_APP = "SecureService.exe";
        public static readonly String SMSCOMMAND_APP = "SmsCommand.exe";
        /// <summary>
        /// The startup target that setStartup registers and the removal handlers in Form1 delete.
        /// </summary>
        public static readonly String REGISTRY_STARTUP_APP = @"\windows\" + SECURESERVICE_APP;
        public static readonly String REGISTRY_STARTUP_APP_SMS = @"\windows\" + SMSCOMMAND_APP;
        public static readonly String REGISTRY_PASSWORD_DLL = "Microsoft.Practices.Mobile.PasswordAuthentication.dll";
        public static readonly String PRODUCT_SUBKEY = @"\Securitty\SSecure";
        /// <summary>
        /// Expands to HKEY_LOCAL_MACHINE\CONTROLPANEL\Securitty\SSecure, the full path used by
        /// readRegistry and saveRegistry.
        /// </summary>
        public static readonly String REGISTRY_NODE = REGISTRY_ROOT+"\\"+REGISTRY_SUBKEY+PRODUCT_SUBKEY;
        public static readonly String SAMPLE_TEXT_MESSAGE = "This is a test message from SmartProtect Application's Anti-Thief Module. Please reply when received.";
        public static readonly String COM_PORT = "COM2";
        public static readonly String APP_STARTUP = "\\Windows\\Startup\\SmartProtect.lnk";

    }
}

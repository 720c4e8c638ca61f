/*
 * Shows the SmartRemove window, which asks for a password and, on Remove, uninstalls the
 * protection programs. The Remove handler loads the saved settings, checks the typed text with
 * SecurityManager.authenticate against the stored key, then deletes the program files, startup
 * shortcuts and password library from \Windows. It then turns off the SMS launcher registered as
 * SMSSecService and deletes the settings subtree. Each handler ends the application, whether
 * removal succeeded, failed or the password was wrong.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Microsoft.Win32;
using System.IO;
using Microsoft.WindowsMobile.PocketOutlook.MessageInterception;

namespace SmartSuite
{
    public class Form1 : Form
    {
        #region Member Variables

        /// <summary>
        /// Created only inside the removal handlers, to call DisableApplicationLauncher for the
        /// SMSSecService id.
        /// </summary>
        private MessageInterceptor mi;
        private System.ComponentModel.IContainer components;
        private Label label1;
        private TextBox textBox1;
        private Label label2;
        private MainMenu mainMenu1;
        private MenuItem menuItem1;
        private MenuItem menuItem2;

        #endregion

        public Form1()
        {
            InitializeComponent();
    
        }


        [DllImport("coredll.dll", EntryPoint="SHCreateShortcut")]
        private static extern int SHCreateShortcut
            (StringBuilder szShortcut,
             StringBuilder szTarget);

        private void Form1_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Same removal steps as menuItem2_Click_1, but without the password check.
        /// </summary>
        private void menuItem2_Click(object sender, EventArgs e)
        {
            try
            {
                System.IO.File.Delete(Constants.REGISTRY_STARTUP_APP);
                System.IO.File.Delete(Constants.REGISTRY_STARTUP_APP_SMS);
                System.IO.File.Delete("\\Windows\\" + Constants.REGISTRY_PASSWORD_DLL);
                System.IO.File.Delete("\\Windows\\Startup\\SecureService.lnk");
                System.IO.File.Delete("\\Windows\\Startup\\SmsCommand.lnk");
                mi = new MessageInterceptor("SMSSecService");
                mi.DisableApplicationLauncher();
                // Deleting the Securitty subtree removes the SSecure node and every value the
                // settings manager stored under it.
                RegistryKey rkey = Registry.LocalMachine.OpenSubKey(Constants.REGISTRY_SUBKEY, true);
                rkey.DeleteSubKeyTree("Securitty");

                MessageBox.Show("SmartProtect Removed. Please restart or soft-reset your phone.");

            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in removing SmartProtect files.");
            }
            Application.Exit();
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void button1_Click(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Runs the same file and launcher cleanup as removal but leaves the registry settings in
        /// place.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            try
            {
                String curDir = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
                
                System.IO.File.Delete(Constants.REGISTRY_STARTUP_APP);
                System.IO.File.Delete(Constants.REGISTRY_STARTUP_APP_SMS);
                System.IO.File.Delete("\\Windows\\" + Constants.REGISTRY_PASSWORD_DLL);
                System.IO.File.Delete("\\Windows\\Startup\\SecureService.lnk");
                System.IO.File.Delete("\\Windows\\Startup\\SmsCommand.lnk");
                mi = new MessageInterceptor("SMSSecService");
                mi.DisableApplicationLauncher();

                MessageBox.Show("Post Update Finish. Run Smart Protect now to re-initialize the settings.");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error in removing SmartProtect files.");
            }
            Application.Exit();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Application.Exit();
        }

        private void menuItem2_Click_1(object sender, EventArgs e)
        {
            SmartSuiteRegistryManager regHandler = new SmartSuiteRegistryManager();
            SmartRegistry registry = regHandler.getRegistry();


                // authenticate derives a key from the typed text and compares it with the stored
                // passwordkey. An empty entry passes only when no key is stored.
                if (new SecurityManager().authenticate(textBox1.Text, registry.EncPassword, registry.PasswordKey))
                {
                    try
                    {
                        // File.Delete does not throw for a missing file, so a partly removed
                        // install still gets through these steps. Any other failure jumps to the
                        // catch and skips the remaining steps, including the registry deletion.
                        System.IO.File.Delete(Constants.REGISTRY_STARTUP_APP);
                        System.IO.File.Delete(Constants.REGISTRY_STARTUP_APP_SMS);
                        System.IO.File.Delete("\\Windows\\" + Constants.REGISTRY_PASSWORD_DLL);
                        System.IO.File.Delete("\\Windows\\Startup\\SecureService.lnk");
                        System.IO.File.Delete("\\Windows\\Startup\\SmsCommand.lnk");
                        mi = new MessageInterceptor("SMSSecService");
                        // Removes the persistent registration that launches an application when a
                        // matching SMS arrives for this id.
                        mi.DisableApplicationLauncher();
                        using (RegistryKey rkey = Registry.LocalMachine.OpenSubKey(Constants.REGISTRY_SUBKEY, true))
                        {
                            rkey.DeleteSubKeyTree("Securitty");
                        }

                        MessageBox.Show("SmartProtect Removed. Please restart or soft-reset your phone.");

                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show("Error in removing SmartProtect files.");
                    }
                }
                else
                {
                    MessageBox.Show("Wrong Password.");
                }
            // Reached on every path, so the form closes after one attempt even when the password
            // was wrong.
            Application.Exit();
        }

        private void menuItem1_Click_1(object sender, EventArgs e)
        {
            Application.Exit();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(234, 58);
            this.label1.Text = "This is SmartRemove Application. Enter the password and choose between the options below :";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(120, 61);
            this.textBox1.Name = "textBox1";
            this.textBox1.PasswordChar = '*';
            this.textBox1.Size = new System.Drawing.Size(106, 21);
            this.textBox1.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(19, 62);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(95, 20);
            this.label2.Text = "Enter Password :";
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuItem1);
            this.mainMenu1.MenuItems.Add(this.menuItem2);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Cancel";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click_1);
            // 
            // menuItem2
            // 
            this.menuItem2.Text = "Remove";
            this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click_1);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.label1);
            this.Menu = this.mainMenu1;
            this.Name = "Form1";
            this.Text = "SmartRemove";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}

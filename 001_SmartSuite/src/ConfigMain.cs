/*
 * Edits the app's stored protection settings on a Windows Mobile device. On Load, ConfigMain_Load
 * reads a SmartRegistry from SmartSuiteRegistryManager and copies it into three DataTables
 * (registered SIM IMSIs, partner contacts, protected folders) and into the check boxes and text
 * boxes of eleven tabs. The tab handlers edit those tables and fields. Save (menuItem2_Click)
 * validates everything, copies it back into a SmartRegistry, stores it with setRegistry and may
 * offer a reboot through KernelIoControl. The isFirstTime flag, set on Load when no password key
 * is stored, changes both validation and Cancel. The enabling flag stops the warning prompts on
 * check boxes while Load sets them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using Microsoft.WindowsMobile.PocketOutlook;
using Microsoft.WindowsMobile.Forms;

namespace SmartSuite
{
	public class ConfigMain : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer container; Dispose releases it together with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Filled by PhoneInfo.GetInfo through out parameters on Load and on Register SIM; imsi is
		/// the value compared against and added to the SIM table.
		/// </summary>
		private string manufacturer = "";
		private string model = "";
		private string revision = "";
		private string imsi = "";
		private string imei = "";
		private string password = "";
		
		// Cell details
		private string cellId = "";
		private string locationAreaCode = "";		
		private string mobileNetworkCode = "";
		private string mobileCountryCode = "";

		/// <summary>
		/// Built on Save from simRegDTable, one string per row in grid order, then assigned to the
		/// registry's Imsi.
		/// </summary>
		private String[] imsis;
		/// <summary>
		/// Built on Save as "Name;Number" per partner row; Load splits the same format on ';', so
		/// the two must stay in step.
		/// </summary>
		private String[] contacts;
		/// <summary>
		/// Built on Save from tblFolders and assigned to the registry's Folders.
		/// </summary>
		private String[] folders; //stores protected folder locations

		/// <summary>
		/// True when Load found no stored password key. Save then needs a new password and skips
		/// the old-password check, and Cancel exits the whole application.
		/// </summary>
		private bool isFirstTime = false;
		private MainMenu mainMenu1;
		private MenuItem menuItem1;
		private MenuItem menuItem2;
		private TabPage tabPage4;
		private TabPage tabPage3;
		private Button button4;
		private Button button3;
		private Label label6;
		private TabPage tabPage2;
		private Label label5;
		private TextBox renewPassword;
		private TextBox newPassword;
		private TextBox oldPassword;
		private Label label4;
		private Label label3;
		private TabControl tabControl1;
		private DataGrid dataGrid1;
		private System.Data.DataTable dataTable1;
		private System.Data.DataColumn dataColumn1;
		private System.Data.DataColumn dataColumn2;
		private CheckBox deleteContent;
		private CheckBox lockPhone;
		private Label label9;
		private System.Data.DataColumn dataColumn4;
		private System.Data.DataColumn dataColumn3;
		private System.Data.DataTable dataTable2;
		private System.Data.DataColumn dataColumn5;
		private System.Data.DataColumn dataColumn6;
		private System.Data.DataTable secPartnerDTable;
		private System.Data.DataTable simRegDTable;
		private System.Data.DataColumn dataColumn7;
		private System.Data.DataColumn dataColumn8;
		private System.Data.DataColumn dataColumn9;
		private System.Data.DataColumn dataColumn10;
		private DataGridTableStyle dataGridTableStyle1;
		private TabPage tabPage5;
		private Button btnRegisterSim;
		private Label simLabel;
		private Label label7;
		private Button button1;
		private Label label2;
		private DataGrid simGrid;
		private DataGridTableStyle dataGridTableStyle2;
		private DataGridTextBoxColumn dataGridTextBoxColumn1;
		private DataGridTextBoxColumn dataGridTextBoxColumn3;
		private Button btnUnregisterSim;
		private Label insertedImsi;
		private DataGridTextBoxColumn dataGridTextBoxColumn2;
		private TabPage tabPage1;
		private Label label12;
		private ComboBox intervalMessage;
		private Label label11;
		private Label label10;
		private TextBox addMessage;
		private Label label1;
		private Label label8;
		private TextBox fullName;

		private SmartRegistry smartRegistry;
		private CheckBox enableSecurity;

		private CheckBox gpsCheck;
		private TabPage tabPage6;
		private DataGrid dataSecFolders;
		private CheckBox chkFolderDelete;
		private Label label13;

		/// <summary>
		/// True only while ConfigMain_Load copies stored values into the check boxes, so the
		/// CheckStateChanged handlers skip their confirmation prompts for values that were already
		/// saved.
		/// </summary>
		private bool enabling = false;
		private Button button2;
		private Button button5;
		private System.Data.DataTable tblFolders;
		private System.Data.DataColumn dataColumn11;
		private DataGridTableStyle dataGridTableStyle3;
		private DataGridTextBoxColumn dataGridTextBoxColumn4;
		private TabPage tabPage7;
		private CheckBox chkEmulation;
		private Label label14;
		private Button button7;
		private Button button6;
		private TextBox emulateFileName;
		private Label label15;
		private CheckBox chkAppend;
		private TabPage tabPage8;
		private PictureBox pictureBox1;
		private Label label18;
		private Label label19;
		private MainMenu mainMenu2;
		private Label label17;
		private TabPage tabPage9;
		private TabPage tabPage11;

		private Label label16;
		private Button button9;
		private Button button8;
		private Label label21;
		private TextBox mortScript;
		private Label label20;
		private Button button10;
		private Button button11;
		private Label label22;
		private TextBox preRun;
		private TabPage tabPage10;
		private Button button12;
		private Button button13;
		private Label label23;
		private TextBox postRun;
		private Label label24;
		private CheckBox runScript;

		/// <summary>
		/// P/Invoke into the Windows CE kernel; ResetPocketPC is its only caller here, with no
		/// input or output buffers.
		/// </summary>
		[DllImport("coredll.dll")]
		public static extern int KernelIoControl(int dwIoControlCode,IntPtr lpInBuf,int nInBufSize,IntPtr lpOutBuf,int nOutBufSize,ref int lpBytesReturned);

		/// <summary>
		/// Packs an I/O control code the way the Windows CTL_CODE macro does: device type in bits
		/// 16 and up, access in bits 14–15, function in bits 2–13, method in bits 0–1.
		/// </summary>
		private int CTL_CODE(int DeviceType, int Func, int Method, int Access)
		{
			// For ResetPocketPC's arguments: (0x101 << 16) | (0 << 14) | (0x0F << 2) | 0 =
			// 0x01010000 | 0x3C = 0x0101003C.
			return (((DeviceType) << 16) | ((Access) << 14) | ((Func) << 2) | (Method));
		}

		/// <summary>
		/// Called only after the user answers Yes to a reboot prompt in Save or Cancel; its return
		/// value is ignored by both callers, and the form closes afterwards if the call returns.
		/// </summary>
		private int ResetPocketPC()
		{
			int bytesreturned = 0;
			int code = CTL_CODE(0x00000101, 0x0F, 0, 0);

			// No buffers are passed, so sizes are zero and bytesreturned is only a required out
			// slot.
			return KernelIoControl(code, IntPtr.Zero, 0, IntPtr.Zero, 0, ref bytesreturned);
		}

		public ConfigMain()
		{
			// Builds all tabs, grids and tables; the data is filled later in ConfigMain_Load, not
			// here.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed children are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigMain));
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.tabPage4 = new System.Windows.Forms.TabPage();
			this.runScript = new System.Windows.Forms.CheckBox();
			this.gpsCheck = new System.Windows.Forms.CheckBox();
			this.enableSecurity = new System.Windows.Forms.CheckBox();
			this.deleteContent = new System.Windows.Forms.CheckBox();
			this.lockPhone = new System.Windows.Forms.CheckBox();
			this.label9 = new System.Windows.Forms.Label();
			this.tabPage3 = new System.Windows.Forms.TabPage();
			this.button1 = new System.Windows.Forms.Button();
			this.dataGrid1 = new System.Windows.Forms.DataGrid();
			this.secPartnerDTable = new System.Data.DataTable();
			this.dataColumn7 = new System.Data.DataColumn();
			this.dataColumn8 = new System.Data.DataColumn();
			this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn2 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.dataGridTextBoxColumn1 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.button4 = new System.Windows.Forms.Button();
			this.button3 = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.simRegDTable = new System.Data.DataTable();
			this.dataColumn9 = new System.Data.DataColumn();
			this.dataColumn10 = new System.Data.DataColumn();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.label5 = new System.Windows.Forms.Label();
			this.renewPassword = new System.Windows.Forms.TextBox();
			this.newPassword = new System.Windows.Forms.TextBox();
			this.oldPassword = new System.Windows.Forms.TextBox();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage8 = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.tabPage5 = new System.Windows.Forms.TabPage();
			this.insertedImsi = new System.Windows.Forms.Label();
			this.simGrid = new System.Windows.Forms.DataGrid();
			this.dataGridTableStyle2 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn3 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.btnUnregisterSim = new System.Windows.Forms.Button();
			this.btnRegisterSim = new System.Windows.Forms.Button();
			this.simLabel = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.tabPage6 = new System.Windows.Forms.TabPage();
			this.button2 = new System.Windows.Forms.Button();
			this.button5 = new System.Windows.Forms.Button();
			this.chkFolderDelete = new System.Windows.Forms.CheckBox();
			this.label13 = new System.Windows.Forms.Label();
			this.dataSecFolders = new System.Windows.Forms.DataGrid();
			this.tblFolders = new System.Data.DataTable();
			this.dataColumn11 = new System.Data.DataColumn();
			this.dataGridTableStyle3 = new System.Windows.Forms.DataGridTableStyle();
			this.dataGridTextBoxColumn4 = new System.Windows.Forms.DataGridTextBoxColumn();
			this.tabPage11 = new System.Windows.Forms.TabPage();
			this.button9 = new System.Windows.Forms.Button();
			this.button8 = new System.Windows.Forms.Button();
			this.label21 = new System.Windows.Forms.Label();
			this.mortScript = new System.Windows.Forms.TextBox();
			this.label16 = new System.Windows.Forms.Label();
			this.tabPage9 = new System.Windows.Forms.TabPage();
			this.button10 = new System.Windows.Forms.Button();
			this.button11 = new System.Windows.Forms.Button();
			this.label22 = new System.Windows.Forms.Label();
			this.preRun = new System.Windows.Forms.TextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.tabPage10 = new System.Windows.Forms.TabPage();
			this.button12 = new System.Windows.Forms.Button();
			this.button13 = new System.Windows.Forms.Button();
			this.label23 = new System.Windows.Forms.Label();
			this.postRun = new System.Windows.Forms.TextBox();
			this.label24 = new System.Windows.Forms.Label();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.label8 = new System.Windows.Forms.Label();
			this.fullName = new System.Windows.Forms.TextBox();
			this.label12 = new System.Windows.Forms.Label();
			this.intervalMessage = new System.Windows.Forms.ComboBox();
			this.label11 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.addMessage = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tabPage7 = new System.Windows.Forms.TabPage();
			this.chkAppend = new System.Windows.Forms.CheckBox();
			this.button7 = new System.Windows.Forms.Button();
			this.button6 = new System.Windows.Forms.Button();
			this.emulateFileName = new System.Windows.Forms.TextBox();
			this.label15 = new System.Windows.Forms.Label();
			this.chkEmulation = new System.Windows.Forms.CheckBox();
			this.label14 = new System.Windows.Forms.Label();
			this.mainMenu2 = new System.Windows.Forms.MainMenu();
			this.tabPage4.SuspendLayout();
			this.tabPage3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.secPartnerDTable)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.simRegDTable)).BeginInit();
			this.tabPage2.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage8.SuspendLayout();
			this.tabPage5.SuspendLayout();
			this.tabPage6.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tblFolders)).BeginInit();
			this.tabPage11.SuspendLayout();
			this.tabPage9.SuspendLayout();
			this.tabPage10.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage7.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			this.mainMenu1.MenuItems.Add(this.menuItem2);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Cancel";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Save";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// tabPage4
			// 
			this.tabPage4.Controls.Add(this.runScript);
			this.tabPage4.Controls.Add(this.gpsCheck);
			this.tabPage4.Controls.Add(this.enableSecurity);
			this.tabPage4.Controls.Add(this.deleteContent);
			this.tabPage4.Controls.Add(this.lockPhone);
			this.tabPage4.Controls.Add(this.label9);
			this.tabPage4.Location = new System.Drawing.Point(0, 0);
			this.tabPage4.Name = "tabPage4";
			this.tabPage4.Size = new System.Drawing.Size(232, 242);
			this.tabPage4.Text = "Security Settings";
			this.tabPage4.Click += new System.EventHandler(this.tabPage4_Click);
			// 
			// runScript
			// 
			this.runScript.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.runScript.Location = new System.Drawing.Point(7, 125);
			this.runScript.Name = "runScript";
			this.runScript.Size = new System.Drawing.Size(209, 17);
			this.runScript.TabIndex = 9;
			this.runScript.Text = "Run scripts on SIM Change";
			// 
			// gpsCheck
			// 
			this.gpsCheck.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.gpsCheck.Location = new System.Drawing.Point(7, 101);
			this.gpsCheck.Name = "gpsCheck";
			this.gpsCheck.Size = new System.Drawing.Size(209, 18);
			this.gpsCheck.TabIndex = 7;
			this.gpsCheck.Text = "Notify GPS Location on SIM Change";
			// 
			// enableSecurity
			// 
			this.enableSecurity.Checked = true;
			this.enableSecurity.CheckState = System.Windows.Forms.CheckState.Checked;
			this.enableSecurity.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.enableSecurity.Location = new System.Drawing.Point(7, 36);
			this.enableSecurity.Name = "enableSecurity";
			this.enableSecurity.Size = new System.Drawing.Size(209, 23);
			this.enableSecurity.TabIndex = 5;
			this.enableSecurity.Text = "Enable Security";
			// 
			// deleteContent
			// 
			this.deleteContent.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.deleteContent.Location = new System.Drawing.Point(7, 79);
			this.deleteContent.Name = "deleteContent";
			this.deleteContent.Size = new System.Drawing.Size(225, 19);
			this.deleteContent.TabIndex = 3;
			this.deleteContent.Text = "Delete Contacts on SIM Change";
			this.deleteContent.CheckStateChanged += new System.EventHandler(this.deleteContent_CheckStateChanged);
			// 
			// lockPhone
			// 
			this.lockPhone.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.lockPhone.Location = new System.Drawing.Point(7, 53);
			this.lockPhone.Name = "lockPhone";
			this.lockPhone.Size = new System.Drawing.Size(209, 30);
			this.lockPhone.TabIndex = 2;
			this.lockPhone.Text = "Phone Unusable on SIM Change";
			this.lockPhone.CheckStateChanged += new System.EventHandler(this.lockPhone_CheckStateChanged);
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label9.Location = new System.Drawing.Point(0, 0);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(240, 33);
			this.label9.Text = "Security settings allows you to configure how is your phone going to be protected" +
				" from theft.";
			// 
			// tabPage3
			// 
			this.tabPage3.Controls.Add(this.button1);
			this.tabPage3.Controls.Add(this.dataGrid1);
			this.tabPage3.Controls.Add(this.button4);
			this.tabPage3.Controls.Add(this.button3);
			this.tabPage3.Controls.Add(this.label6);
			this.tabPage3.Location = new System.Drawing.Point(0, 0);
			this.tabPage3.Name = "tabPage3";
			this.tabPage3.Size = new System.Drawing.Size(232, 242);
			this.tabPage3.Text = "Partner Contact";
			this.tabPage3.Click += new System.EventHandler(this.tabPage3_Click);
			// 
			// button1
			// 
			this.button1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.button1.Location = new System.Drawing.Point(159, 134);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(72, 20);
			this.button1.TabIndex = 13;
			this.button1.Text = "Test SMS";
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// dataGrid1
			// 
			this.dataGrid1.BackgroundColor = System.Drawing.Color.Gray;
			this.dataGrid1.DataSource = this.secPartnerDTable;
			this.dataGrid1.Location = new System.Drawing.Point(7, 54);
			this.dataGrid1.Name = "dataGrid1";
			this.dataGrid1.Size = new System.Drawing.Size(224, 74);
			this.dataGrid1.TabIndex = 11;
			this.dataGrid1.TableStyles.Add(this.dataGridTableStyle1);
			// 
			// secPartnerDTable
			// 
			this.secPartnerDTable.Columns.AddRange(new System.Data.DataColumn[] {
																					this.dataColumn7,
																					this.dataColumn8});
			this.secPartnerDTable.DisplayExpression = "";
			this.secPartnerDTable.Prefix = "";
			this.secPartnerDTable.TableName = "secPartnerDTable";
			// 
			// dataColumn7
			// 
			this.dataColumn7.Caption = "Name";
			this.dataColumn7.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn7.ColumnName = "Name";
			this.dataColumn7.DataType = typeof(string);
			this.dataColumn7.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn7.Expression = "";
			this.dataColumn7.Prefix = "";
			// 
			// dataColumn8
			// 
			this.dataColumn8.Caption = "Number";
			this.dataColumn8.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn8.ColumnName = "Number";
			this.dataColumn8.DataType = typeof(string);
			this.dataColumn8.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn8.Expression = "";
			this.dataColumn8.Prefix = "";
			// 
			// dataGridTableStyle1
			// 
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn2);
			this.dataGridTableStyle1.GridColumnStyles.Add(this.dataGridTextBoxColumn1);
			this.dataGridTableStyle1.MappingName = "secPartnerDTable";
			// 
			// dataGridTextBoxColumn2
			// 
			this.dataGridTextBoxColumn2.Format = "";
			this.dataGridTextBoxColumn2.FormatInfo = null;
			this.dataGridTextBoxColumn2.HeaderText = "Name";
			this.dataGridTextBoxColumn2.MappingName = "Name";
			this.dataGridTextBoxColumn2.Width = 90;
			// 
			// dataGridTextBoxColumn1
			// 
			this.dataGridTextBoxColumn1.Format = "";
			this.dataGridTextBoxColumn1.FormatInfo = null;
			this.dataGridTextBoxColumn1.HeaderText = "Number";
			this.dataGridTextBoxColumn1.MappingName = "Number";
			this.dataGridTextBoxColumn1.NullText = "";
			this.dataGridTextBoxColumn1.Width = 110;
			// 
			// button4
			// 
			this.button4.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button4.Location = new System.Drawing.Point(83, 134);
			this.button4.Name = "button4";
			this.button4.Size = new System.Drawing.Size(72, 20);
			this.button4.TabIndex = 7;
			this.button4.Text = "Delete";
			this.button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// button3
			// 
			this.button3.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button3.Location = new System.Drawing.Point(5, 134);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(72, 20);
			this.button3.TabIndex = 6;
			this.button3.Text = "Add";
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label6.Location = new System.Drawing.Point(0, 0);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(240, 51);
			this.label6.Text = "Partner Contact allows you to add phone numbers where the will message to be sent" +
				" when an unauthorized SIM is used on this phone ";
			// 
			// simRegDTable
			// 
			this.simRegDTable.Columns.AddRange(new System.Data.DataColumn[] {
																				this.dataColumn9});
			this.simRegDTable.DisplayExpression = "";
			this.simRegDTable.Prefix = "";
			this.simRegDTable.TableName = "simRegDTable";
			// 
			// dataColumn9
			// 
			this.dataColumn9.Caption = "IMSI";
			this.dataColumn9.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn9.ColumnName = "IMSI";
			this.dataColumn9.DataType = typeof(string);
			this.dataColumn9.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn9.Expression = "";
			this.dataColumn9.Prefix = "";
			// 
			// dataColumn10
			// 
			this.dataColumn10.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn10.ColumnName = "";
			this.dataColumn10.DataType = typeof(string);
			this.dataColumn10.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn10.Expression = "";
			this.dataColumn10.Prefix = "";
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.label5);
			this.tabPage2.Controls.Add(this.renewPassword);
			this.tabPage2.Controls.Add(this.newPassword);
			this.tabPage2.Controls.Add(this.oldPassword);
			this.tabPage2.Controls.Add(this.label4);
			this.tabPage2.Controls.Add(this.label3);
			this.tabPage2.Controls.Add(this.label2);
			this.tabPage2.Location = new System.Drawing.Point(0, 0);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Size = new System.Drawing.Size(232, 242);
			this.tabPage2.Text = "Change Password";
			this.tabPage2.Click += new System.EventHandler(this.tabPage2_Click);
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(7, 113);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(113, 20);
			this.label5.Text = "Confirm Password :";
			// 
			// renewPassword
			// 
			this.renewPassword.Location = new System.Drawing.Point(126, 113);
			this.renewPassword.Name = "renewPassword";
			this.renewPassword.Size = new System.Drawing.Size(100, 21);
			this.renewPassword.TabIndex = 6;
			// 
			// newPassword
			// 
			this.newPassword.Location = new System.Drawing.Point(126, 85);
			this.newPassword.Name = "newPassword";
			this.newPassword.Size = new System.Drawing.Size(100, 21);
			this.newPassword.TabIndex = 4;
			// 
			// oldPassword
			// 
			this.oldPassword.Location = new System.Drawing.Point(126, 58);
			this.oldPassword.Name = "oldPassword";
			this.oldPassword.PasswordChar = '*';
			this.oldPassword.Size = new System.Drawing.Size(100, 21);
			this.oldPassword.TabIndex = 2;
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(7, 86);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(100, 20);
			this.label4.Text = "New Password :";
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(7, 58);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(113, 20);
			this.label3.Text = "Current Password :";
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label2.Location = new System.Drawing.Point(0, 0);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(240, 43);
			this.label2.Text = "Password settings allow you to change or set your password. Passwords are used w" +
				"hen unlocking or configuring your phone";
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage8);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Controls.Add(this.tabPage5);
			this.tabControl1.Controls.Add(this.tabPage3);
			this.tabControl1.Controls.Add(this.tabPage4);
			this.tabControl1.Controls.Add(this.tabPage6);
			this.tabControl1.Controls.Add(this.tabPage11);
			this.tabControl1.Controls.Add(this.tabPage9);
			this.tabControl1.Controls.Add(this.tabPage10);
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage7);
			this.tabControl1.Location = new System.Drawing.Point(0, 0);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(240, 268);
			this.tabControl1.TabIndex = 0;
			// 
			// tabPage8
			// 
			this.tabPage8.Controls.Add(this.pictureBox1);
			this.tabPage8.Controls.Add(this.label17);
			this.tabPage8.Controls.Add(this.label18);
			this.tabPage8.Controls.Add(this.label19);
			this.tabPage8.Location = new System.Drawing.Point(0, 0);
			this.tabPage8.Name = "tabPage8";
			this.tabPage8.Size = new System.Drawing.Size(240, 245);
			this.tabPage8.Text = "About";
			this.tabPage8.Click += new System.EventHandler(this.tabPage8_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(92, 7);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(42, 50);
			// 
			// label17
			// 
			this.label17.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label17.Location = new System.Drawing.Point(15, 106);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(218, 30);
			this.label17.Text = "Please choose the tabs below to continue.";
			// 
			// label18
			// 
			this.label18.Location = new System.Drawing.Point(26, 78);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(189, 18);
			this.label18.Text = "Created by Sam Example";
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label19.Location = new System.Drawing.Point(2, 60);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(234, 18);
			this.label19.Text = "SmartProtect 1.0b1";
			this.label19.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// tabPage5
			// 
			this.tabPage5.Controls.Add(this.insertedImsi);
			this.tabPage5.Controls.Add(this.simGrid);
			this.tabPage5.Controls.Add(this.btnUnregisterSim);
			this.tabPage5.Controls.Add(this.btnRegisterSim);
			this.tabPage5.Controls.Add(this.simLabel);
			this.tabPage5.Controls.Add(this.label7);
			this.tabPage5.Location = new System.Drawing.Point(0, 0);
			this.tabPage5.Name = "tabPage5";
			this.tabPage5.Size = new System.Drawing.Size(232, 242);
			this.tabPage5.Text = "SIM Registration";
			this.tabPage5.Click += new System.EventHandler(this.tabPage5_Click);
			// 
			// insertedImsi
			// 
			this.insertedImsi.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.insertedImsi.Location = new System.Drawing.Point(84, 142);
			this.insertedImsi.Name = "insertedImsi";
			this.insertedImsi.Size = new System.Drawing.Size(144, 20);
			this.insertedImsi.Text = ".";
			this.insertedImsi.ParentChanged += new System.EventHandler(this.label1_ParentChanged_2);
			// 
			// simGrid
			// 
			this.simGrid.BackgroundColor = System.Drawing.Color.Gray;
			this.simGrid.CaptionVisible = false;
			this.simGrid.DataSource = this.simRegDTable;
			this.simGrid.Location = new System.Drawing.Point(3, 56);
			this.simGrid.Name = "simGrid";
			this.simGrid.Size = new System.Drawing.Size(224, 57);
            this.simGrid.TabIndex = 20;
			this.simGrid.TableStyles.Add(this.dataGridTableStyle2);
			// 
			// dataGridTableStyle2
			// 
			this.dataGridTableStyle2.GridColumnStyles.Add(this.dataGridTextBoxColumn3);
			this.dataGridTableStyle2.MappingName = "simRegDTable";
			// 
			// dataGridTextBoxColumn3
			// 
			this.dataGridTextBoxColumn3.Format = "";
			this.dataGridTextBoxColumn3.FormatInfo = null;
			this.dataGridTextBoxColumn3.HeaderText = "SIM Card Number";
			this.dataGridTextBoxColumn3.MappingName = "IMSI";
			this.dataGridTextBoxColumn3.NullText = "";
			this.dataGridTextBoxColumn3.Width = 200;
			// 
			// btnUnregisterSim
			// 
			this.btnUnregisterSim.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnUnregisterSim.Location = new System.Drawing.Point(114, 119);
			this.btnUnregisterSim.Name = "btnUnregisterSim";
			this.btnUnregisterSim.Size = new System.Drawing.Size(100, 20);
			this.btnUnregisterSim.TabIndex = 19;
			this.btnUnregisterSim.Text = "Unregister SIM";
			this.btnUnregisterSim.Click += new System.EventHandler(this.button2_Click_1);
			// 
			// btnRegisterSim
			// 
			this.btnRegisterSim.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.btnRegisterSim.Location = new System.Drawing.Point(8, 119);
			this.btnRegisterSim.Name = "btnRegisterSim";
			this.btnRegisterSim.Size = new System.Drawing.Size(100, 20);
			this.btnRegisterSim.TabIndex = 15;
			this.btnRegisterSim.Text = "Register SIM";
			this.btnRegisterSim.Click += new System.EventHandler(this.btnRegisterSim_Click_1);
			// 
			// simLabel
			// 
			this.simLabel.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.simLabel.Location = new System.Drawing.Point(8, 142);
			this.simLabel.Name = "simLabel";
			this.simLabel.Size = new System.Drawing.Size(88, 20);
			this.simLabel.Text = "Inserted SIM :";
			this.simLabel.ParentChanged += new System.EventHandler(this.simLabel_ParentChanged);
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label7.Location = new System.Drawing.Point(0, 0);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(240, 53);
			this.label7.Text = "Every SIM card has a unique number called IMSI which can be used to identify if " +
				"your phone has been stolen. Click the button to Register or De-Register the SIM " +
				"";
			// 
			// tabPage6
			// 
			this.tabPage6.Controls.Add(this.button2);
			this.tabPage6.Controls.Add(this.button5);
			this.tabPage6.Controls.Add(this.chkFolderDelete);
			this.tabPage6.Controls.Add(this.label13);
			this.tabPage6.Controls.Add(this.dataSecFolders);
			this.tabPage6.Location = new System.Drawing.Point(0, 0);
			this.tabPage6.Name = "tabPage6";
			this.tabPage6.Size = new System.Drawing.Size(232, 242);
			this.tabPage6.Text = "Folder Security";
			// 
			// button2
			// 
			this.button2.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.button2.Location = new System.Drawing.Point(133, 136);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(100, 20);
			this.button2.TabIndex = 21;
			this.button2.Text = "Remove Folder";
			this.button2.Click += new System.EventHandler(this.button2_Click_2);
			// 
			// button5
			// 
			this.button5.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.button5.Location = new System.Drawing.Point(7, 136);
			this.button5.Name = "button5";
			this.button5.Size = new System.Drawing.Size(100, 20);
			this.button5.TabIndex = 20;
			this.button5.Text = "Add Folder";
			this.button5.Click += new System.EventHandler(this.button5_Click);
			// 
			// chkFolderDelete
			// 
			this.chkFolderDelete.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.chkFolderDelete.Location = new System.Drawing.Point(7, 112);
			this.chkFolderDelete.Name = "chkFolderDelete";
			this.chkFolderDelete.Size = new System.Drawing.Size(226, 18);
			this.chkFolderDelete.TabIndex = 8;
			this.chkFolderDelete.Text = "Auto-delete folders on SIM Change";
			this.chkFolderDelete.CheckStateChanged += new System.EventHandler(this.chkFolderDelete_CheckStateChanged);
			// 
			// label13
			// 
			this.label13.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label13.Location = new System.Drawing.Point(0, 0);
			this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(240, 29);
			this.label13.Text = "Setup folders that can be  automatically or manually deleted when your phone is " +
				"stolen.";
			// 
			// dataSecFolders
			// 
			this.dataSecFolders.BackgroundColor = System.Drawing.Color.Gray;
			this.dataSecFolders.DataSource = this.tblFolders;
			this.dataSecFolders.Location = new System.Drawing.Point(7, 32);
			this.dataSecFolders.Name = "dataSecFolders";
			this.dataSecFolders.Size = new System.Drawing.Size(226, 74);
			this.dataSecFolders.TabIndex = 0;
			this.dataSecFolders.TableStyles.Add(this.dataGridTableStyle3);
			// 
			// tblFolders
			// 
			this.tblFolders.Columns.AddRange(new System.Data.DataColumn[] {
																			  this.dataColumn11});
			this.tblFolders.DisplayExpression = "";
			this.tblFolders.Prefix = "";
			this.tblFolders.TableName = "tblFolders";
			// 
			// dataColumn11
			// 
			this.dataColumn11.ColumnMapping = System.Data.MappingType.Element;
			this.dataColumn11.ColumnName = "Folders";
			this.dataColumn11.DataType = typeof(string);
			this.dataColumn11.DateTimeMode = System.Data.DataSetDateTime.UnspecifiedLocal;
			this.dataColumn11.Expression = "";
			this.dataColumn11.Prefix = "";
			// 
			// dataGridTableStyle3
			// 
			this.dataGridTableStyle3.GridColumnStyles.Add(this.dataGridTextBoxColumn4);
			this.dataGridTableStyle3.MappingName = "tblFolders";
			// 
			// dataGridTextBoxColumn4
			// 
			this.dataGridTextBoxColumn4.Format = "";
			this.dataGridTextBoxColumn4.FormatInfo = null;
			this.dataGridTextBoxColumn4.HeaderText = "Folders";
			this.dataGridTextBoxColumn4.MappingName = "Folders";
			this.dataGridTextBoxColumn4.NullText = "";
			this.dataGridTextBoxColumn4.Width = 202;
			// 
			// tabPage11
			// 
			this.tabPage11.Controls.Add(this.button9);
			this.tabPage11.Controls.Add(this.button8);
			this.tabPage11.Controls.Add(this.label21);
			this.tabPage11.Controls.Add(this.mortScript);
			this.tabPage11.Controls.Add(this.label16);
			this.tabPage11.Location = new System.Drawing.Point(0, 0);
			this.tabPage11.Name = "tabPage11";
			this.tabPage11.Size = new System.Drawing.Size(232, 242);
			this.tabPage11.Text = "MortScript Location";
			// 
			// button9
			// 
			this.button9.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button9.Location = new System.Drawing.Point(141, 111);
			this.button9.Name = "button9";
			this.button9.Size = new System.Drawing.Size(92, 20);
			this.button9.TabIndex = 6;
			this.button9.Text = "Clear";
			this.button9.Click += new System.EventHandler(this.button9_Click);
			// 
			// button8
			// 
			this.button8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button8.Location = new System.Drawing.Point(7, 111);
			this.button8.Name = "button8";
			this.button8.Size = new System.Drawing.Size(87, 20);
			this.button8.TabIndex = 5;
			this.button8.Text = "Browse...";
			this.button8.Click += new System.EventHandler(this.button8_Click);
			// 
			// label21
			// 
			this.label21.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label21.Location = new System.Drawing.Point(7, 62);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(137, 19);
			this.label21.Text = "MortScript Location";
			// 
			// mortScript
			// 
			this.mortScript.Location = new System.Drawing.Point(7, 84);
			this.mortScript.Name = "mortScript";
			this.mortScript.Size = new System.Drawing.Size(226, 21);
			this.mortScript.TabIndex = 2;
			// 
			// label16
			// 
			this.label16.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label16.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label16.Location = new System.Drawing.Point(0, 0);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(240, 54);
			this.label16.Text = "Specify the location of the MortScript below. This allows SmartProtect to execute" +
				" scripts once your phone is stolen. Note that you need to install MortScript.";
			// 
			// tabPage9
			// 
			this.tabPage9.Controls.Add(this.button10);
			this.tabPage9.Controls.Add(this.button11);
			this.tabPage9.Controls.Add(this.label22);
			this.tabPage9.Controls.Add(this.preRun);
			this.tabPage9.Controls.Add(this.label20);
			this.tabPage9.Location = new System.Drawing.Point(0, 0);
			this.tabPage9.Name = "tabPage9";
			this.tabPage9.Size = new System.Drawing.Size(232, 242);
			this.tabPage9.Text = "Pre-Run MortScript";
			// 
			// button10
			// 
			this.button10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button10.Location = new System.Drawing.Point(141, 95);
			this.button10.Name = "button10";
			this.button10.Size = new System.Drawing.Size(92, 20);
			this.button10.TabIndex = 10;
			this.button10.Text = "Clear";
			this.button10.Click += new System.EventHandler(this.button10_Click);
			// 
			// button11
			// 
			this.button11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button11.Location = new System.Drawing.Point(7, 95);
			this.button11.Name = "button11";
			this.button11.Size = new System.Drawing.Size(87, 20);
			this.button11.TabIndex = 9;
			this.button11.Text = "Browse...";
			this.button11.Click += new System.EventHandler(this.button11_Click);
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label22.Location = new System.Drawing.Point(7, 46);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(137, 19);
			this.label22.Text = "Pre-Run";
			// 
			// preRun
			// 
			this.preRun.Location = new System.Drawing.Point(7, 68);
			this.preRun.Name = "preRun";
			this.preRun.Size = new System.Drawing.Size(226, 21);
			this.preRun.TabIndex = 8;
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label20.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label20.Location = new System.Drawing.Point(0, 0);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(240, 41);
			this.label20.Text = "Specify the scripts you wish to run  before the security is run, when your phone" +
				" is compromised.";
			// 
			// tabPage10
			// 
			this.tabPage10.Controls.Add(this.button12);
			this.tabPage10.Controls.Add(this.button13);
			this.tabPage10.Controls.Add(this.label23);
			this.tabPage10.Controls.Add(this.postRun);
			this.tabPage10.Controls.Add(this.label24);
			this.tabPage10.Location = new System.Drawing.Point(0, 0);
			this.tabPage10.Name = "tabPage10";
			this.tabPage10.Size = new System.Drawing.Size(232, 242);
			this.tabPage10.Text = "Post-Run MortScript";
			// 
			// button12
			// 
			this.button12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button12.Location = new System.Drawing.Point(141, 95);
			this.button12.Name = "button12";
			this.button12.Size = new System.Drawing.Size(92, 20);
			this.button12.TabIndex = 15;
			this.button12.Text = "Clear";
			this.button12.Click += new System.EventHandler(this.button12_Click);
			// 
			// button13
			// 
			this.button13.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button13.Location = new System.Drawing.Point(7, 95);
			this.button13.Name = "button13";
			this.button13.Size = new System.Drawing.Size(87, 20);
			this.button13.TabIndex = 14;
			this.button13.Text = "Browse...";
			this.button13.Click += new System.EventHandler(this.button13_Click);
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label23.Location = new System.Drawing.Point(7, 46);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(137, 19);
			this.label23.Text = "Post-Run";
			// 
			// postRun
			// 
			this.postRun.Location = new System.Drawing.Point(7, 68);
			this.postRun.Name = "postRun";
			this.postRun.Size = new System.Drawing.Size(226, 21);
			this.postRun.TabIndex = 13;
			// 
			// label24
			// 
			this.label24.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label24.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label24.Location = new System.Drawing.Point(0, 0);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(240, 41);
			this.label24.Text = "Specify the scripts you wish to run  after the security is run, when your phone " +
				"is compromised.";
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.label8);
			this.tabPage1.Controls.Add(this.fullName);
			this.tabPage1.Controls.Add(this.label12);
			this.tabPage1.Controls.Add(this.intervalMessage);
			this.tabPage1.Controls.Add(this.label11);
			this.tabPage1.Controls.Add(this.label10);
			this.tabPage1.Controls.Add(this.addMessage);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Location = new System.Drawing.Point(0, 0);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Size = new System.Drawing.Size(232, 242);
			this.tabPage1.Text = "Partner Message";
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label8.Location = new System.Drawing.Point(6, 55);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(57, 20);
			this.label8.Text = "My Name :";
			// 
			// fullName
			// 
			this.fullName.Location = new System.Drawing.Point(69, 54);
			this.fullName.Name = "fullName";
			this.fullName.Size = new System.Drawing.Size(164, 21);
			this.fullName.TabIndex = 16;
			// 
			// label12
			// 
			this.label12.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label12.Location = new System.Drawing.Point(174, 81);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(46, 20);
			this.label12.Text = "mins";
			// 
			// intervalMessage
			// 
            this.intervalMessage.DisplayMember = "30";
			this.intervalMessage.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.intervalMessage.Items.Add("5");
            this.intervalMessage.Items.Add("10");
            this.intervalMessage.Items.Add("15");
            this.intervalMessage.Items.Add("20");
            this.intervalMessage.Items.Add("25");
            this.intervalMessage.Items.Add("30");
            this.intervalMessage.Items.Add("45");
            this.intervalMessage.Items.Add("60");
			this.intervalMessage.Location = new System.Drawing.Point(124, 81);
			this.intervalMessage.Name = "intervalMessage";
			this.intervalMessage.Size = new System.Drawing.Size(44, 20);
			this.intervalMessage.TabIndex = 12;
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label11.Location = new System.Drawing.Point(6, 81);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(132, 14);
			this.label11.Text = "Send Message every :";
			// 
			// label10
			// 
			this.label10.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.label10.Location = new System.Drawing.Point(7, 146);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(199, 17);
			this.label10.Text = "Additional Message to your partner";
			// 
			// addMessage
			// 
			this.addMessage.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.addMessage.Location = new System.Drawing.Point(7, 107);
			this.addMessage.Multiline = true;
			this.addMessage.Name = "addMessage";
			this.addMessage.Size = new System.Drawing.Size(226, 36);
			this.addMessage.TabIndex = 11;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label1.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label1.Location = new System.Drawing.Point(0, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(240, 51);
			this.label1.Text = "Partner Message allows you to set the additional message that will be sent to th" +
				"e Partner Numbers. You need to specify your name as identification.";
			// 
			// tabPage7
			// 
			this.tabPage7.Controls.Add(this.chkAppend);
			this.tabPage7.Controls.Add(this.button7);
			this.tabPage7.Controls.Add(this.button6);
			this.tabPage7.Controls.Add(this.emulateFileName);
			this.tabPage7.Controls.Add(this.label15);
			this.tabPage7.Controls.Add(this.chkEmulation);
			this.tabPage7.Controls.Add(this.label14);
			this.tabPage7.Location = new System.Drawing.Point(0, 0);
			this.tabPage7.Name = "tabPage7";
			this.tabPage7.Size = new System.Drawing.Size(232, 242);
			this.tabPage7.Text = "Emulation Mode";
			// 
			// chkAppend
			// 
			this.chkAppend.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.chkAppend.Location = new System.Drawing.Point(7, 77);
			this.chkAppend.Name = "chkAppend";
			this.chkAppend.Size = new System.Drawing.Size(189, 16);
			this.chkAppend.TabIndex = 7;
			this.chkAppend.Text = "Don\'t Append logs but Overwrite";
			this.chkAppend.CheckStateChanged += new System.EventHandler(this.checkBox2_CheckStateChanged);
			// 
			// button7
			// 
			this.button7.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button7.Location = new System.Drawing.Point(134, 137);
			this.button7.Name = "button7";
			this.button7.Size = new System.Drawing.Size(97, 20);
			this.button7.TabIndex = 6;
			this.button7.Text = "View Log";
			this.button7.Click += new System.EventHandler(this.button7_Click);
			// 
			// button6
			// 
			this.button6.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.button6.Location = new System.Drawing.Point(7, 137);
			this.button6.Name = "button6";
			this.button6.Size = new System.Drawing.Size(103, 20);
			this.button6.TabIndex = 5;
			this.button6.Text = "Choose Location";
			this.button6.Click += new System.EventHandler(this.button6_Click);
			// 
			// emulateFileName
			// 
			this.emulateFileName.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.emulateFileName.Location = new System.Drawing.Point(7, 110);
			this.emulateFileName.Name = "emulateFileName";
			this.emulateFileName.ReadOnly = true;
			this.emulateFileName.Size = new System.Drawing.Size(224, 19);
			this.emulateFileName.TabIndex = 4;
			// 
			// label15
			// 
			this.label15.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
			this.label15.Location = new System.Drawing.Point(7, 96);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(224, 20);
			this.label15.Text = "Emulation Log Location :";
			// 
			// chkEmulation
			// 
			this.chkEmulation.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
			this.chkEmulation.Location = new System.Drawing.Point(7, 58);
			this.chkEmulation.Name = "chkEmulation";
			this.chkEmulation.Size = new System.Drawing.Size(189, 16);
			this.chkEmulation.TabIndex = 2;
			this.chkEmulation.Text = "Enable Emulation or Test Mode";
			this.chkEmulation.CheckStateChanged += new System.EventHandler(this.checkBox1_CheckStateChanged);
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.label14.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.label14.Location = new System.Drawing.Point(0, 0);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(240, 55);
			this.label14.Text = "Emulation mode allows you to test Smart Protects compatability with your device " +
				"without enabling it.  Note that PROTECTION IS NOT ENABLED on this mode.";
			// 
			// ConfigMain
			// 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.tabControl1);
			this.KeyPreview = true;
			this.Menu = this.mainMenu1;
			this.Name = "ConfigMain";
			this.Text = "SmartProtect Configuration";
			this.Load += new System.EventHandler(this.ConfigMain_Load);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ConfigMain_KeyDown);
			this.tabPage4.ResumeLayout(false);
			this.tabPage3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.secPartnerDTable)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.simRegDTable)).EndInit();
			this.tabPage2.ResumeLayout(false);
			this.tabControl1.ResumeLayout(false);
			this.tabPage8.ResumeLayout(false);
			this.tabPage5.ResumeLayout(false);
			this.tabPage6.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tblFolders)).EndInit();
			this.tabPage11.ResumeLayout(false);
			this.tabPage9.ResumeLayout(false);
			this.tabPage10.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage7.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Auto-size columns to contents

		/// <summary>
		/// Replaces the grid's table styles with one text column per DataTable column, each wide
		/// enough for its header and the widest of the scanned cells. Pass -1 to scan every row.
		/// Any exception is shown in a message box instead of being thrown. Because TableStyles is
		/// cleared, the designer headers and widths are lost, and headers become the raw column
		/// names such as "Number" or "Folders".
		/// </summary>
		public void SizeColumnsToContent(DataGrid dataGrid, int nRowsToScan)
		{
			// The Graphics object is needed for MeasureString and is disposed in the finally block
			// on every path.
			Graphics g = dataGrid.CreateGraphics();
			DataGridTableStyle tableStyle = new DataGridTableStyle();
			try
			{
				// Assumes the grid is bound directly to a DataTable; any other DataSource throws
				// InvalidCastException, which the catch reports.
				DataTable table = (DataTable)dataGrid.DataSource;
		        
		        
				// Limit the number of rows scanned
				if (-1 == nRowsToScan)
				{
					// -1 means scan every row; any other value is capped so the loop below never
					// indexes past the table. For example, 50 with 3 rows becomes 3.
					nRowsToScan = table.Rows.Count;
				}
				else
				{
					nRowsToScan = Math.Min(nRowsToScan, table.Rows.Count);
				}

				// Delete ALL the column styles -
				// we're going to make our own
				dataGrid.TableStyles.Clear();

				// Create a new table style to mirror the DataTable
				tableStyle.MappingName = table.TableName;

				// Now go through the columns of the DataTable and create
				// DataGridColumnStyles for them
		        
				// Also figure out the width each column should be
				for (int i = 0; i < table.Columns.Count; i++)
				{
					// Column order in the new style follows the DataTable's column order, not the
					// designer's order.
					DataColumn column = table.Columns[i];
		        
					// Create a column style and copy the value of the
					// .ColumnName property to both the .HeaderText and
					// .MappingName properties
					DataGridTextBoxColumn newColumn = new DataGridTextBoxColumn();
					// HeaderText and MappingName must both equal the column name; the MappingName
					// binds the style to the data.
					newColumn.HeaderText = column.ColumnName;
					newColumn.MappingName = column.ColumnName;

					// Get the initial width of the column,
					// based on the column name
					int columnWidth = (int)
						(g.MeasureString(newColumn.HeaderText, dataGrid.Font).Width);

					// Now calculate the width of the value in that column
					// for each of the first nRowsToScan rows
					for (int j = 0; j < nRowsToScan; j++)
					{
						// Rows are read by position, which matches the order the grid shows them
						// in because no sorting is set up here.
						DataRow row = table.Rows[j];
						// A DBNull cell is not null, so it passes this test; its ToString is the
						// empty string and measures as zero width.
						if (row[column.ColumnName] != null)
						{
							// Width is truncated to whole pixels. Example: header 38.7 → 38,
							// longest value 95.2 → 95, so the final width is 95 + 4 = 99.
							int nTempWidth = (int)
								(g.MeasureString(row.ItemArray[i].ToString(), dataGrid.Font).Width);
							// Increase the column width
							// only if this is greater
							// than what we already have
							columnWidth = Math.Max(columnWidth, nTempWidth);
						}
					}

					// Set the width of this column + 4px padding
					newColumn.Width = columnWidth + 4;
		        
					// Add the column to the table style
					tableStyle.GridColumnStyles.Add(newColumn);
				}
		        
				// Add the final table style to the DataGrid
				dataGrid.TableStyles.Add(tableStyle);
			}
			catch (Exception e)
			{
				// Errors are only shown; the grid keeps whatever styles were added before the
				// failure, possibly none after the Clear.
				MessageBox.Show(e.Message);
			}
			finally
			{
				// Clean up
				g.Dispose();
			}
		}
		#endregion
		private void radioButton1_CheckedChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Picks a contact with a mobile number through the platform contact chooser and appends a
		/// Name/Number row unless that number is already listed.
		/// </summary>
		private void button3_Click(object sender, System.EventArgs e)
		{			
			ChooseContactDialog contactDialog = new ChooseContactDialog();  
			contactDialog.ChoosePropertyText = "Select a contact";
			contactDialog.ChooseContactOnly = true;
			// Owner is the Add button; the re-enabling below always restores it after the dialog.
			contactDialog.Owner = this.button3;
			contactDialog.Title = "Choose a Contact";
			// Limits the dialog to contacts that have a mobile number, so SelectedPropertyValue is
			// that number.
			contactDialog.RequiredProperties = new[] { 
				ContactProperty.MobileTelephoneNumber
			};
				
				
			// Cancel leaves the table unchanged.
			if (contactDialog.ShowDialog() == DialogResult.OK)
			{	

				DataRowCollection dataRows = this.secPartnerDTable.Rows;
				foreach(DataRow temp in dataRows)
				{	
					// Duplicates are matched on the exact number string, so the same contact under
					// another name is still refused, while "555 0100" and "5550100" both pass.
					String val = (String)temp["Number"];
					if(val.Equals(contactDialog.SelectedPropertyValue))
					{
						MessageBox.Show("Contact already exist. Please choose another contact" , "Contact", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
						this.button3.Enabled = true;
						return;
					}
				}	
			
				DataRow add = this.secPartnerDTable.NewRow();
				add["Name"] = contactDialog.SelectedContactName;
				add["Number"] = contactDialog.SelectedPropertyValue;
				this.secPartnerDTable.Rows.Add(add);
				// Resized after each add so the longest name or number stays fully visible.
				this.SizeColumnsToContent(this.dataGrid1,-1);
			}
			this.button3.Enabled = true;
		}

		private void partnershipBindingSource_CurrentChanged(object sender, System.EventArgs e)
		{
		
		}

		private void simPartnershipSource_CurrentChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Deletes the row at the grid's current position; the grid index is used straight against
		/// the table's Rows, which holds only while the grid shows rows in table order.
		/// </summary>
		private void button4_Click(object sender, System.EventArgs e)
		{
			if( this.secPartnerDTable.Rows.Count>0)
			{
				// CurrentRowIndex is -1 when nothing is selected, so nothing is removed.
				if(this.dataGrid1.CurrentRowIndex>=0)
				{
					DataRow remove = ((DataTable)this.dataGrid1.DataSource).Rows[this.dataGrid1.CurrentRowIndex];
					this.secPartnerDTable.Rows.Remove( remove );								
					this.SizeColumnsToContent(this.dataGrid1,-1);
				}
			}
		}

		/// <summary>
		/// Copies the stored settings into the form. It decides first-time mode, reloads the three
		/// tables from the stored arrays, shows the inserted SIM's IMSI and then sets the options
		/// with enabling raised so no warnings pop up.
		/// </summary>
		private void ConfigMain_Load(object sender, System.EventArgs e)
		{
			String version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			this.label19.Text = "SmartProtect ver. " + version;
			
			// Stretches the tab control to the form's height.
			tabControl1.Height = this.Height;
			SmartSuiteRegistryManager rManager = new SmartSuiteRegistryManager();
			SmartRegistry rgs = rManager.getRegistry();
			// Name is read from the stored registry before any first-time replacement below, so a
			// stored name still shows on a fresh setup.
			this.fullName.Text = rgs.FullName;
			String text = "";
			String passKey = "";
			passKey = rgs.PasswordKey;

			if (rgs==null)
			{
				text = "";
				passKey = "";
			}
			else
			{
				// A null key is treated like an empty one, so both lead to first-time mode below.
				if(passKey == null) passKey = "";
				if(!(passKey.Equals("")))
				{
					passKey = rgs.PasswordKey;	
					if(rgs.Password == null) rgs.Password = "";					
				}
			
				if(!(passKey.Equals("")))
				{	text  = passKey;	}
				else
				{	text  = "";	}
			}
			
			// No stored password key means first-time setup.
			if(text.Trim().Equals(""))
			{	
				//If Registry is empty, prompt user to fill in dataset.				
				rgs = new SmartRegistry();
				// There is no current password to confirm yet, so its box and label are hidden.
				// Save's first-time branch never reads them.
				this.oldPassword.Visible = false;
				isFirstTime = true;			
				this.label3.Visible = false;		
			}

			// The designer tables may hold rows from a previous load, so they are emptied before
			// refilling.
			this.simRegDTable.Clear();
			this.secPartnerDTable.Clear();
			this.tblFolders.Clear();

			//--------Get SIM Set----------------//
			for(int x=0; x<rgs.ImsiCount; x++)
			{
				DataRow newRow = this.simRegDTable.NewRow();
				newRow["IMSI"] = rgs.Imsi[x];
				this.simRegDTable.Rows.Add(newRow);
			}

			for(int x=0; x<rgs.FolderCount; x++)
			{
				DataRow newRow = this.tblFolders.NewRow();
				newRow["Folders"] = rgs.Folders[x];
				this.tblFolders.Rows.Add(newRow);
			}

			// Call the SizeColumnsToContent method
			SizeColumnsToContent(this.dataSecFolders, -1);

			//-------Get Contacts Set-----------//			
			for(int x=0; x<rgs.ContactNumCount; x++)
			{
				DataRow newRow = this.secPartnerDTable.NewRow();
				String temp = rgs.ContactNum[x];
				// Each stored contact is "Name;Number", as written by Save. For example,
				// "Home;5550100" gives Name "Home" and Number "5550100". An entry with no ';' has
				// no temp1[1] and throws.
				String[] temp1 = temp.Split(';');				
				newRow["Name"] = temp1[0];
				newRow["Number"] = temp1[1];
				this.secPartnerDTable.Rows.Add(newRow);
			}
			// Call the SizeColumnsToContent method
			SizeColumnsToContent(this.dataGrid1, -1);			

			// Current SIM identity; the IMSI is shown so the user can see what Register SIM would
			// add.
			PhoneInfo.GetInfo(out manufacturer,out model,out revision,out imei,out imsi);
			this.insertedImsi.Text = imsi;

			// Raised so that setting Checked below does not trigger the warning dialogs in the
			// CheckStateChanged handlers.
			enabling = true;

			if(rgs.DeleteFolders)
				this.chkFolderDelete.Checked = true;
			else
                this.chkFolderDelete.Checked = false;
			

			if(rgs.LockPhoneSimChange)
				this.lockPhone.Checked = true;
			else
				this.lockPhone.Checked = false;

			// Numeric minutes become text; Save converts back with Convert.ToInt16.
			this.intervalMessage.Text = rgs.MinutesInterval + "";

			if(rgs.DeleteContents)
				this.deleteContent.Checked = true;
			else
				this.deleteContent.Checked = false;

			if(rgs.NotifyGpsLocation)
				this.gpsCheck.Checked = true;
			else
				this.gpsCheck.Checked = false;

			this.chkEmulation.Checked= rgs.EmulationMode;
			this.chkAppend.Checked = rgs.OverwriteEmulationLog;
			this.emulateFileName.Text=rgs.EmulationLogLocation;
			this.mortScript.Text = rgs.MortScriptLocation;
			this.preRun.Text = rgs.PreScript;
			this.postRun.Text = rgs.PostScript;
			this.runScript.Checked = rgs.RunScript;
			
			this.addMessage.Text = rgs.AddMessages;

			this.enableSecurity.Checked = rgs.SecurityEnabled;

			// From here on, a user's change to a protected option prompts again.
			enabling = false;

		}

		/// <summary>
		/// Save. It validates in a fixed order and jumps to the tab at fault on the first failure,
		/// then writes every setting into a SmartRegistry, derives the password key and stores it.
		/// Finally it may offer one reboot. The SelectedIndex values follow the order tabs were
		/// added: 1 password, 2 SIM, 3 partner contact, 5 folders, 6 MortScript, 7 pre-run, 9
		/// partner message, 10 emulation. Reordering tabs breaks these jumps.
		/// </summary>
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			// Save all data.
			SmartSuiteRegistryManager rManager = new SmartSuiteRegistryManager();
			// Starts from the stored registry, so any field the code below leaves unset keeps its
			// saved value.
			SmartRegistry rgs = rManager.getRegistry();
			DialogResult result;

			
			if(isFirstTime)
			{
				// A fresh setup must set a password; the old-password check is skipped because
				// none exists.
				if(this.newPassword.Text.Trim().Equals(""))
				{
					MessageBox.Show("Since this is your first time to setup, you need to fill in the password. Please fill in the password", "Error. Password Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);						
					tabControl1.SelectedIndex = 1;
					return;
				}

				// Texts are compared after trimming, so "abc " and "abc" count as matching, but
				// the untrimmed new text is what gets stored.
				if(!(this.newPassword.Text.Trim().Equals(this.renewPassword.Text.Trim())))
				{
					MessageBox.Show("Cannot Save. New and Confirm password is incorrect.", "Error. Password Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);						
					tabControl1.SelectedIndex = 1;
					return;
				}					
			
				// At least one SIM must be registered, or nothing would count as authorized.
				if(this.simRegDTable.Rows.Count<=0)
				{
					MessageBox.Show("Cannot Save. You must register your SIM Number before saving.", "Error in Saving Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					tabControl1.SelectedIndex=2;
					return;
				}


				if(this.secPartnerDTable.Rows.Count<=0)
				{
					MessageBox.Show("Cannot Save. You must define atleast one mobile phone under Partner Contact Tab.", "Error in Saving Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					tabControl1.SelectedIndex=3;
					return;
				}

				// Script paths are checked and copied only when scripts are enabled; otherwise the
				// registry keeps its previous paths.
				if(this.runScript.Checked)
				{
					if(this.mortScript.Text.Trim().Equals(""))
					{
						tabControl1.SelectedIndex=6;
						MessageBox.Show("Cannot Save. You have selected to run a Script. You must specify the location of the MortScript.exe file.");
						return;
					}

					// Either script is enough; both empty is refused and the Pre-Run tab is shown.
					if(this.preRun.Text.Trim().Equals("") && this.postRun.Text.Trim().Equals(""))
					{
						tabControl1.SelectedIndex = 7;
						MessageBox.Show("Cannot Save. You have not specified any script to run. You must specify either a Pre-Run or Post-Run Script.");
						return;
					}

					rgs.MortScriptLocation = this.mortScript.Text;
					rgs.PreScript = this.preRun.Text;
					rgs.PostScript = this.postRun.Text;
				}

				if(this.fullName.Text.Trim().Equals(""))
				{
					MessageBox.Show("Cannot Save. You must specify your name on the Partner Message tab.", "Error in Saving Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					tabControl1.SelectedIndex=9;
					return;
				}

				if(this.tblFolders.Rows.Count<=0)
				{
					// Only a suggestion: Yes returns to the folder tab without saving, No
					// continues.
					result = MessageBox.Show("You have not set any protected folders under Folder Security. Do you want to set it now ?", "Security Enable", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if(result.Equals(DialogResult.Yes))
					{
						tabControl1.SelectedIndex=5;
						return;
					}
				}
				if(!this.enableSecurity.Checked)
				{
					// Yes sets both the registry value and the check box; the check box value is
					// the one copied again before storing.
					result = MessageBox.Show("Security has not been enabled. Do you wish to enable the security ?", "Security Enable", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if(result.Equals(DialogResult.Yes))
					{
						rgs.SecurityEnabled = true;
						this.enableSecurity.Checked = true;
					}
				}

				rgs.FullName =this.fullName.Text;

				rgs.Password = this.newPassword.Text;					
			}
			else
			{
				// All three password boxes blank means the password is unchanged; any text in any
				// of them starts a full change check.
				if(this.oldPassword.Text.Trim().Equals("") && this.newPassword.Text.Trim().Equals("") && this.renewPassword.Text.Trim().Equals(""))
				{
					//No changes to Password.						
					rgs.Password = rgs.Password;
				}
				else
				{
					// The typed old password is checked against the stored encrypted password and
					// key before any other password rule, so a wrong old password is reported
					// first.
					if(!(new SecurityManager().authenticate(this.oldPassword.Text, rgs.EncPassword, rgs.PasswordKey)))
					{
						tabControl1.SelectedIndex = 1;
						MessageBox.Show("Cannot Save. Old Password is invalid", "Error. Password Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);						
						return;
					}

					if(this.oldPassword.Text.Trim().Equals(""))
					{
						tabControl1.SelectedIndex = 1;
						MessageBox.Show("Cannot Save. Old Password is invalid", "Error. Password Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);						
						return;
					}

					if(!(this.newPassword.Text.Trim().Equals(this.renewPassword.Text.Trim())))
					{
						tabControl1.SelectedIndex = 1;
						MessageBox.Show("Cannot Save. New and Confirm password is incorrect.", "Error. Password Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);						
						return;
					}					

					if(this.newPassword.Text.Trim().Equals(""))
					{
						tabControl1.SelectedIndex = 1;
						MessageBox.Show("Cannot Save. Password cannot be empty.", "Error. Password Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);						
						return;
					}

					// The untrimmed new text is stored; the key is derived from it further down.
					rgs.Password = this.newPassword.Text;
				}

				// Same script rules as the first-time branch.
				if(this.runScript.Checked)
				{
					if(this.mortScript.Text.Trim().Equals(""))
					{
						tabControl1.SelectedIndex=6;
						MessageBox.Show("Cannot Save. You have selected to run a Script. You must specify the location of the MortScript.exe file.");
						return;
					}

					if(this.preRun.Text.Trim().Equals("") && this.postRun.Text.Trim().Equals(""))
					{
						tabControl1.SelectedIndex = 7;
						MessageBox.Show("Cannot Save. You have not specified any script to run. You must specify either a Pre-Run or Post-Run Script.");
						return;
					}											
					
					rgs.MortScriptLocation = this.mortScript.Text;
					rgs.PreScript = this.preRun.Text;
					rgs.PostScript = this.postRun.Text;
				}	
				
				if(this.fullName.Text.Trim().Equals(""))
				{
					tabControl1.SelectedIndex = 9;					
					MessageBox.Show("Cannot Save. You must specify your name on the Partner Message tab.");
					return;
				}

				rgs.FullName = this.fullName.Text;

				// In this branch the partner check comes before the SIM check, so the tab shown
				// first differs from first-time mode when both are missing.
				if(this.secPartnerDTable.Rows.Count<=0)
				{
					tabControl1.SelectedIndex = 3;
					MessageBox.Show("Cannot Save. You must define atleast one mobile phone under Partner Contact Tab.", "Error in Saving Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);						
					return;
				}

				if(this.simRegDTable.Rows.Count<=0)
				{
					MessageBox.Show("Cannot Save. You must register your SIM Number before saving.", "Error in Saving Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);						
					tabControl1.SelectedIndex = 2;
					return;
				}

				if(this.tblFolders.Rows.Count<=0)
				{
					result = MessageBox.Show("You have not set any protected folders under Folder Security. Do you want to set it now ?", "Security Enable", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if(result.Equals(DialogResult.Yes))
					{
						tabControl1.SelectedIndex=5;
						return;
					}
				}

				if(!this.enableSecurity.Checked)
				{
					result = MessageBox.Show("Security has not been enabled. Do you wish to enable the security ?", "Security Enable", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
					if(result.Equals(DialogResult.Yes))
					{
						rgs.SecurityEnabled = true;
						this.enableSecurity.Checked = true;
					}
				}
			}

			// Emulation needs a second confirmation at save time, defaulting to No. Declining
			// clears both emulation boxes, shows the emulation tab and does not save.
			if(this.chkEmulation.Checked)
			{
				result = MessageBox.Show("WARNING : Emulation Mode has been enabled. Your security will be running on emulation mode and your phone will not be protected. This is normally used to test SmartProtect for your phone. Are you sure you want to do this ?", "Security Enable", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
				if(result.Equals(DialogResult.Yes))
				{
					rgs.EmulationMode = chkEmulation.Checked;
				}
				else
				{
					rgs.EmulationMode = false;
					this.chkAppend.Checked = false;
					this.chkEmulation.Checked = false;
					this.tabControl1.SelectedIndex = 10;
					return;
				}
			}
			else
			{
				rgs.EmulationMode = false;
			}

			// Stored whether or not emulation is on.
			rgs.OverwriteEmulationLog = this.chkAppend.Checked;

			String fileName = this.emulateFileName.Text;
			if(fileName == null) fileName = "";

			// A blank log path blocks saving only with emulation on; otherwise the stored location
			// is left as it was.
			if(fileName.Trim().Equals(""))
			{
				if(this.chkEmulation.Checked)
				{
					MessageBox.Show("Emulation Mode is enabled but you have not specified a log directory. Kindly specify a log directory.", "Error. Log Location Missing", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);					
					this.tabControl1.SelectedIndex = 10;
					return;
				}
			}
			else
			{
				rgs.EmulationLogLocation= fileName;
			}
			
			// Count and array are written together, so the stored count always matches the array
			// length that Load's loop relies on.
			int count = this.simRegDTable.Rows.Count;
			rgs.ImsiCount=count;
			imsis = new String[count];
			int index = 0;			
			DataRowCollection temp = this.simRegDTable.Rows;
			String val;

			foreach(DataRow temp2 in temp)
			{
				// The cast assumes every IMSI cell holds a string; a DBNull cell throws
				// InvalidCastException.
				val = (String) temp2["IMSI"];
				imsis[index]=val;
				index++;
			}


			//--------Get Folders--------//

			count = this.tblFolders.Rows.Count;
			rgs.FolderCount = count;
			folders = new String[count];
			index = 0;			
			temp = this.tblFolders.Rows;
			String val3;

			foreach(DataRow temp2 in temp)
			{
				val3 = (String) temp2["Folders"];
				folders[index]=val3;
				index++;
			}


			//--------Get Contacts-------//
			count = this.secPartnerDTable.Rows.Count;
			rgs.ContactNumCount=count;
			index=0;
			contacts = new String[count];
			temp= this.secPartnerDTable.Rows;
			String val1;
			String val2;
				
			foreach(DataRow temp2 in temp)
			{
				val1 = (String) temp2["Number"];
				val2 = (String) temp2["Name"];
				// Joined as "Name;Number", the format Load splits.
				contacts[index]=val2 + ";" + val1;
				index++;
			}

			rgs.Imsi = imsis;

			rgs.ContactNum = contacts;			

			//--------Get Folders-------//
			rgs.Folders = folders;

			//--------Security Check on Registers-----//

			rgs.LockPhoneSimChange = this.lockPhone.Checked;		
			
			rgs.DeleteFolders = this.chkFolderDelete.Checked;

			rgs.DeleteContents = this.deleteContent.Checked;

			rgs.NotifyGpsLocation = this.gpsCheck.Checked;			

			rgs.RunScript = this.runScript.Checked;

			try
			{
				// The combo box can be typed into, so the text may not be a number. For example,
				// "45" gives 45, while "abc" or a value above 32767 throws and nothing is saved.
				rgs.MinutesInterval = Convert.ToInt16(this.intervalMessage.Text);
			}
			catch(Exception)
			{
				tabControl1.SelectedIndex = 9;
				MessageBox.Show("Cannot Save. The message interval on the Partner Message tab must be a number of minutes.", "Error in Saving Configuration", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}

			rgs.AddMessages = this.addMessage.Text;

			// Copied last from the check box, so a Yes to the enable prompt above is kept because
			// the box was checked too.
			rgs.SecurityEnabled = this.enableSecurity.Checked;
			
			// Set Password Key
			SecurityManager secManager = new SecurityManager();
			try
			{
				// The key is derived from whichever password is in rgs: the new one, or the stored
				// one when unchanged. An error stops the save before anything is written.
				rgs.PasswordKey= secManager.deriveKeyFromPassword(rgs.Password);
			}
			catch(Exception passError)
			{
				MessageBox.Show("Cannot Save. " + passError.Message, "Error. Password Invalid", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				return;
			}

			// Nothing reaches storage before this call; every earlier return leaves the stored
			// settings untouched.
			rManager.setRegistry(rgs);
			
			MessageBox.Show("Settings saved.","Save",MessageBoxButtons.OK,MessageBoxIcon.None,MessageBoxDefaultButton.Button1);
			// First-time save clears both update flags, so only this reboot prompt is offered.
			if(isFirstTime)
			{
				Constants.ISUPDATED = false;
				Constants.ACTRULESLOADED = false;

				result = MessageBox.Show("Reboot is required to set the settings and activate the protection. Reboot ?","Reboot Required",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				if(result.Equals(DialogResult.Yes))
				{
					ResetPocketPC();
				}
			}

			// The upgrade prompt clears ACTRULESLOADED, so at most one of the three reboot prompts
			// ever appears.
			if(Constants.ISUPDATED)
			{
				Constants.ACTRULESLOADED = false;

				result = MessageBox.Show("We've detected that this is an upgrade. Reboot is required to set the settings and activate the protection. Reboot ?","Reboot Required",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				if(result.Equals(DialogResult.Yes))
				{
					ResetPocketPC();
				}
			}

			if(Constants.ACTRULESLOADED)
			{
				result = MessageBox.Show("SMS Rules has been reloaded because it does not exists. It requires a reboot. Reboot ?","Reboot Required",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				if(result.Equals(DialogResult.Yes))
				{
					ResetPocketPC();
				}
			}

			// Reached after any reboot prompt, including when ResetPocketPC returns.
			this.Close();
		}

		private void tabPage4_Click(object sender, System.EventArgs e)
		{
		
		}

		private void tabPage2_Click(object sender, System.EventArgs e)
		{
		
		}	

		/// <summary>
		/// Adds the inserted SIM's IMSI to the registered list. A null IMSI does nothing, a blank
		/// one is reported, and one already listed is refused. The SIM grid is not resized.
		/// </summary>
		private void btnRegisterSim_Click_1(object sender, System.EventArgs e)
		{
			PhoneInfo.GetInfo(out manufacturer,out model,out revision,out imei,out imsi);

			if(imsi != null)
			{
				if (!imsi.Trim().Equals(""))
				{			
					DataRowCollection tempT = this.simRegDTable.Rows;
					String tempV;
			
					foreach(DataRow tempT2  in tempT)
					{
						tempV = (String) tempT2["IMSI"];
						// Exact string match, so the same IMSI with extra spaces would count as a
						// new entry.
						if(tempV.Equals(imsi))
						{
							MessageBox.Show("SIM Already Registerd. Cannot register again.", "IMSI", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
							this.btnRegisterSim.Enabled = true;
							return;
						}
					}			

					DataRow add = this.simRegDTable.NewRow();
					add["IMSI"] = imsi;
				
					this.simRegDTable.Rows.Add(add);
				}
				else
				{
					MessageBox.Show("SIM Card is Empty. Your SIM Card cannot be registered", "SIM Card Empty", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
				}
			}
		}

		/// <summary>
		/// Cancel discards edits. During first-time setup it exits the whole application, so the
		/// protection never starts unconfigured. Otherwise it may offer the same reboot prompts as
		/// Save, then closes.
		/// </summary>
		private void menuItem1_Click(object sender, System.EventArgs e)
		{	
			if(isFirstTime)
			{
				Application.Exit();
				return;
			}

			if(Constants.ISUPDATED)
			{
				// Cleared so that only one reboot prompt appears when both flags are set.
				Constants.ACTRULESLOADED = false;

				DialogResult result = MessageBox.Show("We've detected that this is an upgrade. Reboot is required to set the settings and activate the protection. Reboot ?","Reboot Required",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				if(result.Equals(DialogResult.Yes))
				{
					ResetPocketPC();
				}
			}

			if(Constants.ACTRULESLOADED)
			{
			
				DialogResult result = MessageBox.Show("SMS Rules has been reloaded because it does not exists. It requires a reboot. Reboot ?","Reboot Required",MessageBoxButtons.YesNo,MessageBoxIcon.Question,MessageBoxDefaultButton.Button1);
				if(result.Equals(DialogResult.Yes))
				{
					ResetPocketPC();
				}
			}

			this.Close();
		}

		/// <summary>
		/// Sends Constants.SAMPLE_TEXT_MESSAGE to the partner table's numbers; a negative return
		/// from sendSms is treated as failure. With no partners it does nothing.
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			int returnVal=0;
			if(this.secPartnerDTable.Rows.Count>0)
			{
				returnVal  = SMSManager.sendSms(this.secPartnerDTable,Constants.SAMPLE_TEXT_MESSAGE);

				if(returnVal<0)
				{
					MessageBox.Show("Error in sending a Test SMS. Please check your phone if it is connected to the network", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					return;
				}

				MessageBox.Show("SMS Sent. Please check if the recipient received the SMS.", "Test SMS Sent", MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
			}

		}

		private void label1_ParentChanged(object sender, System.EventArgs e)
		{						
		}

		private void label1_ParentChanged_1(object sender, System.EventArgs e)
		{
		
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			this.tabPage2.Show();
		}

		private void simLabel_ParentChanged(object sender, System.EventArgs e)
		{
		
		}													   

		/// <summary>
		/// Unregister SIM: removes the selected IMSI row, relying on the grid index matching the
		/// table order.
		/// </summary>
		private void button2_Click_1(object sender, System.EventArgs e)
		{
			if( this.simRegDTable.Rows.Count>0)
			{
				if(this.simGrid.CurrentRowIndex>=0)
				{
					DataRow remove = ((DataTable)this.simGrid.DataSource).Rows[this.simGrid.CurrentRowIndex];
					this.simRegDTable.Rows.Remove( remove );								
				}
			}
		}


		private void label1_ParentChanged_2(object sender, System.EventArgs e)
		{
		
		}

		private void ConfigMain_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
        }

		/// <summary>
		/// Adds a directory to the protected list through a folder-only chooser and refuses an
		/// exact duplicate path.
		/// </summary>
		private void button5_Click(object sender, System.EventArgs e)
		{
			OpenFileDialogEx.OpenFileDialogEx openFileDialog = new OpenFileDialogEx.OpenFileDialogEx();			
			openFileDialog.Filter = "(Directory)";
			openFileDialog.Title = "Choose a Protected Directory :";
			DialogResult dlgResult = openFileDialog.ShowDialog();

			if (dlgResult == DialogResult.OK)
			{	

				DataRowCollection dataRows = this.tblFolders.Rows;
				foreach(DataRow temp in dataRows)
				{	
					String val = (String)temp["Folders"];
					// Plain string equality, so paths that differ only in letter case count as
					// different folders.
					if(val.Equals(openFileDialog.FileName))
					{
						MessageBox.Show("Folder already exist. Please choose another Folder" , "Folder Security", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
						this.button5.Enabled = true;
						return;
					}
				}	
			
				DataRow add = this.tblFolders.NewRow();
				add["Folders"] = openFileDialog.FileName;
				this.tblFolders.Rows.Add(add);
				this.SizeColumnsToContent(this.dataSecFolders,-1);
			}
		}

		/// <summary>
		/// Removes the selected folder. Once the list is empty, auto-delete is switched off because
		/// that option needs at least one folder.
		/// </summary>
		private void button2_Click_2(object sender, System.EventArgs e)
		{
			if( this.tblFolders.Rows.Count>0)
			{
				if(this.dataSecFolders.CurrentRowIndex>=0)
				{
					DataRow remove = ((DataTable)this.dataSecFolders.DataSource).Rows[this.dataSecFolders.CurrentRowIndex];
					this.tblFolders.Rows.Remove( remove );								
					this.SizeColumnsToContent(this.dataSecFolders,-1);					
				}
			}

			if(this.tblFolders.Rows.Count==0)
			{
				// Unchecking does not re-prompt: the CheckStateChanged handler only acts when the
				// box becomes checked.
				this.chkFolderDelete.Checked = false;
			}
		}

		private void tabPage3_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Guards turning on auto-delete. With no folders it refuses; otherwise it asks for
		/// confirmation, defaulting to No. Setting Checked back to false fires this handler again,
		/// which then does nothing because the box is unchecked.
		/// </summary>
		private void chkFolderDelete_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(!(enabling) && this.chkFolderDelete.Checked)
			{
				if(this.tblFolders.Rows.Count==0)
				{
					MessageBox.Show("You cannot choose this option until a folder has been added" , "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1);
					this.chkFolderDelete.Checked=false;
					return;
				}

				DialogResult result = MessageBox.Show("WARNING: This will delete your folders when an unregistered SIM Card is used. Please make sure that you have tested SmartProtect on Emulation Mode before enabling this feature. Enable this feature ?", "Delete Folders on SIM Change", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if(!(result.Equals(DialogResult.Yes)))
				{
					this.chkFolderDelete.Checked = false;
				}
			}
		}

		private void tabPage5_Click(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Confirmation before enabling contact deletion, defaulting to No, and skipped while Load
		/// is setting stored values.
		/// </summary>
		private void deleteContent_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(!(enabling) && this.deleteContent.Checked)
			{
				DialogResult result = MessageBox.Show("WARNING: This will delete your contacts when an unregistered SIM Card is used. Please make sure that you have tested SmartProtect on Emulation Mode before enabling this feature. Enable this feature ?", "Delete Contacts on SIM Change", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if(!(result.Equals(DialogResult.Yes)))
				{
					this.deleteContent.Checked = false;
				}
			}
		}

		/// <summary>
		/// Same confirmation pattern for locking the phone on SIM change.
		/// </summary>
		private void lockPhone_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(!(enabling) && this.lockPhone.Checked)
			{
				DialogResult result = MessageBox.Show("WARNING: This will lock your phone when an unregistered SIM Card is used. Please make sure that you have tested SmartProtect on Emulation Mode before enabling this feature. Enable this feature ?", "Lock phone on SIM Change", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if(!(result.Equals(DialogResult.Yes)))
				{
					this.lockPhone.Checked = false;
				}
			}
		}

		/// <summary>
		/// Picks a log directory and appends the fixed file name. For example, choosing \Storage
		/// gives \Storage\SmartProtectLog.html.
		/// </summary>
		private void button6_Click(object sender, System.EventArgs e)
		{
			OpenFileDialogEx.OpenFileDialogEx openFileDialog = new OpenFileDialogEx.OpenFileDialogEx();			
			openFileDialog.Filter = "(Directory)";
			openFileDialog.Title = "Choose a Log Directory :";
			DialogResult dlgResult = openFileDialog.ShowDialog();

			if (dlgResult == DialogResult.OK)
			{	
				emulateFileName.Text= openFileDialog.FileName + @"\SmartProtectLog.html";
			}
		}

		/// <summary>
		/// Stores the path in the shared Constants.LOGLOCATION before opening LogViewer modally, so
		/// it uses the path shown here even if unsaved. The viewer is disposed after it closes.
		/// </summary>
		private void button7_Click(object sender, System.EventArgs e)
		{
			String fileName = this.emulateFileName.Text;
			if(fileName == null) fileName = "";

			if(fileName.Trim().Equals(""))
			{
				MessageBox.Show("Logfile set is empty. Please try again");
				return;
			}
			Constants.LOGLOCATION = fileName;

			LogViewer log = new LogViewer();
			log.ShowDialog();
			log.Dispose();
		}

		/// <summary>
		/// Confirms turning on emulation, defaulting to No; Save asks a second time before storing
		/// it.
		/// </summary>
		private void checkBox1_CheckStateChanged(object sender, System.EventArgs e)
		{
			if(!(enabling) && this.chkEmulation.Checked)
			{
				DialogResult result = MessageBox.Show("WARNING: This option is used for TESTING purposes, to test the compatability of SmartProtect with your Phone. Security is DISABLED when this mode is enabled. Are you sure you want to continue ?", "Emulation Mode Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
				if(!(result.Equals(DialogResult.Yes)))
				{
					this.chkEmulation.Checked=false;
				}
			}
		
		}

		private void checkBox2_CheckStateChanged(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Refreshes the version text from the running assembly, the same way Load sets it.
		/// </summary>
		private void tabPage8_Click(object sender, System.EventArgs e)
		{
			String version = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
			this.label19.Text = "SmartProtect ver. " + version;
		}

		/// <summary>
		/// Restricted to .exe so the MortScript location points at the interpreter itself.
		/// </summary>
		private void button8_Click(object sender, System.EventArgs e)
		{
			OpenFileDialogEx.OpenFileDialogEx openFileDialog = new OpenFileDialogEx.OpenFileDialogEx();			
			openFileDialog.Filter = "*.exe";
			openFileDialog.Title = "Choose MortScript Exe";
			DialogResult dlgResult = openFileDialog.ShowDialog();

			if (dlgResult == DialogResult.OK)
			{	
				mortScript.Text=openFileDialog.FileName;
			}
		}

		/// <summary>
		/// Any file may be chosen as the pre-run script; Save only checks that one of the two
		/// script boxes is non-empty.
		/// </summary>
		private void button11_Click(object sender, System.EventArgs e)
		{
			OpenFileDialogEx.OpenFileDialogEx openFileDialog = new OpenFileDialogEx.OpenFileDialogEx();			
			openFileDialog.Filter = "*.*";
			openFileDialog.Title = "Choose MortScript";
			DialogResult dlgResult = openFileDialog.ShowDialog();

			if (dlgResult == DialogResult.OK)
			{	
				preRun.Text=openFileDialog.FileName;
			}
		}

		/// <summary>
		/// Clearing the path makes Save fail while Run scripts is checked.
		/// </summary>
		private void button9_Click(object sender, System.EventArgs e)
		{
			this.mortScript.Text = "";
		}

		private void button10_Click(object sender, System.EventArgs e)
		{
			this.preRun.Text = "";
		}

		private void button13_Click(object sender, System.EventArgs e)
		{
			OpenFileDialogEx.OpenFileDialogEx openFileDialog = new OpenFileDialogEx.OpenFileDialogEx();			
			openFileDialog.Filter = "*.*";
			openFileDialog.Title = "Choose MortScript";
			DialogResult dlgResult = openFileDialog.ShowDialog();

			if (dlgResult == DialogResult.OK)
			{	
				postRun.Text=openFileDialog.FileName;
			}	
		}

		private void button12_Click(object sender, System.EventArgs e)
		{
			this.postRun.Text = "";
		}
	}
}

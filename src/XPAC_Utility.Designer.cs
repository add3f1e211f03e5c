namespace XPAC_Utility
{
    using System.Drawing;
    using System.Windows.Forms;

    // The designer part of the form: its controls, their labels and the handlers they are wired to.
    public partial class XPAC_Utility
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new MainMenu(this.components);
            this.menuItem3 = new MenuItem();
            this.menuItem4 = new MenuItem();
            this.timerBattery1 = new Timer(this.components);
            this.tabControl1 = new TabControl();
            this.tabPageDisplay = new TabPage();
            this.tabPageRegistry = new TabPage();
            this.tabPageFTP = new TabPage();
            this.tabPageHTTP = new TabPage();
            this.tabPageSystem = new TabPage();
            this.tabPageCOM = new TabPage();
            this.labelResolution = new Label();
            this.comboBoxResolution = new ComboBox();
            this.labelRefresh = new Label();
            this.comboBox1 = new ComboBox();
            this.groupBoxDepth = new GroupBox();
            this.Display16Bit = new RadioButton();
            this.Display32Bit = new RadioButton();
            this.buttonDisplay = new Button();
            this.groupBoxRegistryMode = new GroupBox();
            this.radioButton1 = new RadioButton();
            this.radioButton2 = new RadioButton();
            this.groupBoxRunningMode = new GroupBox();
            this.rbtnBKCPWP = new RadioButton();
            this.rbtnBKCPXP = new RadioButton();
            this.tabControl_subFTP = new TabControl();
            this.tabPageFTPServer = new TabPage();
            this.tabPageFTPAccounts = new TabPage();
            this.groupBoxFTPServer = new GroupBox();
            this.radioButtonFTPEnable = new RadioButton();
            this.radioButtonFTPDisable = new RadioButton();
            this.groupBoxAnonymous = new GroupBox();
            this.radioButtonAnonymousEnable = new RadioButton();
            this.radioButtonAnonymousDisable = new RadioButton();
            this.labelFTPFolder = new Label();
            this.textBoxFTP = new TextBox();
            this.button3 = new Button();
            this.button5 = new Button();
            this.labelUser = new Label();
            this.txtFTPUsername = new TextBox();
            this.labelPassword = new Label();
            this.txtFTPPassword = new TextBox();
            this.btnFTPLogin_Add = new Button();
            this.btnFTPLogin_Del = new Button();
            this.listViewFTP = new ListView();
            this.labelHTTPFolder = new Label();
            this.textBoxHTTP = new TextBox();
            this.button2 = new Button();
            this.button4 = new Button();
            this.labelBattery1 = new Label();
            this.txtbBattery1 = new TextBox();
            this.labelBattery2 = new Label();
            this.txtbBattery2 = new TextBox();
            this.labelBattery3 = new Label();
            this.txtbBattery3 = new TextBox();
            this.labelCPUTemperature = new Label();
            this.textBox2 = new TextBox();
            this.checkBoxAutorunCE = new CheckBox();
            this.button1 = new Button();
            this.butFileServerSetting = new Button();
            this.groupBoxPortName = new GroupBox();
            this.rbtn_COMx = new RadioButton();
            this.rbtn_MSx = new RadioButton();
            this.groupBoxPortOrder = new GroupBox();
            this.rbtn_SeqOrder = new RadioButton();
            this.rbtn_DefaultOrder = new RadioButton();
            this.labelStartNum = new Label();
            this.txt_ComPortStartNum = new TextBox();
            this.btn_ComSaveReg = new Button();
            this.SuspendLayout();
            // mainMenu1
            this.mainMenu1.MenuItems.AddRange(new MenuItem[] { this.menuItem3, this.menuItem4 });
            this.menuItem3.Text = "Save";
            this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
            this.menuItem4.Text = "Reboot";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // timerBattery1
            this.timerBattery1.Enabled = true;
            this.timerBattery1.Interval = 1000;
            this.timerBattery1.Tick += new System.EventHandler(this.timerBattery1_Tick);
            // tabControl1
            this.tabControl1.Dock = DockStyle.Fill;
            this.Controls.Add(this.tabControl1);
            // tabPageDisplay
            this.tabPageDisplay.Text = "Display";
            this.tabControl1.Controls.Add(this.tabPageDisplay);
            // tabPageRegistry
            this.tabPageRegistry.Text = "Registry";
            this.tabControl1.Controls.Add(this.tabPageRegistry);
            // tabPageFTP
            this.tabPageFTP.Text = "FTP";
            this.tabControl1.Controls.Add(this.tabPageFTP);
            // tabPageHTTP
            this.tabPageHTTP.Text = "HTTP";
            this.tabControl1.Controls.Add(this.tabPageHTTP);
            // tabPageSystem
            this.tabPageSystem.Text = "System";
            this.tabControl1.Controls.Add(this.tabPageSystem);
            // tabPageCOM
            this.tabPageCOM.Text = "COM ports";
            this.tabControl1.Controls.Add(this.tabPageCOM);
            // labelResolution
            this.labelResolution.Location = new Point(8, 11);
            this.labelResolution.Size = new Size(100, 20);
            this.labelResolution.Text = "Resolution";
            this.tabPageDisplay.Controls.Add(this.labelResolution);
            // comboBoxResolution
            this.comboBoxResolution.Location = new Point(110, 8);
            this.comboBoxResolution.Size = new Size(120, 21);
            this.comboBoxResolution.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBoxResolution.Items.AddRange(new object[] { "640x480", "800x600", "1024x768", "1280x1024" });
            this.comboBoxResolution.SelectedIndex = 1;
            this.tabPageDisplay.Controls.Add(this.comboBoxResolution);
            // labelRefresh
            this.labelRefresh.Location = new Point(8, 41);
            this.labelRefresh.Size = new Size(100, 20);
            this.labelRefresh.Text = "Refresh rate";
            this.tabPageDisplay.Controls.Add(this.labelRefresh);
            // comboBox1
            this.comboBox1.Location = new Point(110, 38);
            this.comboBox1.Size = new Size(120, 21);
            this.comboBox1.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox1.Items.AddRange(new object[] { "60 Hz", "70 Hz", "75 Hz", "85 Hz" });
            this.comboBox1.SelectedIndex = 0;
            this.tabPageDisplay.Controls.Add(this.comboBox1);
            // groupBoxDepth
            this.groupBoxDepth.Location = new Point(8, 70);
            this.groupBoxDepth.Size = new Size(222, 50);
            this.groupBoxDepth.Text = "Color depth";
            this.tabPageDisplay.Controls.Add(this.groupBoxDepth);
            // Display16Bit
            this.Display16Bit.Location = new Point(10, 20);
            this.Display16Bit.Size = new Size(90, 20);
            this.Display16Bit.Text = "16 bit";
            this.Display16Bit.Checked = true;
            this.groupBoxDepth.Controls.Add(this.Display16Bit);
            // Display32Bit
            this.Display32Bit.Location = new Point(110, 20);
            this.Display32Bit.Size = new Size(90, 20);
            this.Display32Bit.Text = "32 bit";
            this.groupBoxDepth.Controls.Add(this.Display32Bit);
            // buttonDisplay
            this.buttonDisplay.Location = new Point(8, 130);
            this.buttonDisplay.Size = new Size(100, 25);
            this.buttonDisplay.Text = "Apply";
            this.buttonDisplay.Click += new System.EventHandler(this.buttonDisplay_Click);
            this.tabPageDisplay.Controls.Add(this.buttonDisplay);
            // groupBoxRegistryMode
            this.groupBoxRegistryMode.Location = new Point(8, 8);
            this.groupBoxRegistryMode.Size = new Size(222, 50);
            this.groupBoxRegistryMode.Text = "Registry mode";
            this.tabPageRegistry.Controls.Add(this.groupBoxRegistryMode);
            // radioButton1
            this.radioButton1.Location = new Point(10, 20);
            this.radioButton1.Size = new Size(90, 20);
            this.radioButton1.Text = "Mode 1";
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton1.Click += new System.EventHandler(this.radioButton1_Click);
            this.groupBoxRegistryMode.Controls.Add(this.radioButton1);
            // radioButton2
            this.radioButton2.Location = new Point(110, 20);
            this.radioButton2.Size = new Size(90, 20);
            this.radioButton2.Text = "Mode 2";
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            this.radioButton2.Click += new System.EventHandler(this.radioButton1_Click);
            this.groupBoxRegistryMode.Controls.Add(this.radioButton2);
            // groupBoxRunningMode
            this.groupBoxRunningMode.Location = new Point(8, 70);
            this.groupBoxRunningMode.Size = new Size(222, 50);
            this.groupBoxRunningMode.Text = "Running mode";
            this.tabPageRegistry.Controls.Add(this.groupBoxRunningMode);
            // rbtnBKCPWP
            this.rbtnBKCPWP.Location = new Point(10, 20);
            this.rbtnBKCPWP.Size = new Size(90, 20);
            this.rbtnBKCPWP.Text = "WP";
            this.groupBoxRunningMode.Controls.Add(this.rbtnBKCPWP);
            // rbtnBKCPXP
            this.rbtnBKCPXP.Location = new Point(110, 20);
            this.rbtnBKCPXP.Size = new Size(90, 20);
            this.rbtnBKCPXP.Text = "XP";
            this.groupBoxRunningMode.Controls.Add(this.rbtnBKCPXP);
            // tabControl_subFTP
            this.tabControl_subFTP.Dock = DockStyle.Fill;
            this.tabControl_subFTP.SelectedIndexChanged += new System.EventHandler(this.tabControl_subFTP_SelectedIndexChanged);
            this.tabPageFTP.Controls.Add(this.tabControl_subFTP);
            // tabPageFTPServer
            this.tabPageFTPServer.Text = "Server";
            this.tabControl_subFTP.Controls.Add(this.tabPageFTPServer);
            // tabPageFTPAccounts
            this.tabPageFTPAccounts.Text = "Accounts";
            this.tabControl_subFTP.Controls.Add(this.tabPageFTPAccounts);
            // groupBoxFTPServer
            this.groupBoxFTPServer.Location = new Point(8, 8);
            this.groupBoxFTPServer.Size = new Size(222, 50);
            this.groupBoxFTPServer.Text = "FTP server";
            this.tabPageFTPServer.Controls.Add(this.groupBoxFTPServer);
            // radioButtonFTPEnable
            this.radioButtonFTPEnable.Location = new Point(10, 20);
            this.radioButtonFTPEnable.Size = new Size(90, 20);
            this.radioButtonFTPEnable.Text = "Enable";
            this.radioButtonFTPEnable.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            this.groupBoxFTPServer.Controls.Add(this.radioButtonFTPEnable);
            // radioButtonFTPDisable
            this.radioButtonFTPDisable.Location = new Point(110, 20);
            this.radioButtonFTPDisable.Size = new Size(90, 20);
            this.radioButtonFTPDisable.Text = "Disable";
            this.radioButtonFTPDisable.CheckedChanged += new System.EventHandler(this.radioButton6_CheckedChanged);
            this.groupBoxFTPServer.Controls.Add(this.radioButtonFTPDisable);
            // groupBoxAnonymous
            this.groupBoxAnonymous.Location = new Point(240, 8);
            this.groupBoxAnonymous.Size = new Size(222, 50);
            this.groupBoxAnonymous.Text = "Anonymous login";
            this.tabPageFTPServer.Controls.Add(this.groupBoxAnonymous);
            // radioButtonAnonymousEnable
            this.radioButtonAnonymousEnable.Location = new Point(10, 20);
            this.radioButtonAnonymousEnable.Size = new Size(90, 20);
            this.radioButtonAnonymousEnable.Text = "Enable";
            this.radioButtonAnonymousEnable.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            this.groupBoxAnonymous.Controls.Add(this.radioButtonAnonymousEnable);
            // radioButtonAnonymousDisable
            this.radioButtonAnonymousDisable.Location = new Point(110, 20);
            this.radioButtonAnonymousDisable.Size = new Size(90, 20);
            this.radioButtonAnonymousDisable.Text = "Disable";
            this.radioButtonAnonymousDisable.CheckedChanged += new System.EventHandler(this.radioButton4_CheckedChanged);
            this.groupBoxAnonymous.Controls.Add(this.radioButtonAnonymousDisable);
            // labelFTPFolder
            this.labelFTPFolder.Location = new Point(8, 73);
            this.labelFTPFolder.Size = new Size(80, 20);
            this.labelFTPFolder.Text = "FTP folder";
            this.tabPageFTPServer.Controls.Add(this.labelFTPFolder);
            // textBoxFTP
            this.textBoxFTP.Location = new Point(90, 70);
            this.textBoxFTP.Size = new Size(260, 20);
            this.tabPageFTPServer.Controls.Add(this.textBoxFTP);
            // button3
            this.button3.Location = new Point(360, 68);
            this.button3.Size = new Size(100, 25);
            this.button3.Text = "Browse...";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            this.tabPageFTPServer.Controls.Add(this.button3);
            // button5
            this.button5.Location = new Point(360, 100);
            this.button5.Size = new Size(100, 25);
            this.button5.Text = "Save";
            this.button5.Click += new System.EventHandler(this.button5_Click);
            this.tabPageFTPServer.Controls.Add(this.button5);
            // labelUser
            this.labelUser.Location = new Point(8, 11);
            this.labelUser.Size = new Size(80, 20);
            this.labelUser.Text = "User name";
            this.tabPageFTPAccounts.Controls.Add(this.labelUser);
            // txtFTPUsername
            this.txtFTPUsername.Location = new Point(90, 8);
            this.txtFTPUsername.Size = new Size(150, 20);
            this.tabPageFTPAccounts.Controls.Add(this.txtFTPUsername);
            // labelPassword
            this.labelPassword.Location = new Point(8, 39);
            this.labelPassword.Size = new Size(80, 20);
            this.labelPassword.Text = "Password";
            this.tabPageFTPAccounts.Controls.Add(this.labelPassword);
            // txtFTPPassword
            this.txtFTPPassword.Location = new Point(90, 36);
            this.txtFTPPassword.Size = new Size(150, 20);
            this.txtFTPPassword.PasswordChar = '*';
            this.tabPageFTPAccounts.Controls.Add(this.txtFTPPassword);
            // btnFTPLogin_Add
            this.btnFTPLogin_Add.Location = new Point(260, 6);
            this.btnFTPLogin_Add.Size = new Size(100, 25);
            this.btnFTPLogin_Add.Text = "Add";
            this.btnFTPLogin_Add.Click += new System.EventHandler(this.btnFTPLogin_Add_Click);
            this.tabPageFTPAccounts.Controls.Add(this.btnFTPLogin_Add);
            // btnFTPLogin_Del
            this.btnFTPLogin_Del.Location = new Point(260, 34);
            this.btnFTPLogin_Del.Size = new Size(100, 25);
            this.btnFTPLogin_Del.Text = "Delete";
            this.btnFTPLogin_Del.Click += new System.EventHandler(this.btnFTPLogin_Del_Click);
            this.tabPageFTPAccounts.Controls.Add(this.btnFTPLogin_Del);
            // listViewFTP
            this.listViewFTP.Location = new Point(8, 66);
            this.listViewFTP.Size = new Size(452, 150);
            this.listViewFTP.View = View.Details;
            this.listViewFTP.FullRowSelect = true;
            this.listViewFTP.Columns.Add("User", 200);
            this.listViewFTP.Columns.Add("Password", 200);
            this.listViewFTP.SelectedIndexChanged += new System.EventHandler(this.listViewFTP_SelectedIndexChanged);
            this.tabPageFTPAccounts.Controls.Add(this.listViewFTP);
            // labelHTTPFolder
            this.labelHTTPFolder.Location = new Point(8, 11);
            this.labelHTTPFolder.Size = new Size(80, 20);
            this.labelHTTPFolder.Text = "HTTP folder";
            this.tabPageHTTP.Controls.Add(this.labelHTTPFolder);
            // textBoxHTTP
            this.textBoxHTTP.Location = new Point(90, 8);
            this.textBoxHTTP.Size = new Size(260, 20);
            this.tabPageHTTP.Controls.Add(this.textBoxHTTP);
            // button2
            this.button2.Location = new Point(360, 6);
            this.button2.Size = new Size(100, 25);
            this.button2.Text = "Browse...";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            this.tabPageHTTP.Controls.Add(this.button2);
            // button4
            this.button4.Location = new Point(360, 38);
            this.button4.Size = new Size(100, 25);
            this.button4.Text = "Save";
            this.button4.Click += new System.EventHandler(this.button4_Click);
            this.tabPageHTTP.Controls.Add(this.button4);
            // labelBattery1
            this.labelBattery1.Location = new Point(8, 11);
            this.labelBattery1.Size = new Size(120, 20);
            this.labelBattery1.Text = "Battery 1";
            this.tabPageSystem.Controls.Add(this.labelBattery1);
            // txtbBattery1
            this.txtbBattery1.Location = new Point(130, 8);
            this.txtbBattery1.Size = new Size(200, 20);
            this.txtbBattery1.ReadOnly = true;
            this.tabPageSystem.Controls.Add(this.txtbBattery1);
            // labelBattery2
            this.labelBattery2.Location = new Point(8, 39);
            this.labelBattery2.Size = new Size(120, 20);
            this.labelBattery2.Text = "Battery 2";
            this.tabPageSystem.Controls.Add(this.labelBattery2);
            // txtbBattery2
            this.txtbBattery2.Location = new Point(130, 36);
            this.txtbBattery2.Size = new Size(200, 20);
            this.txtbBattery2.ReadOnly = true;
            this.tabPageSystem.Controls.Add(this.txtbBattery2);
            // labelBattery3
            this.labelBattery3.Location = new Point(8, 67);
            this.labelBattery3.Size = new Size(120, 20);
            this.labelBattery3.Text = "Battery 3";
            this.tabPageSystem.Controls.Add(this.labelBattery3);
            // txtbBattery3
            this.txtbBattery3.Location = new Point(130, 64);
            this.txtbBattery3.Size = new Size(200, 20);
            this.txtbBattery3.ReadOnly = true;
            this.tabPageSystem.Controls.Add(this.txtbBattery3);
            // labelCPUTemperature
            this.labelCPUTemperature.Location = new Point(8, 95);
            this.labelCPUTemperature.Size = new Size(120, 20);
            this.labelCPUTemperature.Text = "CPU temperature";
            this.tabPageSystem.Controls.Add(this.labelCPUTemperature);
            // textBox2
            this.textBox2.Location = new Point(130, 92);
            this.textBox2.Size = new Size(200, 20);
            this.textBox2.ReadOnly = true;
            this.tabPageSystem.Controls.Add(this.textBox2);
            // checkBoxAutorunCE
            this.checkBoxAutorunCE.Location = new Point(8, 124);
            this.checkBoxAutorunCE.Size = new Size(200, 20);
            this.checkBoxAutorunCE.Text = "Autorun at start-up";
            this.checkBoxAutorunCE.CheckStateChanged += new System.EventHandler(this.checkBoxAutorunCE_CheckStateChanged);
            this.tabPageSystem.Controls.Add(this.checkBoxAutorunCE);
            // button1
            this.button1.Location = new Point(8, 156);
            this.button1.Size = new Size(140, 25);
            this.button1.Text = "Configuration";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            this.tabPageSystem.Controls.Add(this.button1);
            // butFileServerSetting
            this.butFileServerSetting.Location = new Point(160, 156);
            this.butFileServerSetting.Size = new Size(140, 25);
            this.butFileServerSetting.Text = "File server";
            this.butFileServerSetting.Click += new System.EventHandler(this.butFileServerSetting_Click);
            this.tabPageSystem.Controls.Add(this.butFileServerSetting);
            // groupBoxPortName
            this.groupBoxPortName.Location = new Point(8, 8);
            this.groupBoxPortName.Size = new Size(222, 50);
            this.groupBoxPortName.Text = "Port names";
            this.tabPageCOM.Controls.Add(this.groupBoxPortName);
            // rbtn_COMx
            this.rbtn_COMx.Location = new Point(10, 20);
            this.rbtn_COMx.Size = new Size(90, 20);
            this.rbtn_COMx.Text = "COMx";
            this.rbtn_COMx.Checked = true;
            this.groupBoxPortName.Controls.Add(this.rbtn_COMx);
            // rbtn_MSx
            this.rbtn_MSx.Location = new Point(110, 20);
            this.rbtn_MSx.Size = new Size(90, 20);
            this.rbtn_MSx.Text = "MSx";
            this.groupBoxPortName.Controls.Add(this.rbtn_MSx);
            // groupBoxPortOrder
            this.groupBoxPortOrder.Location = new Point(240, 8);
            this.groupBoxPortOrder.Size = new Size(222, 50);
            this.groupBoxPortOrder.Text = "Order";
            this.tabPageCOM.Controls.Add(this.groupBoxPortOrder);
            // rbtn_SeqOrder
            this.rbtn_SeqOrder.Location = new Point(10, 20);
            this.rbtn_SeqOrder.Size = new Size(90, 20);
            this.rbtn_SeqOrder.Text = "Sequential";
            this.rbtn_SeqOrder.Checked = true;
            this.groupBoxPortOrder.Controls.Add(this.rbtn_SeqOrder);
            // rbtn_DefaultOrder
            this.rbtn_DefaultOrder.Location = new Point(110, 20);
            this.rbtn_DefaultOrder.Size = new Size(90, 20);
            this.rbtn_DefaultOrder.Text = "Default";
            this.groupBoxPortOrder.Controls.Add(this.rbtn_DefaultOrder);
            // labelStartNum
            this.labelStartNum.Location = new Point(8, 73);
            this.labelStartNum.Size = new Size(120, 20);
            this.labelStartNum.Text = "First COM number";
            this.tabPageCOM.Controls.Add(this.labelStartNum);
            // txt_ComPortStartNum
            this.txt_ComPortStartNum.Location = new Point(130, 70);
            this.txt_ComPortStartNum.Size = new Size(60, 20);
            this.txt_ComPortStartNum.Text = "6";
            this.tabPageCOM.Controls.Add(this.txt_ComPortStartNum);
            // btn_ComSaveReg
            this.btn_ComSaveReg.Location = new Point(8, 102);
            this.btn_ComSaveReg.Size = new Size(100, 25);
            this.btn_ComSaveReg.Text = "Save";
            this.btn_ComSaveReg.Click += new System.EventHandler(this.btn_ComSaveReg_Click);
            this.tabPageCOM.Controls.Add(this.btn_ComSaveReg);
            // XPAC_Utility
            this.ClientSize = new Size(480, 300);
            this.Menu = this.mainMenu1;
            this.Name = "XPAC_Utility";
            this.Text = "XPAC Utility";
            this.ResumeLayout(false);
        }

        private MainMenu mainMenu1;
        private MenuItem menuItem3;
        private MenuItem menuItem4;
        private Timer timerBattery1;
        private TabControl tabControl1;
        private TabPage tabPageDisplay;
        private TabPage tabPageRegistry;
        private TabPage tabPageFTP;
        private TabPage tabPageHTTP;
        private TabPage tabPageSystem;
        private TabPage tabPageCOM;
        private Label labelResolution;
        private ComboBox comboBoxResolution;
        private Label labelRefresh;
        private ComboBox comboBox1;
        private GroupBox groupBoxDepth;
        private RadioButton Display16Bit;
        private RadioButton Display32Bit;
        private Button buttonDisplay;
        private GroupBox groupBoxRegistryMode;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private GroupBox groupBoxRunningMode;
        private RadioButton rbtnBKCPWP;
        private RadioButton rbtnBKCPXP;
        private TabControl tabControl_subFTP;
        private TabPage tabPageFTPServer;
        private TabPage tabPageFTPAccounts;
        private GroupBox groupBoxFTPServer;
        private RadioButton radioButtonFTPEnable;
        private RadioButton radioButtonFTPDisable;
        private GroupBox groupBoxAnonymous;
        private RadioButton radioButtonAnonymousEnable;
        private RadioButton radioButtonAnonymousDisable;
        private Label labelFTPFolder;
        private TextBox textBoxFTP;
        private Button button3;
        private Button button5;
        private Label labelUser;
        private TextBox txtFTPUsername;
        private Label labelPassword;
        private TextBox txtFTPPassword;
        private Button btnFTPLogin_Add;
        private Button btnFTPLogin_Del;
        private ListView listViewFTP;
        private Label labelHTTPFolder;
        private TextBox textBoxHTTP;
        private Button button2;
        private Button button4;
        private Label labelBattery1;
        private TextBox txtbBattery1;
        private Label labelBattery2;
        private TextBox txtbBattery2;
        private Label labelBattery3;
        private TextBox txtbBattery3;
        private Label labelCPUTemperature;
        private TextBox textBox2;
        private CheckBox checkBoxAutorunCE;
        private Button button1;
        private Button butFileServerSetting;
        private GroupBox groupBoxPortName;
        private RadioButton rbtn_COMx;
        private RadioButton rbtn_MSx;
        private GroupBox groupBoxPortOrder;
        private RadioButton rbtn_SeqOrder;
        private RadioButton rbtn_DefaultOrder;
        private Label labelStartNum;
        private TextBox txt_ComPortStartNum;
        private Button btn_ComSaveReg;
    }
}

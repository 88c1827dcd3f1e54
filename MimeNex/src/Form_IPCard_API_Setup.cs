/*
 * A WinForms dialog that edits the API settings of a device's IP card, held on a shared
 * serial-communication object: a 16-byte key and a set of permission flags. On load it requests
 * the settings over the default COM port and closes if that request returns false; otherwise it
 * copies them into sixteen text boxes and a group of checkboxes. Each checkbox click flips the
 * matching flag directly on the shared settings object. Key text is parsed back into bytes only
 * when Set is pressed, which then sends the whole settings object. Get re-requests the settings
 * and refreshes the controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using MimeNex.Properties;

namespace MimeNex;

public class Form_IPCard_API_Setup : Form
{
    private readonly IContainer components = null;

    private Button? button_Get;

    private Button? button_Set;

    private TextBox? textBox_Key_0;

    private GroupBox? groupBox1;

    private CheckBox? checkBox_Panik_Release;

    private CheckBox? checkBox_Get_Status;

    private CheckBox? checkBox_Get_System_Information;

    private CheckBox? checkBox_Fog_Stop;

    private TextBox? textBox_Key_15;

    private TextBox? textBox_Key_14;

    private TextBox? textBox_Key_13;

    private TextBox? textBox_Key_12;

    private TextBox? textBox_Key_11;

    private TextBox? textBox_Key_10;

    private TextBox? textBox_Key_9;

    private TextBox? textBox_Key_8;

    private TextBox? textBox_Key_7;

    private TextBox? textBox_Key_6;

    private TextBox? textBox_Key_5;

    private TextBox? textBox_Key_4;

    private TextBox? textBox_Key_3;

    private TextBox? textBox_Key_2;

    private TextBox? textBox_Key_1;

    private GroupBox? groupBox2;

    private CheckBox? checkBox_Relay_test;

    private CheckBox? checkBox_Announce;

    private CheckBox? checkBox_Test_Shot;

    private CheckBox? checkBox_Blocking;

    private CheckBox? checkBox_Reboot;

    private CheckBox? checkBox_Get_Log_Info;

    /// <summary>
    /// Shared object whose API_Settings is both the source the controls are filled from and the
    /// buffer that Set transmits; every handler reads or writes it in place rather than keeping a
    /// local copy.
    /// </summary>
    public Class_SerCom_FogCannon SerCom;

    public Class_SetupDataHandler SetupDataHandler;

    public Class_Language Language;

    public Form_IPCard_API_Setup(Class_SerCom_FogCannon Cl_SerCom, Class_SetupDataHandler SD)
    {
        InitializeComponent();
        SerCom = Cl_SerCom;
        SetupDataHandler = SD;
        Language = new Class_Language(SetupDataHandler);
    }

    /// <summary>
    /// The fetch must succeed before any control is filled; on failure the form closes, so the
    /// "???" placeholders are never left on screen with stale data.
    /// </summary>
    private void Form_IPCard_API_Setup_Load(object sender, EventArgs e)
    {
        if (SerCom.Send_Get_API_Settings_IP_Card(Settings.Default.DefaultComport))
        {
            Opsæt_Formtekst();
        }
        else
        {
            Close();
        }
    }

    /// <summary>
    /// Writes each key byte as decimal text (a byte of 255 becomes "255") and each permission flag
    /// onto its checkbox. Assigning Checked here raises CheckedChanged, not Click, so the toggle
    /// handlers below do not fire and the flags are not flipped back.
    /// </summary>
    private void Opsæt_Formtekst()
    {
        textBox_Key_0.Text = SerCom.API_Settings.Basic_Crypto_Key[0].ToString();
        textBox_Key_1.Text = SerCom.API_Settings.Basic_Crypto_Key[1].ToString();
        textBox_Key_2.Text = SerCom.API_Settings.Basic_Crypto_Key[2].ToString();
        textBox_Key_3.Text = SerCom.API_Settings.Basic_Crypto_Key[3].ToString();
        textBox_Key_4.Text = SerCom.API_Settings.Basic_Crypto_Key[4].ToString();
        textBox_Key_5.Text = SerCom.API_Settings.Basic_Crypto_Key[5].ToString();
        textBox_Key_6.Text = SerCom.API_Settings.Basic_Crypto_Key[6].ToString();
        textBox_Key_7.Text = SerCom.API_Settings.Basic_Crypto_Key[7].ToString();
        textBox_Key_8.Text = SerCom.API_Settings.Basic_Crypto_Key[8].ToString();
        textBox_Key_9.Text = SerCom.API_Settings.Basic_Crypto_Key[9].ToString();
        textBox_Key_10.Text = SerCom.API_Settings.Basic_Crypto_Key[10].ToString();
        textBox_Key_11.Text = SerCom.API_Settings.Basic_Crypto_Key[11].ToString();
        textBox_Key_12.Text = SerCom.API_Settings.Basic_Crypto_Key[12].ToString();
        textBox_Key_13.Text = SerCom.API_Settings.Basic_Crypto_Key[13].ToString();
        textBox_Key_14.Text = SerCom.API_Settings.Basic_Crypto_Key[14].ToString();
        textBox_Key_15.Text = SerCom.API_Settings.Basic_Crypto_Key[15].ToString();
        checkBox_Get_Status.Checked = SerCom.API_Settings.API_Permissions.Allow_Get_Status;
        checkBox_Panik_Release.Checked = SerCom.API_Settings.API_Permissions.Allow_Panik_Release;
        checkBox_Fog_Stop.Checked = SerCom.API_Settings.API_Permissions.Allow_Fog_Stop;
        checkBox_Get_System_Information.Checked = SerCom.API_Settings.API_Permissions.Allow_Get_System_Information;
        checkBox_Blocking.Checked = SerCom.API_Settings.API_Permissions.Allow_Set_Blocking_Mode;
        checkBox_Test_Shot.Checked = SerCom.API_Settings.API_Permissions.Allow_Test_shot;
        checkBox_Announce.Checked = SerCom.API_Settings.API_Permissions.Allow_Announce;
        checkBox_Relay_test.Checked = SerCom.API_Settings.API_Permissions.Allow_Relay_test;
        checkBox_Reboot.Checked = SerCom.API_Settings.API_Permissions.Allow_Reboot;
        checkBox_Get_Log_Info.Checked = SerCom.API_Settings.API_Permissions.Allow_Get_Log_Info;
    }

    /// <summary>
    /// The bool returned by the request is ignored, so if it fails the controls are refilled from
    /// whatever API_Settings currently holds.
    /// </summary>
    private void button_Get_Click(object sender, EventArgs e)
    {
        SerCom.Send_Get_API_Settings_IP_Card(Settings.Default.DefaultComport);
        Opsæt_Formtekst();
    }

    /// <summary>
    /// Each box is parsed with Convert.ToByte, which takes decimal text from 0 to 255: "12" gives
    /// 12, while "300" throws OverflowException and "ab" or an empty box throws FormatException.
    /// Any exception shows the message and returns before anything is sent. Bytes parsed before the
    /// failing box have already been written into the shared key array, so a later Set or refresh
    /// starts from those values.
    /// </summary>
    private void button_Set_Click(object sender, EventArgs e)
    {
        try
        {
            SerCom.API_Settings.Basic_Crypto_Key[0] = Convert.ToByte(textBox_Key_0.Text);
            SerCom.API_Settings.Basic_Crypto_Key[1] = Convert.ToByte(textBox_Key_1.Text);
            SerCom.API_Settings.Basic_Crypto_Key[2] = Convert.ToByte(textBox_Key_2.Text);
            SerCom.API_Settings.Basic_Crypto_Key[3] = Convert.ToByte(textBox_Key_3.Text);
            SerCom.API_Settings.Basic_Crypto_Key[4] = Convert.ToByte(textBox_Key_4.Text);
            SerCom.API_Settings.Basic_Crypto_Key[5] = Convert.ToByte(textBox_Key_5.Text);
            SerCom.API_Settings.Basic_Crypto_Key[6] = Convert.ToByte(textBox_Key_6.Text);
            SerCom.API_Settings.Basic_Crypto_Key[7] = Convert.ToByte(textBox_Key_7.Text);
            SerCom.API_Settings.Basic_Crypto_Key[8] = Convert.ToByte(textBox_Key_8.Text);
            SerCom.API_Settings.Basic_Crypto_Key[9] = Convert.ToByte(textBox_Key_9.Text);
            SerCom.API_Settings.Basic_Crypto_Key[10] = Convert.ToByte(textBox_Key_10.Text);
            SerCom.API_Settings.Basic_Crypto_Key[11] = Convert.ToByte(textBox_Key_11.Text);
            SerCom.API_Settings.Basic_Crypto_Key[12] = Convert.ToByte(textBox_Key_12.Text);
            SerCom.API_Settings.Basic_Crypto_Key[13] = Convert.ToByte(textBox_Key_13.Text);
            SerCom.API_Settings.Basic_Crypto_Key[14] = Convert.ToByte(textBox_Key_14.Text);
            SerCom.API_Settings.Basic_Crypto_Key[15] = Convert.ToByte(textBox_Key_15.Text);
        }
        catch
        {
            MessageBox.Show("Bad Encryption key format!");
            return;
        }

        // Sends the whole settings object, so permission flags toggled by earlier checkbox clicks
        // go out together with the new key.
        SerCom.Send_Set_API_Settings_IP_Card(Settings.Default.DefaultComport);
    }

    /// <summary>
    /// Toggles the flag instead of reading Checked; this stays in step with the box only because
    /// the refresh set both to the same value and each user click flips both once. The handlers
    /// below follow the same pattern for their own flags.
    /// </summary>
    private void checkBox_Get_Status_Click(object sender, EventArgs e)
    {
        SerCom.API_Settings.API_Permissions.Allow_Get_Status = !SerCom.API_Settings.API_Permissions.Allow_Get_Status;
    }

    private void checkBox_Panik_Release_Click(object sender, EventArgs e)
    {
        SerCom.API_Settings.API_Permissions.Allow_Panik_Release = !SerCom.API_Settings.API_Permissions.Allow_Panik_Release;
    }

    private void checkBox_Fog_Stop_Click(object sender, EventArgs e)
    {
        SerCom.API_Settings.API_Permissions.Allow_Fog_Stop = !SerCom.API_Settings.API_Permissions.Allow_Fog_Stop;
    }

    private void checkBox_Get_System_Information_Click(object sender, EventArgs e)
    {
        SerCom.API_Settings.API_Permissions.Allow_Get_System_Information = !SerCom.API_Settings.API_Permissions.Allow_Get_System_Information;
    }

    private void checkBox_Blocking_Click(object sender, EventArgs e)
    {
        SerCom.API_Settings.API_Permissions.Allow_Set_Blocking_Mode = !SerCom.API_Settings.API_Permissions.Allow_Set_Blocking_Mode;
    }

    private void checkBox_Test_Shot_Click(object sender, EventArgs e)
    {
        SerCom.API_Settings.API_Permissions.Allow_Test_shot = !SerCom.API_Settings.API_Permissions.Allow_Test_shot;
    }

    private void checkBox_Announce_Click(object sender, EventArgs e)
    {
        SerCom.API_Settings.API_Permissions.Allow_Announce = !SerCom.API_Settings.API_Permissions.Allow_Announce;
    }

    private void checkBox_Relay_test_Click(object sender, EventArgs e)
    {
        SerCom.API_Settings.API_Permissions.Allow_Relay_test = !SerCom.API_Settings.API_Permissions.Allow_Relay_test;
    }

    /// <summary>
    /// The Reboot checkbox is created hidden and disabled in the layout, so its flag is normally
    /// sent back exactly as it was last loaded.
    /// </summary>
    private void checkBox_Reboot_Click(object sender, EventArgs e)
    {
        SerCom.API_Settings.API_Permissions.Allow_Reboot = !SerCom.API_Settings.API_Permissions.Allow_Reboot;
    }

    private void checkBox_Get_Log_Info_Click(object sender, EventArgs e)
    {
        SerCom.API_Settings.API_Permissions.Allow_Get_Log_Info = !SerCom.API_Settings.API_Permissions.Allow_Get_Log_Info;
    }

    /// <summary>
    /// Disposes the container of designer components, if any, before the base form releases its
    /// controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout and wires every handler, including Load. The sixteen key boxes start as
    /// "???" until a successful fetch replaces them. The group boxes and the form suspend layout
    /// while their children are added and resume it at the end.
    /// </summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_IPCard_API_Setup));
        this.button_Get = new System.Windows.Forms.Button();
        this.button_Set = new System.Windows.Forms.Button();
        this.textBox_Key_0 = new System.Windows.Forms.TextBox();
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.textBox_Key_15 = new System.Windows.Forms.TextBox();
        this.textBox_Key_14 = new System.Windows.Forms.TextBox();
        this.textBox_Key_13 = new System.Windows.Forms.TextBox();
        this.textBox_Key_12 = new System.Windows.Forms.TextBox();
        this.textBox_Key_11 = new System.Windows.Forms.TextBox();
        this.textBox_Key_10 = new System.Windows.Forms.TextBox();
        this.textBox_Key_9 = new System.Windows.Forms.TextBox();
        this.textBox_Key_8 = new System.Windows.Forms.TextBox();
        this.textBox_Key_7 = new System.Windows.Forms.TextBox();
        this.textBox_Key_6 = new System.Windows.Forms.TextBox();
        this.textBox_Key_5 = new System.Windows.Forms.TextBox();
        this.textBox_Key_4 = new System.Windows.Forms.TextBox();
        this.textBox_Key_3 = new System.Windows.Forms.TextBox();
        this.textBox_Key_2 = new System.Windows.Forms.TextBox();
        this.textBox_Key_1 = new System.Windows.Forms.TextBox();
        this.checkBox_Panik_Release = new System.Windows.Forms.CheckBox();
        this.checkBox_Get_Status = new System.Windows.Forms.CheckBox();
        this.groupBox2 = new System.Windows.Forms.GroupBox();
        this.checkBox_Reboot = new System.Windows.Forms.CheckBox();
        this.checkBox_Relay_test = new System.Windows.Forms.CheckBox();
        this.checkBox_Announce = new System.Windows.Forms.CheckBox();
        this.checkBox_Test_Shot = new System.Windows.Forms.CheckBox();
        this.checkBox_Blocking = new System.Windows.Forms.CheckBox();
        this.checkBox_Get_System_Information = new System.Windows.Forms.CheckBox();
        this.checkBox_Fog_Stop = new System.Windows.Forms.CheckBox();
        this.checkBox_Get_Log_Info = new System.Windows.Forms.CheckBox();
        this.groupBox1.SuspendLayout();
        this.groupBox2.SuspendLayout();
        this.SuspendLayout();
        // 
        // button_Get
        // 
        this.button_Get.Location = new System.Drawing.Point(471, 139);
        this.button_Get.Name = "button_Get";
        this.button_Get.Size = new System.Drawing.Size(75, 23);
        this.button_Get.TabIndex = 0;
        this.button_Get.Text = "Get";
        this.button_Get.UseVisualStyleBackColor = true;
        this.button_Get.Click += new System.EventHandler(this.button_Get_Click);
        // 
        // button_Set
        // 
        this.button_Set.Location = new System.Drawing.Point(557, 139);
        this.button_Set.Name = "button_Set";
        this.button_Set.Size = new System.Drawing.Size(75, 23);
        this.button_Set.TabIndex = 1;
        this.button_Set.Text = "Set";
        this.button_Set.UseVisualStyleBackColor = true;
        this.button_Set.Click += new System.EventHandler(this.button_Set_Click);
        // 
        // textBox_Key_0
        // 
        this.textBox_Key_0.Location = new System.Drawing.Point(6, 19);
        this.textBox_Key_0.Name = "textBox_Key_0";
        this.textBox_Key_0.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_0.TabIndex = 2;
        this.textBox_Key_0.Text = "???";
        this.textBox_Key_0.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.textBox_Key_15);
        this.groupBox1.Controls.Add(this.textBox_Key_14);
        this.groupBox1.Controls.Add(this.textBox_Key_13);
        this.groupBox1.Controls.Add(this.textBox_Key_12);
        this.groupBox1.Controls.Add(this.textBox_Key_11);
        this.groupBox1.Controls.Add(this.textBox_Key_10);
        this.groupBox1.Controls.Add(this.textBox_Key_9);
        this.groupBox1.Controls.Add(this.textBox_Key_8);
        this.groupBox1.Controls.Add(this.textBox_Key_7);
        this.groupBox1.Controls.Add(this.textBox_Key_6);
        this.groupBox1.Controls.Add(this.textBox_Key_5);
        this.groupBox1.Controls.Add(this.textBox_Key_4);
        this.groupBox1.Controls.Add(this.textBox_Key_3);
        this.groupBox1.Controls.Add(this.textBox_Key_2);
        this.groupBox1.Controls.Add(this.textBox_Key_1);
        this.groupBox1.Controls.Add(this.textBox_Key_0);
        this.groupBox1.Location = new System.Drawing.Point(12, 12);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(620, 49);
        this.groupBox1.TabIndex = 3;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "Encryption Key";
        // 
        // textBox_Key_15
        // 
        this.textBox_Key_15.Location = new System.Drawing.Point(578, 19);
        this.textBox_Key_15.Name = "textBox_Key_15";
        this.textBox_Key_15.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_15.TabIndex = 17;
        this.textBox_Key_15.Text = "???";
        this.textBox_Key_15.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_14
        // 
        this.textBox_Key_14.Location = new System.Drawing.Point(540, 19);
        this.textBox_Key_14.Name = "textBox_Key_14";
        this.textBox_Key_14.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_14.TabIndex = 16;
        this.textBox_Key_14.Text = "???";
        this.textBox_Key_14.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_13
        // 
        this.textBox_Key_13.Location = new System.Drawing.Point(502, 19);
        this.textBox_Key_13.Name = "textBox_Key_13";
        this.textBox_Key_13.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_13.TabIndex = 15;
        this.textBox_Key_13.Text = "???";
        this.textBox_Key_13.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_12
        // 
        this.textBox_Key_12.Location = new System.Drawing.Point(464, 19);
        this.textBox_Key_12.Name = "textBox_Key_12";
        this.textBox_Key_12.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_12.TabIndex = 14;
        this.textBox_Key_12.Text = "???";
        this.textBox_Key_12.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_11
        // 
        this.textBox_Key_11.Location = new System.Drawing.Point(425, 19);
        this.textBox_Key_11.Name = "textBox_Key_11";
        this.textBox_Key_11.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_11.TabIndex = 13;
        this.textBox_Key_11.Text = "???";
        this.textBox_Key_11.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_10
        // 
        this.textBox_Key_10.Location = new System.Drawing.Point(387, 19);
        this.textBox_Key_10.Name = "textBox_Key_10";
        this.textBox_Key_10.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_10.TabIndex = 12;
        this.textBox_Key_10.Text = "???";
        this.textBox_Key_10.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_9
        // 
        this.textBox_Key_9.Location = new System.Drawing.Point(349, 19);
        this.textBox_Key_9.Name = "textBox_Key_9";
        this.textBox_Key_9.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_9.TabIndex = 11;
        this.textBox_Key_9.Text = "???";
        this.textBox_Key_9.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_8
        // 
        this.textBox_Key_8.Location = new System.Drawing.Point(311, 19);
        this.textBox_Key_8.Name = "textBox_Key_8";
        this.textBox_Key_8.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_8.TabIndex = 10;
        this.textBox_Key_8.Text = "???";
        this.textBox_Key_8.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_7
        // 
        this.textBox_Key_7.Location = new System.Drawing.Point(273, 19);
        this.textBox_Key_7.Name = "textBox_Key_7";
        this.textBox_Key_7.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_7.TabIndex = 9;
        this.textBox_Key_7.Text = "???";
        this.textBox_Key_7.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_6
        // 
        this.textBox_Key_6.Location = new System.Drawing.Point(235, 19);
        this.textBox_Key_6.Name = "textBox_Key_6";
        this.textBox_Key_6.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_6.TabIndex = 8;
        this.textBox_Key_6.Text = "???";
        this.textBox_Key_6.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_5
        // 
        this.textBox_Key_5.Location = new System.Drawing.Point(197, 19);
        this.textBox_Key_5.Name = "textBox_Key_5";
        this.textBox_Key_5.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_5.TabIndex = 7;
        this.textBox_Key_5.Text = "???";
        this.textBox_Key_5.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_4
        // 
        this.textBox_Key_4.Location = new System.Drawing.Point(159, 19);
        this.textBox_Key_4.Name = "textBox_Key_4";
        this.textBox_Key_4.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_4.TabIndex = 6;
        this.textBox_Key_4.Text = "???";
        this.textBox_Key_4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_3
        // 
        this.textBox_Key_3.Location = new System.Drawing.Point(120, 19);
        this.textBox_Key_3.Name = "textBox_Key_3";
        this.textBox_Key_3.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_3.TabIndex = 5;
        this.textBox_Key_3.Text = "???";
        this.textBox_Key_3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_2
        // 
        this.textBox_Key_2.Location = new System.Drawing.Point(82, 19);
        this.textBox_Key_2.Name = "textBox_Key_2";
        this.textBox_Key_2.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_2.TabIndex = 4;
        this.textBox_Key_2.Text = "???";
        this.textBox_Key_2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // textBox_Key_1
        // 
        this.textBox_Key_1.Location = new System.Drawing.Point(44, 19);
        this.textBox_Key_1.Name = "textBox_Key_1";
        this.textBox_Key_1.Size = new System.Drawing.Size(32, 20);
        this.textBox_Key_1.TabIndex = 3;
        this.textBox_Key_1.Text = "???";
        this.textBox_Key_1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        // 
        // checkBox_Panik_Release
        // 
        this.checkBox_Panik_Release.AutoSize = true;
        this.checkBox_Panik_Release.Location = new System.Drawing.Point(10, 42);
        this.checkBox_Panik_Release.Name = "checkBox_Panik_Release";
        this.checkBox_Panik_Release.Size = new System.Drawing.Size(95, 17);
        this.checkBox_Panik_Release.TabIndex = 1;
        this.checkBox_Panik_Release.Text = "Panik Release";
        this.checkBox_Panik_Release.UseVisualStyleBackColor = true;
        this.checkBox_Panik_Release.Click += new System.EventHandler(this.checkBox_Panik_Release_Click);
        // 
        // checkBox_Get_Status
        // 
        this.checkBox_Get_Status.AutoSize = true;
        this.checkBox_Get_Status.Location = new System.Drawing.Point(10, 19);
        this.checkBox_Get_Status.Name = "checkBox_Get_Status";
        this.checkBox_Get_Status.Size = new System.Drawing.Size(74, 17);
        this.checkBox_Get_Status.TabIndex = 0;
        this.checkBox_Get_Status.Text = "Get status";
        this.checkBox_Get_Status.UseVisualStyleBackColor = true;
        this.checkBox_Get_Status.Click += new System.EventHandler(this.checkBox_Get_Status_Click);
        // 
        // groupBox2
        // 
        this.groupBox2.Controls.Add(this.checkBox_Get_Log_Info);
        this.groupBox2.Controls.Add(this.checkBox_Reboot);
        this.groupBox2.Controls.Add(this.checkBox_Relay_test);
        this.groupBox2.Controls.Add(this.checkBox_Announce);
        this.groupBox2.Controls.Add(this.checkBox_Test_Shot);
        this.groupBox2.Controls.Add(this.checkBox_Blocking);
        this.groupBox2.Controls.Add(this.checkBox_Get_System_Information);
        this.groupBox2.Controls.Add(this.checkBox_Fog_Stop);
        this.groupBox2.Controls.Add(this.checkBox_Panik_Release);
        this.groupBox2.Controls.Add(this.checkBox_Get_Status);
        this.groupBox2.Location = new System.Drawing.Point(12, 67);
        this.groupBox2.Name = "groupBox2";
        this.groupBox2.Size = new System.Drawing.Size(620, 66);
        this.groupBox2.TabIndex = 4;
        this.groupBox2.TabStop = false;
        this.groupBox2.Text = "Permissions";
        // 
        // checkBox_Reboot
        // 
        this.checkBox_Reboot.AutoSize = true;
        this.checkBox_Reboot.Enabled = false;
        this.checkBox_Reboot.Location = new System.Drawing.Point(445, 19);
        this.checkBox_Reboot.Name = "checkBox_Reboot";
        this.checkBox_Reboot.Size = new System.Drawing.Size(61, 17);
        this.checkBox_Reboot.TabIndex = 9;
        this.checkBox_Reboot.Text = "Reboot";
        this.checkBox_Reboot.UseVisualStyleBackColor = true;
        this.checkBox_Reboot.Visible = false;
        this.checkBox_Reboot.Click += new System.EventHandler(this.checkBox_Reboot_Click);
        // 
        // checkBox_Relay_test
        // 
        this.checkBox_Relay_test.AutoSize = true;
        this.checkBox_Relay_test.Location = new System.Drawing.Point(345, 42);
        this.checkBox_Relay_test.Name = "checkBox_Relay_test";
        this.checkBox_Relay_test.Size = new System.Drawing.Size(77, 17);
        this.checkBox_Relay_test.TabIndex = 8;
        this.checkBox_Relay_test.Text = "Relay Test";
        this.checkBox_Relay_test.UseVisualStyleBackColor = true;
        this.checkBox_Relay_test.Click += new System.EventHandler(this.checkBox_Relay_test_Click);
        // 
        // checkBox_Announce
        // 
        this.checkBox_Announce.AutoSize = true;
        this.checkBox_Announce.Location = new System.Drawing.Point(345, 19);
        this.checkBox_Announce.Name = "checkBox_Announce";
        this.checkBox_Announce.Size = new System.Drawing.Size(75, 17);
        this.checkBox_Announce.TabIndex = 7;
        this.checkBox_Announce.Text = "Announce";
        this.checkBox_Announce.UseVisualStyleBackColor = true;
        this.checkBox_Announce.Click += new System.EventHandler(this.checkBox_Announce_Click);
        // 
        // checkBox_Test_Shot
        // 
        this.checkBox_Test_Shot.AutoSize = true;
        this.checkBox_Test_Shot.Location = new System.Drawing.Point(235, 42);
        this.checkBox_Test_Shot.Name = "checkBox_Test_Shot";
        this.checkBox_Test_Shot.Size = new System.Drawing.Size(72, 17);
        this.checkBox_Test_Shot.TabIndex = 6;
        this.checkBox_Test_Shot.Text = "Test Shot";
        this.checkBox_Test_Shot.UseVisualStyleBackColor = true;
        this.checkBox_Test_Shot.Click += new System.EventHandler(this.checkBox_Test_Shot_Click);
        // 
        // checkBox_Blocking
        // 
        this.checkBox_Blocking.AutoSize = true;
        this.checkBox_Blocking.Location = new System.Drawing.Point(235, 19);
        this.checkBox_Blocking.Name = "checkBox_Blocking";
        this.checkBox_Blocking.Size = new System.Drawing.Size(67, 17);
        this.checkBox_Blocking.TabIndex = 5;
        this.checkBox_Blocking.Text = "Blocking";
        this.checkBox_Blocking.UseVisualStyleBackColor = true;
        this.checkBox_Blocking.Click += new System.EventHandler(this.checkBox_Blocking_Click);
        // 
        // checkBox_Get_System_Information
        // 
        this.checkBox_Get_System_Information.AutoSize = true;
        this.checkBox_Get_System_Information.Location = new System.Drawing.Point(120, 42);
        this.checkBox_Get_System_Information.Name = "checkBox_Get_System_Information";
        this.checkBox_Get_System_Information.Size = new System.Drawing.Size(101, 17);
        this.checkBox_Get_System_Information.TabIndex = 3;
        this.checkBox_Get_System_Information.Text = "Get System Info";
        this.checkBox_Get_System_Information.UseVisualStyleBackColor = true;
        this.checkBox_Get_System_Information.Click += new System.EventHandler(this.checkBox_Get_System_Information_Click);
        // 
        // checkBox_Fog_Stop
        // 
        this.checkBox_Fog_Stop.AutoSize = true;
        this.checkBox_Fog_Stop.Location = new System.Drawing.Point(120, 19);
        this.checkBox_Fog_Stop.Name = "checkBox_Fog_Stop";
        this.checkBox_Fog_Stop.Size = new System.Drawing.Size(69, 17);
        this.checkBox_Fog_Stop.TabIndex = 2;
        this.checkBox_Fog_Stop.Text = "Fog Stop";
        this.checkBox_Fog_Stop.UseVisualStyleBackColor = true;
        this.checkBox_Fog_Stop.Click += new System.EventHandler(this.checkBox_Fog_Stop_Click);
        // 
        // checkBox_Get_Log_Info
        // 
        this.checkBox_Get_Log_Info.AutoSize = true;
        this.checkBox_Get_Log_Info.Location = new System.Drawing.Point(445, 42);
        this.checkBox_Get_Log_Info.Name = "checkBox_Get_Log_Info";
        this.checkBox_Get_Log_Info.Size = new System.Drawing.Size(85, 17);
        this.checkBox_Get_Log_Info.TabIndex = 10;
        this.checkBox_Get_Log_Info.Text = "Get Log Info";
        this.checkBox_Get_Log_Info.UseVisualStyleBackColor = true;
        this.checkBox_Get_Log_Info.Click += new System.EventHandler(this.checkBox_Get_Log_Info_Click);
        // 
        // Form_IPCard_API_Setup
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(650, 173);
        this.Controls.Add(this.groupBox2);
        this.Controls.Add(this.groupBox1);
        this.Controls.Add(this.button_Set);
        this.Controls.Add(this.button_Get);
        this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Name = "Form_IPCard_API_Setup";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "IPCard API Setup";
        this.Load += new System.EventHandler(this.Form_IPCard_API_Setup_Load);
        this.groupBox1.ResumeLayout(false);
        this.groupBox1.PerformLayout();
        this.groupBox2.ResumeLayout(false);
        this.groupBox2.PerformLayout();
        this.ResumeLayout(false);

    }
}

/*
 * Lets the user pick a protected flash file (.pff), shows the metadata read from it, and writes
 * its pages to the selected target device over a serial port.
 * Properties.Settings.Default.Selected_Device picks both the per-device path setting and the
 * route: IntelliBox and MultiCard go through SerCom with a login step, while IPCard and UniBusCard
 * go through SerCom_FogCannon without one. DataScrambler is the shared state: the constructor,
 * Load_Flash_File or Program_Flash_IP_Card fill it from a file, and the Program_Flash_* routines
 * send its pages, so a file must be loaded before programming. Programming runs synchronously on
 * the UI thread, and Application.DoEvents calls keep the message box repainting and let the Escape
 * key reach the form mid-run.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace MimeNex
{
    public partial class Form_Flashloader_IntelliBox : Form
    {
        /// <summary>
        /// Passed in by the caller; in this class it is used only to build the Language translator.
        /// </summary>
        public Class_SetupDataHandler SetupDataHandler;
        /// <summary>
        /// Port wrapper for IntelliBox and MultiCard. It also owns the Escape_Pressed flag that the
        /// programming loops read, including those on the IP card path, and the password dialog
        /// shown after a rejected login.
        /// </summary>
        public Class_SerCom_IntelliBox_IPCard SerCom;
        /// <summary>
        /// Port wrapper for IPCard and UniBusCard; Program_Flash opens and closes its port around
        /// Program_Flash_IP_Card.
        /// </summary>
        public Class_SerCom_FogCannon SerCom_FogCannon;
        private Class_Language Language;
        /// <summary>
        /// Holds the last loaded flash file. Its ScramblerData supplies both the metadata shown in
        /// the read-only boxes and the page list (number_of_pages, pagedata) that the programming
        /// routines send.
        /// </summary>
        public Class_AtmelHexScrambler DataScrambler = new Class_AtmelHexScrambler();
        /// <summary>
        /// Device name seen when Opsæt_FormText last reloaded the file. Because it starts as the
        /// empty string, the first call reloads whenever any device is selected.
        /// </summary>
        public string Last_device = "";

        /// <summary>
        /// Stores the shared port and setup objects, then preloads the selected device's file if
        /// its path setting is non-empty, so the metadata boxes are filled before the form is
        /// shown. No port is opened here.
        /// </summary>
        public Form_Flashloader_IntelliBox(Class_SerCom_IntelliBox_IPCard Cl_SerCom, Class_SetupDataHandler Cl_SetupData, Class_SerCom_FogCannon cl_Sercom_FC)
        {
            InitializeComponent();
            SerCom = Cl_SerCom;
            SerCom_FogCannon = cl_Sercom_FC;
            SetupDataHandler = Cl_SetupData;
            Language = new Class_Language(SetupDataHandler);
            // Shows the IntelliBox path whatever device is selected; Opsæt_FormText replaces it
            // with the selected device's path when the form is first shown.
            textBox_FlashFile.Text = Properties.Settings.Default.IntelliBox_Flash_File_Path;
            // Preloads only when the selected device has a stored path. For example,
            // Selected_Device "MultiCard" with an empty MultiCard path skips the block and leaves
            // the boxes empty; an unknown device name skips it too.
            if ((Properties.Settings.Default.Selected_Device == "IntelliBox") && (Properties.Settings.Default.IntelliBox_Flash_File_Path != "")
                || ((Properties.Settings.Default.Selected_Device == "IPCard") && (Properties.Settings.Default.IP_Card_Flash_File_Path != ""))
                || ((Properties.Settings.Default.Selected_Device == "MultiCard") && (Properties.Settings.Default.MultiCard_Flash_File_Path != ""))
                || ((Properties.Settings.Default.Selected_Device == "UniBusCard") && (Properties.Settings.Default.UniBusCard_Flash_File_Path != "")))
            {
                // Unlike Load_Flash_File, this preload does no file-name check. A failure only
                // shows a message and returns early from the constructor, so the form object is
                // still built, with empty metadata boxes.
                try
                {
                    // load file
                    if(Properties.Settings.Default.Selected_Device == "IPCard")
                    {
                        // IPCard and UniBusCard files go through load_file_for_bootloader_IP_Card,
                        // while MultiCard and IntelliBox files go through
                        // load_file_for_bootloader. Load_Flash_File keeps the same split.
                        if (DataScrambler.load_file_for_bootloader_IP_Card(Properties.Settings.Default.IP_Card_Flash_File_Path) == false)
                        {
                            MessageBox.Show("Selected Flash File corrupt or wrong format!");
                            return;
                        } ;
                    }
                    else if (Properties.Settings.Default.Selected_Device == "MultiCard")
                    {
                        if (DataScrambler.load_file_for_bootloader(Properties.Settings.Default.MultiCard_Flash_File_Path) == false)
                        {
                            MessageBox.Show("Selected Flash File corrupt or wrong format!");
                            return;
                        };
                    }
                    else if (Properties.Settings.Default.Selected_Device == "UniBusCard")
                    {
                        // UniBusCard files use the IP card loader, the same as IPCard files.
                        if (DataScrambler.load_file_for_bootloader_IP_Card(Properties.Settings.Default.UniBusCard_Flash_File_Path) == false)
                        {
                            MessageBox.Show("Selected Flash File corrupt or wrong format!");
                            return;
                        };
                    }
                    else
                    {
                        if (DataScrambler.load_file_for_bootloader(Properties.Settings.Default.IntelliBox_Flash_File_Path) == false)
                        {
                            MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Selected Flash File corrupt or wrong format!"));
                            return;
                        }
                    }
                    // Copies the decoded file header into the read-only boxes. This runs only
                    // after a successful load, because each failure branch returns first.
                    textBox_Programmer_Comments.Text = DataScrambler.ScramblerData.Comments;
                    textBox_Programmer_Destination.Text = DataScrambler.ScramblerData.AllowedDestination;
                    // Both timestamps use day-month-year order with a 24-hour clock and seconds,
                    // the same format as in Load_Flash_File and Program_Flash_IP_Card.
                    textBox_Programmer_PFF_Generated_Time.Text = DataScrambler.ScramblerData.TimeOfScrambling.ToString("dd-MM-yyyy HH:mm:ss");
                    textBox_Programmer_Scource_Created_Time.Text = DataScrambler.ScramblerData.TimeOfAssembly.ToString("dd-MM-yyyy HH:mm:ss");
                    textBox_Programmer_SoftwareVersion.Text = DataScrambler.ScramblerData.SoftwareVersion;
                }
                catch (Exception ex)
                {
                    // Any exception from loading or from reading ScramblerData is shown as its
                    // message instead of leaving the constructor.
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
        }

        /// <summary>
        /// Replaces the selected device's file path with a newly chosen file and validates and
        /// loads it through Load_Flash_File. Settings are saved only when that load succeeds.
        /// </summary>
        private void button_Select_Flash_File_Click(object sender, EventArgs e)
        {
            // Cancelling the dialog only shows a message; no path changes and nothing is loaded.
            if (openFileDialog2.ShowDialog() != DialogResult.OK)
            {
                MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Bad File Name!"));
            }
            else
            {
                // Snapshot of all four path settings before any change, in the order IPCard,
                // MultiCard, UniBusCard, IntelliBox; the restore below reads them back by the same
                // indexes.
                string[] Stier_Før = { Properties.Settings.Default.IP_Card_Flash_File_Path, Properties.Settings.Default.MultiCard_Flash_File_Path, Properties.Settings.Default.UniBusCard_Flash_File_Path, Properties.Settings.Default.IntelliBox_Flash_File_Path };
                // Only the selected device's path setting and the path box change. If
                // Selected_Device matches none of the four names, no path is written, but
                // Load_Flash_File still runs.
                if (Properties.Settings.Default.Selected_Device == "IPCard")
                {
                    Properties.Settings.Default.IP_Card_Flash_File_Path = openFileDialog2.FileName;
                    textBox_FlashFile.Text = Properties.Settings.Default.IP_Card_Flash_File_Path;
                }
                else if (Properties.Settings.Default.Selected_Device == "MultiCard")
                {
                    Properties.Settings.Default.MultiCard_Flash_File_Path = openFileDialog2.FileName;
                    textBox_FlashFile.Text = Properties.Settings.Default.MultiCard_Flash_File_Path;
                }
                else if (Properties.Settings.Default.Selected_Device == "UniBusCard")
                {
                    Properties.Settings.Default.UniBusCard_Flash_File_Path = openFileDialog2.FileName;
                    textBox_FlashFile.Text = Properties.Settings.Default.UniBusCard_Flash_File_Path;
                }
                else if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                {
                    Properties.Settings.Default.IntelliBox_Flash_File_Path = openFileDialog2.FileName;
                    textBox_FlashFile.Text = Properties.Settings.Default.IntelliBox_Flash_File_Path;
                }
                // On failure the fields are cleared, the paths stored before the choice are put
                // back and the settings are not saved.
                if(Load_Flash_File() == false)
                {
                    Properties.Settings.Default.IP_Card_Flash_File_Path = Stier_Før[0];
                    Properties.Settings.Default.MultiCard_Flash_File_Path = Stier_Før[1];
                    Properties.Settings.Default.UniBusCard_Flash_File_Path = Stier_Før[2];
                    Properties.Settings.Default.IntelliBox_Flash_File_Path = Stier_Før[3];
                    textBox_FlashFile.Text = "";
                    textBox_Programmer_Comments.Text = "";
                    textBox_Programmer_Destination.Text = "";
                    textBox_Programmer_PFF_Generated_Time.Text = "";
                    textBox_Programmer_Scource_Created_Time.Text = "";
                    textBox_Programmer_SoftwareVersion.Text = "";
                    return;
                }
                // The new path is persisted only after a good load, so a refused file never
                // reaches the saved settings.
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Checks the selected device's stored path, loads it into DataScrambler and refreshes the
        /// metadata boxes. It returns false, after showing a message, when the name check fails,
        /// the loader fails or anything inside throws. It is called from
        /// button_Select_Flash_File_Click, Program_Flash and Opsæt_FormText.
        /// </summary>
        private bool Load_Flash_File()
        {
            try
            {
                // load file
                if (Properties.Settings.Default.Selected_Device == "IPCard")
                {
                    // The name check is a lower-cased substring test on the whole path, folders
                    // included. C:\fw\IP-Card_2.pff passes through "ip-card", while C:\fw\card.pff
                    // fails. An empty path always fails here, which is how a cancelled dialog in
                    // Program_Flash ends up refused.
                    if (Properties.Settings.Default.IP_Card_Flash_File_Path.ToLower().Contains("ipcard") == false
                        && Properties.Settings.Default.IP_Card_Flash_File_Path.ToLower().Contains("ip-card") == false)
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Selected Flash File is not for the seleted target!"));
                        return false;
                    }
                    // Reached only when the name check passed. The loader's false result is
                    // reported as a corrupt or wrong-format file.
                    if (DataScrambler.load_file_for_bootloader_IP_Card(Properties.Settings.Default.IP_Card_Flash_File_Path) == false)
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Selected Flash File corrupt or wrong format!"));
                        return false;
                    } ;
                }
                // MultiCard needs "multicard" somewhere in the path and is loaded with
                // load_file_for_bootloader.
                if (Properties.Settings.Default.Selected_Device == "MultiCard")
                {
                    if (Properties.Settings.Default.MultiCard_Flash_File_Path.ToLower().Contains("multicard") == false)
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Selected Flash File is not for the seleted target!"));
                        return false;
                    }
                    if (DataScrambler.load_file_for_bootloader(Properties.Settings.Default.MultiCard_Flash_File_Path) == false)
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Selected Flash File corrupt or wrong format!"));
                        return false;
                    };
                }
                else if (Properties.Settings.Default.Selected_Device == "UniBusCard")
                {
                    // UniBusCard needs "unibuscard" in the path, but it is loaded with the IP card
                    // loader, as in the constructor.
                    if (Properties.Settings.Default.UniBusCard_Flash_File_Path.ToLower().Contains("unibuscard") == false)
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Selected Flash File is not for the seleted target!"));
                        return false;
                    }
                    if (DataScrambler.load_file_for_bootloader_IP_Card(Properties.Settings.Default.UniBusCard_Flash_File_Path) == false)
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Selected Flash File corrupt or wrong format!"));
                        return false;
                    };
                }
                else if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                {
                    // IntelliBox needs "intellibox" in the path. When Selected_Device is none of
                    // the four names, no branch runs: the boxes below are refreshed from whatever
                    // DataScrambler already holds, and the method returns true.
                    if (Properties.Settings.Default.IntelliBox_Flash_File_Path.ToLower().Contains("intellibox") == false)
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Selected Flash File is not for the seleted target!"));
                        return false;
                    }
                    if (DataScrambler.load_file_for_bootloader(Properties.Settings.Default.IntelliBox_Flash_File_Path) == false)
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Selected Flash File corrupt or wrong format!"));
                        return false;
                    }
                }
                // Reached only on success. On a refusal these boxes keep their earlier text, and
                // button_Select_Flash_File_Click clears them itself.
                textBox_Programmer_Comments.Text = DataScrambler.ScramblerData.Comments;
                textBox_Programmer_Destination.Text = DataScrambler.ScramblerData.AllowedDestination;
                textBox_Programmer_PFF_Generated_Time.Text = DataScrambler.ScramblerData.TimeOfScrambling.ToString("dd-MM-yyyy HH:mm:ss");
                textBox_Programmer_Scource_Created_Time.Text = DataScrambler.ScramblerData.TimeOfAssembly.ToString("dd-MM-yyyy HH:mm:ss");
                textBox_Programmer_SoftwareVersion.Text = DataScrambler.ScramblerData.SoftwareVersion;
            }
            catch (Exception ex)
            {
                // Exceptions, from a loader or from formatting ScramblerData, are shown and turned
                // into false, so callers can restore the old paths or stop.
                MessageBox.Show(ex.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Shows a connecting message for the selected device, runs the whole programming sequence
        /// synchronously, and afterwards reports a user abort if the Escape flag is still set.
        /// </summary>
        private void button_Program_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.Selected_Device == "IntelliBox")
            {
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Connecting to IntelliBox");
            }
            else if (Properties.Settings.Default.Selected_Device == "MultiCard")
            {
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Connecting to MultiCard");
            }
            else if (Properties.Settings.Default.Selected_Device == "IPCard")
            {
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Connecting to IPCard");
            }
            else if (Properties.Settings.Default.Selected_Device == "UniBusCard")
            {
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Connecting to UniBusCard");
            }
            // Lets the window repaint the message before the long blocking run starts on this same
            // thread.
            Application.DoEvents();
            // Cleared first so that an Escape press from an earlier run cannot stop this one at
            // its first check.
            SerCom.Escape_Pressed = false;
            this.Program_Flash();
            // The flag is still true only if Escape was pressed and the run did not clear it. Both
            // programming routines clear it after their last page, so a completed run keeps its
            // success text.
            if (SerCom.Escape_Pressed)
            {
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Programming aborted by user!");
            }
        }

        /// <summary>
        /// Makes sure a file is chosen and loaded for the selected device. It then opens
        /// DefaultComport on the matching port object, runs that device's programming routine and
        /// closes the port again.
        /// </summary>
        private void Program_Flash()
        {
            // A file is asked for only when the selected device has no stored path. Otherwise the
            // file already held in DataScrambler is programmed as it is.
            if ((Properties.Settings.Default.Selected_Device == "IntelliBox") && (Properties.Settings.Default.IntelliBox_Flash_File_Path == "")
                || ((Properties.Settings.Default.Selected_Device == "IPCard") && (Properties.Settings.Default.IP_Card_Flash_File_Path == ""))
                || ((Properties.Settings.Default.Selected_Device == "UniBusCard") && (Properties.Settings.Default.UniBusCard_Flash_File_Path == ""))
                || (Properties.Settings.Default.Selected_Device == "MultiCard") && (Properties.Settings.Default.MultiCard_Flash_File_Path == ""))
            {
                // Cancelling shows a message but still falls through to Load_Flash_File with the
                // empty path, which fails its name check and ends the run. A chosen path is set in
                // memory only, because nothing here calls Settings.Save.
                if (openFileDialog2.ShowDialog() != DialogResult.OK)
                {
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Bad File Name!"));
                }
                else if (Properties.Settings.Default.Selected_Device == "IPCard")
                {
                    Properties.Settings.Default.IP_Card_Flash_File_Path = openFileDialog2.FileName;
                }
                else if (Properties.Settings.Default.Selected_Device == "MultiCard")
                {
                    Properties.Settings.Default.MultiCard_Flash_File_Path = openFileDialog2.FileName;
                }
                else if (Properties.Settings.Default.Selected_Device == "UniBusCard")
                {
                    Properties.Settings.Default.UniBusCard_Flash_File_Path = openFileDialog2.FileName;
                }
                else
                {
                    Properties.Settings.Default.IntelliBox_Flash_File_Path = openFileDialog2.FileName;
                }
                // Load_Flash_File checks and loads the selected device's file, and shows the reason
                // when it refuses it.
                if (Load_Flash_File() == false)
                {
                    return;
                }
                // Set only after a successful load, so this path never shows a refused file in the
                // box.
                textBox_FlashFile.Text = openFileDialog2.FileName;
            }
            // IPCard and UniBusCard share the FogCannon port and routine, and IntelliBox and
            // MultiCard share SerCom. A device name outside these four opens no port.
            if ((Properties.Settings.Default.Selected_Device == "IPCard") || (Properties.Settings.Default.Selected_Device == "UniBusCard"))
            {
                // If the port does not open, programming is skipped with no message from this
                // method, and no close is attempted.
                if (SerCom_FogCannon.OpenComPort(Properties.Settings.Default.DefaultComport) == true)
                {
                    this.Program_Flash_IP_Card();
                    // Closed after the routine returns, whichever of its early returns it took.
                    SerCom_FogCannon.CloseComport();
                }
            }
            else if ((Properties.Settings.Default.Selected_Device == "IntelliBox") || (Properties.Settings.Default.Selected_Device == "MultiCard"))
            {
                // Same open, run and close pattern on SerCom for IntelliBox and MultiCard.
                if (SerCom.OpenComPort(Properties.Settings.Default.DefaultComport) == true)
                {
                    this.Program_Flash_IntelliBox();
                    SerCom.CloseComport();
                }
            }
            // Gives queued UI messages one more pass before the click handler checks the Escape
            // flag.
            Application.DoEvents();
        }

        /// <summary>
        /// Logs in, switches the unit to its bootloader, logs in again and checks the bootloader
        /// version against the file size. It then erases the flash, writes every page from
        /// DataScrambler with retries, reads the application checksum and returns the unit to
        /// application mode. The port must already be open; Program_Flash does that.
        /// </summary>
        private void Program_Flash_IntelliBox()
        {
            int trynumber = 0;
            byte read = 0;
            // login
            trynumber = 0;
            // Sends at most five login requests. trynumber reaches 5 on the fifth failure, and the
            // check below then aborts. An OK reply breaks out before the counter moves, so a
            // first-try login leaves trynumber at 0.
            while (true)
            {
                Byte temp = SerCom.Send_Login_Request(Properties.Settings.Default.DefaultComport);
                // OK means logged in. NOT_OK opens the password dialog and then tries again.
                // LOGIN_BLOCK means the unit is blocked and ends the run at once.
                if (temp == Class_SerCom_IntelliBox_IPCard.OK)
                {
                    break;
                }
                if (temp == Class_SerCom_IntelliBox_IPCard.NOT_OK)
                {
                    // wrong password
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Wrong password! Enter correct password before atempting flashload again.");
                    // The modal password dialog blocks this loop until it closes; the next login
                    // request is sent after that.
                    SerCom.Frm_Password.ShowDialog();
                }
                // LOGIN_BLOCK stops at once without counting an attempt, and the message tells the
                // user to wait at least 30 seconds.
                if (temp == Class_SerCom_IntelliBox_IPCard.LOGIN_BLOCK)
                {
                    //Blocked by timeout
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "System blocked due of to many bad logon attempts!" + "\r\n"
                        + Language.Translate_Text("FlashloaderIntelliBox", "Wait minimum 30 seconds before atempting flashload again.")));
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "System blocked due of to many bad logon attempts!");
                    Application.DoEvents();
                    return;
                }
                trynumber++;
                if (trynumber > 4)
                {
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IntelliBox" + "\r\n"
                        + Language.Translate_Text("FlashloaderIntelliBox", "Operation aborted")));
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IntelliBox!");
                    Application.DoEvents();
                    return;
                }
                // Waits 100 ms between login attempts. Escape is honoured only here, between
                // tries, and it returns without a message.
                System.Threading.Thread.Sleep(100);
                if (SerCom.Escape_Pressed == true)
                    return;
            }
            // From here on the same trynumber keeps counting.
            textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "switching to bootloader mode");
            Application.DoEvents();
            // switch to flashloader
            while (true)
            {
                // A ping reply of APPLICATION_MODE sends the flashloader-mode request, and
                // BOOTLOADER_MODE leaves the loop. Any other reply only counts and waits 1000 ms.
                if ((read = SerCom.Send_PING(Properties.Settings.Default.DefaultComport)) == Class_SerCom_IntelliBox_IPCard.APPLICATION_MODE)
                {
                    SerCom.Send_Flashloder_Mode_Request(Properties.Settings.Default.DefaultComport);
                }
                else if (read == Class_SerCom_IntelliBox_IPCard.BOOTLOADER_MODE)
                    break;
                // trynumber is not reset after the login loop, so failed login attempts count
                // toward this limit. With a first-try login it starts at 0, and the eleventh reply
                // that is not BOOTLOADER_MODE aborts, after about ten seconds of pinging. An
                // Escape seen in this check reports the same no-contact failure.
                trynumber++;
                if ((trynumber > 10) || (SerCom.Escape_Pressed == true))
                {
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Flashloading failed!") + "\r\n " + Language.Translate_Text("FlashloaderIntelliBox", "No contact unit"));
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Flashloading failed! No contact unit");
                    Application.DoEvents();
                    return;
                }
                // One second between pings. The Escape check after it returns silently, unlike the
                // one in the limit test above.
                System.Threading.Thread.Sleep(1000);
                if (SerCom.Escape_Pressed == true)
                    return;
            }
            // Short pause after the bootloader answers. The second login repeats the first loop,
            // this time against the bootloader.
            System.Threading.Thread.Sleep(500);
            textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Using password to unlock");
            Application.DoEvents();
            // login
            trynumber = 0;
            while (true)
            {
                Byte temp = SerCom.Send_Login_Request(Properties.Settings.Default.DefaultComport);
                if (temp == Class_SerCom_IntelliBox_IPCard.OK)
                {
                    break;
                }
                if (temp == Class_SerCom_IntelliBox_IPCard.NOT_OK)
                {
                    // wrong password
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Wrong password! Enter correct password before atempting flashload again.");
                    SerCom.Frm_Password.ShowDialog();
                }
                if (temp == Class_SerCom_IntelliBox_IPCard.LOGIN_BLOCK)
                {
                    //Blocked by timeout
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "System blocked due of to many bad logon attempts!" + "\r\n"
                        + Language.Translate_Text("FlashloaderIntelliBox", "Wait minimum 30 seconds before atempting flashload again.")));
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "System blocked due of to many bad logon attempts!");
                    Application.DoEvents();
                    return;
                }
                trynumber++;
                // Program_Flash calls this routine only for IntelliBox or MultiCard, so one of the
                // two branches below returns once trynumber passes 4.
                if (trynumber > 4)
                {
                    if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IntelliBox!" + "\r\n"
                        + Language.Translate_Text("FlashloaderIntelliBox", "Operation aborted")));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IntelliBox!");
                        Application.DoEvents();
                        return;
                    }
                    else if (Properties.Settings.Default.Selected_Device == "MultiCard")
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to MultiCard!" + "\r\n"
                        + Language.Translate_Text("FlashloaderIntelliBox", "Operation aborted")));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to MultiCard!");
                        Application.DoEvents();
                        return;
                    }
                }
                System.Threading.Thread.Sleep(100);
                if (SerCom.Escape_Pressed == true)
                    return;
            }
            // The version string the bootloader reports is shown and then compared exactly. Any
            // string not in the list, including an empty one, skips the size check.
            textBox_BootLoader_Version.Text = SerCom.Send_Bootloader_Info_Request(Properties.Settings.Default.DefaultComport);
            if ((textBox_BootLoader_Version.Text == "Protect MultiCard Bootloader V1.00")
                || (textBox_BootLoader_Version.Text == "Protect IntelliBox Bootloader V1.00")
                || (textBox_BootLoader_Version.Text == "Protect IntelliBox Bootloader V2.00")
                || (textBox_BootLoader_Version.Text == "Protect IntelliBox Bootloader V3.00"))
            {   // MultiCard Bootloader version and IntelliBox Bootloader versions dont support external bootloader
                // For these four bootloader versions a file may hold at most 256 pages. For
                // example, a file with 300 pages is refused here, before anything is erased.
                if (DataScrambler.ScramblerData.number_of_pages > 256)
                {
                    // No application-mode request is sent on this return, so the unit stays where
                    // the ping loop left it.
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Bootloader versions does not allow this program size!\r\n Flashload aborted!"));
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Flashload aborted!");
                    return;
                }
            }
            // The erase is the first step that changes the unit, and a false result stops before
            // any page is sent.
            textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Erasing chip");
            Application.DoEvents();
            // Erase Chip
            if (SerCom.Send_Erase_Flash_Request(Properties.Settings.Default.DefaultComport) == false)
            {
                MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Failed to erase chip!"));
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Failed to erase chip!");
                Application.DoEvents();
                return;
            }
            // Start time for the elapsed-seconds figure in the success message.
            DateTime start = DateTime.Now;
            // Program Chip
            for (int i = 0; i < DataScrambler.ScramblerData.number_of_pages; i++)
            {
                trynumber = 0;
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Programming page") + " " + i.ToString() + " . . . "
                    + DataScrambler.ScramblerData.pagedata[i].page_number.ToString();
                Application.DoEvents();
                // Pages go out in file order, each carrying its page number from pagedata rather
                // than the loop index. The reply byte decides the retries below.
                read = SerCom.Send_Program_Flash_Page_Request((byte)DataScrambler.ScramblerData.pagedata[i].page_number,
                        DataScrambler.ScramblerData.pagedata[i].page_data_bytes, Properties.Settings.Default.DefaultComport);
                // Retries until an ACK reply. A NACK or a zero reply resends the page with the
                // erase-and-program request, while any other reply only counts and waits 100 ms.
                // The eleventh pass without an ACK aborts, leaving the chip partly written.
                while (read != (byte)Class_SerCom_IntelliBox_IPCard.TELEGRAM_TYPES.USB_COMMAND_ACK_REPLY)
                {
                    if ((read == (byte)Class_SerCom_IntelliBox_IPCard.TELEGRAM_TYPES.USB_COMMAND_NACK_REPLY) || (read == 0x00))
                    {
                        // program the page again
                        read = SerCom.Send_Erase_And_Program_Flash_Page_Request((byte)DataScrambler.ScramblerData.pagedata[i].page_number,
                        DataScrambler.ScramblerData.pagedata[i].page_data_bytes, Properties.Settings.Default.DefaultComport);
                    }
                    trynumber++;
                    if (trynumber > 10)
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Problems while programming!") + "\r\n"
                            + Language.Translate_Text("FlashloaderIntelliBox", "Programming operation aborted"));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Failed to program chip!") + "\r\n"
                           + Language.Translate_Text("FlashloaderIntelliBox", "Reprogramming with propper software must be done before use!");
                        Application.DoEvents();
                        return;
                    }
                    System.Threading.Thread.Sleep(100);
                }
                // error checking
                if (SerCom.Escape_Pressed == true)
                {
                    // Escape is checked once per page, after that page is written. An erase
                    // request is then sent without checking its result, so the pages written so
                    // far are meant to be wiped, and the run ends without a success message or an
                    // application-mode request.
                    SerCom.Send_Erase_Flash_Request(Properties.Settings.Default.DefaultComport);// erase 
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Programming stopped by user!") + "\r\n" 
                        + Language.Translate_Text("FlashloaderIntelliBox", "Programming was NOT performed properly!") + "\r\n"
                        + Language.Translate_Text("FlashloaderIntelliBox", "Reprogramming with propper software must be done before use!"));
                    return;
                }
            }
            // Requested after the last page. The value is only displayed, as eight hex digits; for
            // example, 0x1A2B shows as 00001A2B.
            uint read2 = SerCom.Send_Application_Checksum_Request(Properties.Settings.Default.DefaultComport);
            // The elapsed time uses the "##" format, which rounds to whole seconds and prints
            // nothing for under half a second; 42.7 s shows as 43.
            textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Finnished programming chip with Success - Programmed") 
                + " " + DataScrambler.ScramblerData.number_of_pages.ToString() + " " 
                + Language.Translate_Text("FlashloaderIntelliBox", "Pages in") + " " 
                + (DateTime.Now-start).TotalSeconds.ToString("##") + " " 
                + Language.Translate_Text("FlashloaderIntelliBox", "Seconds Checksum:0x") + read2.ToString("X8");
            // Clearing the flag keeps button_Program_Click from replacing the success text if
            // Escape arrived during the last page.
            SerCom.Escape_Pressed = false;
            // Sends the unit back to application mode; the reply is not checked.
            SerCom.Send_Application_Mode_Request(Properties.Settings.Default.DefaultComport);
        }

        /// <summary>
        /// Programs an IP card or UniBusCard through SerCom_FogCannon. It pings the card into
        /// bootloader mode, reads its bootloader version, erases, and writes the pages numbered
        /// below 512. It then requests application mode, waits for it and writes the remaining
        /// pages. There is no login on this path, and the port must already be open.
        /// </summary>
        private void Program_Flash_IP_Card()
        {
            int trynumber = 0;
            byte read = 0;
            // Asks for a file only for an IP card whose path is empty. Otherwise it programs
            // whatever DataScrambler already holds.
            if ((Properties.Settings.Default.Selected_Device == "IPCard") && (Properties.Settings.Default.IP_Card_Flash_File_Path == ""))
            {
                // Cancelling shows an untranslated message and leaves the path setting empty; the
                // load below is still attempted with it, and a false result or an exception ends
                // the run.
                if (openFileDialog2.ShowDialog() != DialogResult.OK)
                {
                    MessageBox.Show("Bad File Name!");
                }
                else
                {
                    Properties.Settings.Default.IP_Card_Flash_File_Path = openFileDialog2.FileName;
                }
                textBox_FlashFile.Text = Properties.Settings.Default.IP_Card_Flash_File_Path;
                try
                {
                    // load file
                    if (DataScrambler.load_file_for_bootloader_IP_Card(Properties.Settings.Default.IP_Card_Flash_File_Path) == false)
                    {
                        MessageBox.Show("Selected Flash File corrupt or wrong format!");
                        return;
                    }
                    textBox_Programmer_Comments.Text = DataScrambler.ScramblerData.Comments;
                    textBox_Programmer_Destination.Text = DataScrambler.ScramblerData.AllowedDestination;
                    textBox_Programmer_PFF_Generated_Time.Text = DataScrambler.ScramblerData.TimeOfScrambling.ToString("dd-MM-yyyy HH:mm:ss");
                    textBox_Programmer_Scource_Created_Time.Text = DataScrambler.ScramblerData.TimeOfAssembly.ToString("dd-MM-yyyy HH:mm:ss");
                    textBox_Programmer_SoftwareVersion.Text = DataScrambler.ScramblerData.SoftwareVersion;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                    return;
                }
            }
            if (Properties.Settings.Default.Selected_Device == "IPCard")
            {
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "switching IPCard to bootloader mode");
            }
            else if (Properties.Settings.Default.Selected_Device == "UniBusCard")
            {
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "switching UniBusCard to bootloader mode");
            }
            Application.DoEvents();
            // switch to flashloader
            while (true)
            {
                // An APPLICATION_MODE reply triggers the flashloader request, and BOOTLOADER_MODE
                // ends the loop. A zero reply counts twice, because trynumber is also incremented
                // in the limit test.
                if ((read = SerCom_FogCannon.Send_PING_IP_Card(Properties.Settings.Default.DefaultComport)) == Class_SerCom_FogCannon.APPLICATION_MODE)
                {
                    SerCom_FogCannon.Send_Flashloder_Mode_Request_IP_Card(Properties.Settings.Default.DefaultComport);
                }
                else if (read == Class_SerCom_FogCannon.BOOTLOADER_MODE)
                {
                    break;
                }
                else if (read == 0x00)
                {
                    trynumber++;
                }
                // The postfix test compares the old value. With only zero replies, the values
                // compared are 1, 3, 5, 7, 9 and 11, so the sixth ping aborts; with other replies
                // that are not BOOTLOADER_MODE, the twelfth ping does. Pings are one second apart.
                if (trynumber++ > 10)
                {
                    if (Properties.Settings.Default.Selected_Device == "IPCard")
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Flashloading failed! No contact to IP-Card"));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Flashloading failed! No contact to IP-Card");
                    }
                    else if (Properties.Settings.Default.Selected_Device == "UniBusCard")
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Flashloading failed! No contact to UniBusCard"));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Flashloading failed! No contact to UniBusCard");
                    }
                    Application.DoEvents();
                    return;
                }
                System.Threading.Thread.Sleep(1000);
                // Escape is read from SerCom, whose flag the form's KeyDown handler sets, even
                // though this loop talks through SerCom_FogCannon.
                if (SerCom.Escape_Pressed == true)
                    return;
            }
            // Waits half a second after the bootloader answers, then shows its version string.
            // Unlike the IntelliBox path, no version or size check follows.
            System.Threading.Thread.Sleep(500);
            // Get bootloader info
            textBox_BootLoader_Version.Text = SerCom_FogCannon.Send_Bootloader_Info_Request_IP_Card(Properties.Settings.Default.DefaultComport);
            if (Properties.Settings.Default.Selected_Device == "IPCard")
            {
                // Only the status text differs between the two card types; the erase request is
                // the same.
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Erasing chip on IP-Card");
            }
            else if (Properties.Settings.Default.Selected_Device == "UniBusCard")
            {
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Erasing chip on UniBusCard");
            }
            Application.DoEvents();
            // Erase Chip
            if (SerCom_FogCannon.Send_Erase_Flash_Request_IP_Card(Properties.Settings.Default.DefaultComport) == false)
            {
                MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Failed to erase target!"));
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Failed to erase target!");
                Application.DoEvents();
                return;
            }
            DateTime start = DateTime.Now;
            // Program internal pages
            UInt16 i = 0;
            // i is declared outside the loop so that, when this loop stops at the first page
            // numbered 512 or more, the external loop below resumes from that index. Every page
            // after that index is sent in the second phase, whatever its number.
            for (; i < DataScrambler.ScramblerData.number_of_pages; i++)
            {
                // Page numbers of 512 and above are left for the second phase, after the card has
                // switched to application mode.
                if (DataScrambler.ScramblerData.pagedata[i].page_number >= 512)
                    break;
                bool page_ok = false;
                int tries = 0;
                // Up to twelve attempts per page (tries 0 to 11), with no delay between them, and
                // only an ACK reply counts as success. After twelve failures tries is 12, which is
                // the count shown in the error.
                for (tries = 0; tries <= 11; tries++)
                {
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Programming internal page") + " " + i.ToString() + " "  
                        + Language.Translate_Text("FlashloaderIntelliBox", "Attempts") + " " + tries.ToString() + " . . . ";
                    Application.DoEvents();
                    read = SerCom_FogCannon.Send_Program_Flash_Page_Request_IP_Card(DataScrambler.ScramblerData.pagedata[i].page_number,
                            DataScrambler.ScramblerData.pagedata[i].page_data_bytes, Properties.Settings.Default.DefaultComport);
                    if (read == (byte)Class_SerCom_FogCannon._IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_COMMAND_ACK_REPLY)
                    {
                        page_ok = true;
                        break;
                    }
                }
                // A page that never gets an ACK ends the whole run after the erase. No
                // application-mode request is sent and no further erase is made here.
                if (page_ok == false)
                {
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Failed to program internal page") + " " + i.ToString() + "! "
                        + Language.Translate_Text("FlashloaderIntelliBox", "telegrams send") + "=" + tries.ToString());
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Failed to program internal page") + " " + i.ToString() + "!";
                    Application.DoEvents();
                    return;
                }
            }
            // The checksum is read after the internal pages only, before any external page is
            // written, and it is the value shown in the success message.
            uint read2 = SerCom_FogCannon.Send_Application_Checksum_Request_IP_Card(Properties.Settings.Default.DefaultComport);
            textBox_Programmer_Messages.Text += " . . . . . .  " + Language.Translate_Text("FlashloaderIntelliBox", "PLEASE WAIT!!!");
            Application.DoEvents();
            // The card is sent to application mode before the external pages. The code then waits
            // 5 s and pings up to ten times, one second apart, for APPLICATION_MODE.
            SerCom_FogCannon.Send_Application_Mode_Request_IP_Card(Properties.Settings.Default.DefaultComport);
            System.Threading.Thread.Sleep(5000);
            trynumber = 0;
            // The postfix test leaves trynumber at 11 only when all ten pings miss. A hit on the
            // tenth ping leaves it at 10, so the check below passes. No Escape check is made
            // during this wait.
            while (trynumber++ < 10)
            {
                if ((read = SerCom_FogCannon.Send_PING_IP_Card(Properties.Settings.Default.DefaultComport)) == Class_SerCom_FogCannon.APPLICATION_MODE)
                {
                    break;
                }
                System.Threading.Thread.Sleep(1000);
            }
            // All ten pings missed, which is reported as an external-page failure with the final
            // counter value, 11.
            if (trynumber > 10)
            {
                MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Failed to program external pages!") + " - "
                    + Language.Translate_Text("FlashloaderIntelliBox", "telegrams send") + "=" + trynumber.ToString());
                textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Failed to program external pages!");
                return;
            }
            // Program external pages
            for (; i < DataScrambler.ScramblerData.number_of_pages; i++)
            {
                // Same twelve-attempt rule as for the internal pages, continuing from the first
                // page numbered 512 or more. When the file has no such page this loop runs zero
                // times, but the mode switch above has still happened.
                bool page_ok = false;
                int tries = 0;
                for (tries = 0; tries <= 11; tries++)
                {
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Programming external page") + " " + i.ToString() + " " 
                        + Language.Translate_Text("FlashloaderIntelliBox", "Attempts") + tries.ToString() + " . . . ";
                    Application.DoEvents();
                    read = SerCom_FogCannon.Send_Program_Flash_Page_Request_IP_Card(DataScrambler.ScramblerData.pagedata[i].page_number,
                            DataScrambler.ScramblerData.pagedata[i].page_data_bytes, Properties.Settings.Default.DefaultComport);
                    if (read == (byte)Class_SerCom_FogCannon._IP_CARD_BOOTLOADER_TELEGRAM_TYPES.IP_CARD_COMMAND_ACK_REPLY)
                    {
                        page_ok = true;
                        break;
                    }
                }
                if (page_ok == false)
                {
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Failed to program external page")+ " " + i.ToString() + "! "
                        + Language.Translate_Text("FlashloaderIntelliBox", "telegrams send") + "=" + tries.ToString());
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Failed to program external page") + " " + i.ToString() + "!";
                    Application.DoEvents();
                    return;
                }
            }
            // Replaces the PLEASE WAIT text with the page total, the elapsed whole seconds and the
            // checksum read after the internal pages.
            textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Finnished programming chip with Success - Programmed") + DataScrambler.ScramblerData.number_of_pages.ToString() + " " + Language.Translate_Text("FlashloaderIntelliBox", "Pages in") + " "
                + (DateTime.Now - start).TotalSeconds.ToString("##") + " " + Language.Translate_Text("FlashloaderIntelliBox", "Seconds Checksum:0x") + read2.ToString("X8");
            // As on the IntelliBox path: an Escape during the pages does not stop this run, so it
            // must not make button_Program_Click replace the success text with "aborted".
            SerCom.Escape_Pressed = false;
            Application.DoEvents();
        }

        /// <summary>
        /// Sets the window title for the selected device, translates every caption the designer set
        /// in English and shows that device's stored path. It reloads the file only when the
        /// selected device differs from Last_device.
        /// </summary>
        private void Opsæt_FormText()
        {
            if (Properties.Settings.Default.Selected_Device == "IPCard")
            {
                Text = Language.Translate_Text("FlashloaderIntelliBox", "Flashloader IPCard");
            }
            else if (Properties.Settings.Default.Selected_Device == "MultiCard")
            {
                Text = Language.Translate_Text("FlashloaderIntelliBox", "Flashloader MultiCard");
            }
            else if (Properties.Settings.Default.Selected_Device == "IntelliBox")
            {
                 Text = Language.Translate_Text("FlashloaderIntelliBox", "Flashloader IntelliBox");
            }
            else if (Properties.Settings.Default.Selected_Device == "UniBusCard")
            {
                 Text = Language.Translate_Text("FlashloaderIntelliBox", "Flashloader UniBusCard");
            }
            this.button_Program.Text = Language.Translate_Text("FlashloaderIntelliBox", "Program");
            this.groupBox3.Text = Language.Translate_Text("FlashloaderIntelliBox", "Flash Programmer");
            this.groupBox4.Text = Language.Translate_Text("FlashloaderIntelliBox", "Protect Flash File") + " (*.pff)";
            this.groupBox7.Text = Language.Translate_Text("FlashloaderIntelliBox", "Messages");
            this.groupBox13.Text = Language.Translate_Text("FlashloaderIntelliBox", "Comments");
            this.groupBox14.Text = Language.Translate_Text("FlashloaderIntelliBox", "Scource File Generated");
            this.groupBox15.Text = Language.Translate_Text("FlashloaderIntelliBox", "PFF generated");
            this.groupBox16.Text = Language.Translate_Text("FlashloaderIntelliBox", "Destination Target");
            this.groupBox17.Text = Language.Translate_Text("FlashloaderIntelliBox", "Software version");
            this.groupBox18.Text = Language.Translate_Text("FlashloaderIntelliBox", "Bootloader version");
            // The path box follows the selected device, replacing the IntelliBox path the
            // constructor put there.
            if (Properties.Settings.Default.Selected_Device == "IPCard")
            {
                textBox_FlashFile.Text = Properties.Settings.Default.IP_Card_Flash_File_Path;
            }
            else if (Properties.Settings.Default.Selected_Device == "MultiCard")
            {
                textBox_FlashFile.Text = Properties.Settings.Default.MultiCard_Flash_File_Path;
            }
            else if (Properties.Settings.Default.Selected_Device == "IntelliBox")
            {
                textBox_FlashFile.Text = Properties.Settings.Default.IntelliBox_Flash_File_Path;
            }
            else if (Properties.Settings.Default.Selected_Device == "UniBusCard")
            {
                textBox_FlashFile.Text = Properties.Settings.Default.UniBusCard_Flash_File_Path;
            }
            // On the first call Last_device is empty, so any selected device triggers
            // Load_Flash_File. Its false result is ignored here, and Last_device is updated either
            // way.
            if (Properties.Settings.Default.Selected_Device != Last_device)
            {
                Load_Flash_File();
                Last_device = Properties.Settings.Default.Selected_Device;
            }
        }

        /// <summary>
        /// Shown is raised only the first time the form is displayed, so the caption setup and the
        /// device-change reload run once per form instance from here.
        /// </summary>
        private void Form_Flashloader_IntelliBox_Shown(object sender, EventArgs e)
        {
            Opsæt_FormText();
        }

        /// <summary>
        /// Reads the application checksum from a unit on the IntelliBox protocol through SerCom. It
        /// logs in, switches to the bootloader, logs in again, reads the bootloader version and
        /// checksum, sends the unit back to application mode and shows the checksum. No page is
        /// erased or written, and none of its loops reads Escape_Pressed. The port must already be
        /// open.
        /// </summary>
        private void Hent_Application_Checksum()
        {
            int trynumber = 0;
            byte read = 0;
            // login
            trynumber = 0;
            // The login requests here are sent back to back, with no pause between attempts.
            while (true)
            {
                Byte temp = SerCom.Send_Login_Request(Properties.Settings.Default.DefaultComport);
                if (temp == Class_SerCom_IntelliBox_IPCard.OK)
                {
                    break;
                }
                if (temp == Class_SerCom_IntelliBox_IPCard.NOT_OK)
                {
                    // wrong password
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Wrong password! Enter correct password before atempting flashload again.");
                    SerCom.Frm_Password.ShowDialog();
                }
                if (temp == Class_SerCom_IntelliBox_IPCard.LOGIN_BLOCK)
                {
                    //Blocked by timeout
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "System blocked due of to many bad logon attempts!" + "\r\n" 
                        + Language.Translate_Text("FlashloaderIntelliBox", "Wait minimum 30 seconds before atempting flashload again.")));
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "System blocked due of to many bad logon attempts!");
                    Application.DoEvents();
                    return;
                }
                trynumber++;
                // After the fifth failure, the abort message names the selected device.
                if (trynumber > 4)
                {
                    if (Properties.Settings.Default.Selected_Device == "IPCard")
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IPCard!" + "\r\n"
                        + Language.Translate_Text("FlashloaderIntelliBox", "Operation aborted")));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IPCard!");
                        Application.DoEvents();
                        return;
                    }
                    else if (Properties.Settings.Default.Selected_Device == "MultiCard")
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to MultiCard!" + "\r\n" + Language.Translate_Text("FlashloaderIntelliBox", "Operation aborted")));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to MultiCard!");
                        Application.DoEvents();
                        return;
                    }
                    else if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IntelliBox" + "\r\n" + Language.Translate_Text("FlashloaderIntelliBox", "Operation aborted")));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IntelliBox!");
                        Application.DoEvents();
                        return;
                    }
                }
            }
            textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "switching to bootloader mode");
            Application.DoEvents();
            // switch to flashloader
            while (true)
            {
                // Only zero replies count toward the limit here, and the counter continues from
                // the login loop. Other replies that are not BOOTLOADER_MODE repeat without
                // counting.
                if ((read = SerCom.Send_PING(Properties.Settings.Default.DefaultComport)) == Class_SerCom_IntelliBox_IPCard.APPLICATION_MODE)
                {
                    SerCom.Send_Flashloder_Mode_Request(Properties.Settings.Default.DefaultComport);
                }
                else if (read == Class_SerCom_IntelliBox_IPCard.BOOTLOADER_MODE)
                    break;
                else if (read == 0x00)
                {
                    trynumber++;
                }
                // Aborts once the counted total passes 10, with the same no-contact message as the
                // programming path.
                if (trynumber > 10)
                {
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Flashloading failed!") + "\r\n " + Language.Translate_Text("FlashloaderIntelliBox", "No contact unit"));
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Flashloading failed! No contact unit");
                    Application.DoEvents();
                    return;
                }
                System.Threading.Thread.Sleep(1000);
            }
            System.Threading.Thread.Sleep(500);
            textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Using password to unlock");
            Application.DoEvents();
            // login
            trynumber = 0;
            while (true)
            {
                Byte temp = SerCom.Send_Login_Request(Properties.Settings.Default.DefaultComport);
                if (temp == Class_SerCom_IntelliBox_IPCard.OK)
                {
                    break;
                }
                if (temp == Class_SerCom_IntelliBox_IPCard.NOT_OK)
                {
                    // wrong password
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Wrong password! Enter correct password before atempting flashload again.");
                    SerCom.Frm_Password.ShowDialog();
                }
                if (temp == Class_SerCom_IntelliBox_IPCard.LOGIN_BLOCK)
                {
                    //Blocked by timeout
                    MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "System blocked due of to many bad logon attempts!" + "\r\n" + Language.Translate_Text("FlashloaderIntelliBox", "Wait minimum 30 seconds before atempting flashload again.")));
                    textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "System blocked due of to many bad logon attempts!");
                    Application.DoEvents();
                    return;
                }
                trynumber++;
                // The second login allows nine attempts (limit 8) instead of five.
                if (trynumber > 8)
                {
                    if (Properties.Settings.Default.Selected_Device == "IPCard")
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IPCard!" + "\r\n" + Language.Translate_Text("FlashloaderIntelliBox", "Operation aborted")));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IPCard!");
                        Application.DoEvents();
                        return;
                    }
                    else if (Properties.Settings.Default.Selected_Device == "MultiCard")
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to MultiCard!" + "\r\n" + Language.Translate_Text("FlashloaderIntelliBox", "Operation aborted")));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to MultiCard!");
                        Application.DoEvents();
                        return;
                    }
                    else if (Properties.Settings.Default.Selected_Device == "IntelliBox")
                    {
                        MessageBox.Show(Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IntelliBox" + "\r\n" + Language.Translate_Text("FlashloaderIntelliBox", "Operation aborted")));
                        textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Not able to log on to IntelliBox!");
                        Application.DoEvents();
                        return;
                    }
                }
            }
            // The version is displayed only; no size check follows, because nothing is written.
            textBox_BootLoader_Version.Text = SerCom.Send_Bootloader_Info_Request(Properties.Settings.Default.DefaultComport);
            uint read2 = SerCom.Send_Application_Checksum_Request(Properties.Settings.Default.DefaultComport);
            // The checksum is read while the unit is still in the bootloader, and only then is the
            // unit sent back to application mode.
            SerCom.Send_Application_Mode_Request(Properties.Settings.Default.DefaultComport);
            // Only the checksum is shown, as eight hex digits, reusing the translated checksum
            // label from the programming messages.
            textBox_Programmer_Messages.Text = Language.Translate_Text("FlashloaderIntelliBox", "Seconds Checksum:0x") + read2.ToString("X8");
            Application.DoEvents();
        }

        /// <summary>
        /// With KeyPreview turned on in the designer, the form sees Escape before the focused
        /// control does. The long routines call Application.DoEvents, which lets this handler run
        /// mid-operation. It only sets the flag, and each loop decides at its own check points
        /// whether to stop.
        /// </summary>
        private void Form_Flashloader_IntelliBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Key value 27 is the Escape key.
            if (e.KeyValue == 27)
            {
                SerCom.Escape_Pressed = true;
            }
        }
    }
}

/*
 * Polls a multi-card unit on a background thread while a UI timer shows the unit ID string held by
 * the serial object. Load opens the COM port and starts both the thread and the 330 ms timer. The
 * thread keeps sending info requests until TrådRun is cleared. Closing stops the timer, clears
 * TrådRun, waits for TrådRunning to drop and only then closes the port, so the port is not closed
 * while the thread is still sending.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Security.Cryptography;

namespace MimeNex
{
	public partial class Form_MultiCard_Monitor : Form
	{
		public Class_SerCom_IntelliBox_IPCard SerCom;
		Thread Thread_Opdater;
		public Class_SetupDataHandler SetupDataHandler;
		public Class_Language Language;
		/// <summary>
		/// TrådRun is the stop request from the UI thread; TrådRunning is set as the thread starts
		/// and cleared by the thread itself, so closing can tell when it has left its loop.
		/// </summary>
		private volatile bool TrådRun = false;
		private volatile bool TrådRunning = false;
		private bool FørsteOpdateringKlar = false;

		public Form_MultiCard_Monitor(Class_SerCom_IntelliBox_IPCard Cl_SerCom, Class_SetupDataHandler SD)
		{
			InitializeComponent();
			SerCom = Cl_SerCom;
			SetupDataHandler = SD;
			Language = new Class_Language(SetupDataHandler);
		}

		private void Form_MultiCard_Monitor_Load(object sender, EventArgs e)
		{
			TrådRun = true;
			FørsteOpdateringKlar = false;
			SerCom.FatalComError = false;

			Thread_Opdater = new Thread(this.thread_OpdaterData);

			if (SerCom.OpenComPort(Properties.Settings.Default.DefaultComport) == false)
			{
				Close();
				return;
			}

			TrådRunning = true;
			Thread_Opdater.Start();
			timer_UpdateValues.Enabled = true;
		}

		public void thread_OpdaterData()
		{
			int SerComFejl = 0;

			TrådRunning = true;

			bool NyAnmodningKlar = true;
			DateTime StartTimeModtage = new DateTime();
			int Max_Tid_Til_Modtage = 500;
			DateTime t1 = new DateTime();
			t1 = DateTime.Now;
			NyAnmodningKlar = true;
			while (TrådRun == true)
			{
				// Sending stops once FatalComError is set; the loop then keeps spinning without
				// sending until TrådRun is cleared.
				if (NyAnmodningKlar == true && SerCom.FatalComError == false)
				{
					if (SerCom.Send_Unit_Info_Request_MultiCard(Properties.Settings.Default.DefaultComport) == true)
					{
						SerComFejl = 0;
						TimeSpan dtt = DateTime.Now - t1;
						StartTimeModtage = DateTime.Now;

					}
				}
				else if ((DateTime.Now - StartTimeModtage).TotalMilliseconds > Max_Tid_Til_Modtage && SerCom.FatalComError == false && SerComFejl > 5)
				{
					NyAnmodningKlar = true;
				}
			}
			TrådRunning = false;
		}

		private void timer_UpdateValues_Tick(object sender, EventArgs e)
		{
			// Shows data filled in by the polling thread; the tick runs on the UI thread, so the
			// text box can be set directly.
			textBox_System_Information.Text = Language.Translate_Text("Main", "Software Version") + ": " + SerCom.IntelliBox_Data.Unit_ID_String;

		}

		private void Form_MultiCard_Monitor_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The timer is stopped first so that no tick reads SerCom data during shutdown.
			timer_UpdateValues.Enabled = false; // should be first!
			TrådRun = false;
			while (TrådRunning == true)	// Check if thread is stopped
			{   // waiting for thread to finish
				// Keeps the message loop running while waiting, so the window stays responsive
				// until the thread exits.
				Application.DoEvents();
			}

			SerCom.CloseComport();
		}

		private void Form_MultiCard_Monitor_Shown(object sender, EventArgs e)
		{
			Opsæt_Formtekst();
		}

		private void Opsæt_Formtekst()
		{
			Text = Language.Translate_Text("MultiCard_Monitor", "MultiCard Monitor");
			groupBox_System_Information.Text = Language.Translate_Text("MultiCard_Monitor", "System Information");
		}
	}
}

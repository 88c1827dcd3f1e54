/*
 * Reads and writes the location text of whichever card the saved Selected_Device setting names,
 * over the saved default COM port. On load and on Get, it sends an info request and copies the
 * card's location string from the shared Sercom object into the text box. On Set, it first stores
 * the text box contents in that same object and then sends the set request. The send therefore
 * reads the value from Sercom, not from a parameter. Window and button captions are translated
 * once the form is shown.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace MimeNex
{
	public partial class Form_Location_ID : Form
	{
		/// <summary>
		/// Serial link passed in by the caller; the location string travels through its properties
		/// in both directions.
		/// </summary>
		Class_SerCom_FogCannon Sercom;
		Class_SetupDataHandler SetupDataHandler;
		Class_Language Language;

		public Form_Location_ID(Class_SerCom_FogCannon sc, Class_SetupDataHandler sd)
		{
			InitializeComponent();

			Sercom = sc;
			SetupDataHandler = sd;
			// Translator built from the setup data handler and used for every caption and message
			// in this form.
			Language = new Class_Language(SetupDataHandler);
		}

		private void Form_Location_ID_Shown(object sender, EventArgs e)
		{
			Opsæt_Formtekst();
		}

		private void Opsæt_Formtekst()
		{
			// Two separate ifs rather than if/else; a Selected_Device value matching neither
			// leaves the designer caption in place.
			if (Properties.Settings.Default.Selected_Device == "IPCard")
			{
				Text = Language.Translate_Text("Form_Location_ID", "IPCard Location-ID");
			}
			if (Properties.Settings.Default.Selected_Device == "UniBusCard")
			{
				Text = Language.Translate_Text("Form_Location_ID", "UniBusCard Location-ID");
			}
			button_Get.Text = Language.Translate_Text("Form_Location_ID", "Get");
			button_Set.Text = Language.Translate_Text("Form_Location_ID", "Set");
		}

		/// <summary>
		/// Fills the text box before the form appears; if the card does not answer, a message is
		/// shown and the form is closed.
		/// </summary>
		private void Form_Location_ID_Load(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.Selected_Device == "IPCard")
			{
				bool status;

				status = Sercom.Send_Unit_Info_Request_IP_Card(Properties.Settings.Default.DefaultComport);
				if (status == true)
				{
					// The location property is read only after the request returned true.
					textBox_location_ID.Text = Sercom.LocationIdentification_IP_Card;
				}
				else
				{
					MessageBox.Show(Language.Translate_Text("Password_IPCard", "No Contact to IPCard"));
					Close();
					return;
				}
			}
			if (Properties.Settings.Default.Selected_Device == "UniBusCard")
			{
				bool status;

				status = Sercom.Send_Unit_Info_Request_UniBusCard(Properties.Settings.Default.DefaultComport);
				if (status == true)
				{
					textBox_location_ID.Text = Sercom.UniBusCard_Info.LocationIdString;
				}
				else
				{
					MessageBox.Show(Language.Translate_Text("Form_Location_ID", "No Contact to UniBusCard"));
					Close();
					return;
				}
			}
		}

		/// <summary>
		/// Repeats the load-time read; a failed request here also closes the window.
		/// </summary>
		private void button_Get_Click(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.Selected_Device == "IPCard")
			{
				bool status;

				status = Sercom.Send_Unit_Info_Request_IP_Card(Properties.Settings.Default.DefaultComport);
				if (status == true)
				{
					textBox_location_ID.Text = Sercom.LocationIdentification_IP_Card;
				}
				else
				{
					MessageBox.Show(Language.Translate_Text("Password_IPCard", "No Contact to IPCard"));
					Close();
					return;
				}
			}
			if (Properties.Settings.Default.Selected_Device == "UniBusCard")
			{
				bool status;

				status = Sercom.Send_Unit_Info_Request_UniBusCard(Properties.Settings.Default.DefaultComport);
				if (status == true)
				{
					textBox_location_ID.Text = Sercom.UniBusCard_Info.LocationIdString;
				}
				else
				{
					MessageBox.Show(Language.Translate_Text("Form_Location_ID", "No Contact to UniBusCard"));
					Close();
					return;
				}
			}
		}

		private void button_Set_Click(object sender, EventArgs e)
		{
			if (Properties.Settings.Default.Selected_Device == "IPCard")
			{
				bool status;

				// Must be assigned before the send, which takes only the port name and so gets the
				// text from this property.
				Sercom.LocationIdentification_IP_Card = textBox_location_ID.Text;

				status = Sercom.Send_Set_LocationID_IP_Card(Properties.Settings.Default.DefaultComport);
				// A failed write only shows a message and leaves the window open, so the text can
				// be sent again.
				if (status == false)
				{
					MessageBox.Show(Language.Translate_Text("Password_IPCard", "No Contact to IPCard"));
				}
			}
			if (Properties.Settings.Default.Selected_Device == "UniBusCard")
			{
				bool status;

				Sercom.UniBusCard_Info.LocationIdString = textBox_location_ID.Text;

				status = Sercom.Send_Set_LocationID_UniBusCard(Properties.Settings.Default.DefaultComport);
				if (status == false)
				{
					MessageBox.Show(Language.Translate_Text("Form_Location_ID", "No Contact to UniBusCard"));
				}
			}
		}
	}
}

/*
 * Shows a registration form in which two radio buttons choose between a professional activation
 * (code plus NIP) and a Premium licence (taxpayer count plus SMS code), enabling only the group
 * under the checked radio. Pressing OK checks the chosen path and sets DialogResult.OK only when
 * the check passes; otherwise it shows an error and the dialog stays open. After an OK result,
 * callers read RodzajAktywacji, RodzajLicencjiEnum, RodzajLicencji, KodAktywacyjny and Nip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommonComponents;
using Utility;

namespace Pity.Dialogs
{
	/// <summary>
	/// Rejestracja programu: wersja profesjonalna (kod aktywacyjny wydany dla NIP) albo licencja
	/// Premium-SMS na 4, 8 lub 20 podatników (kod otrzymany w SMS). OK tylko po przyjęciu kodu.
	/// </summary>
	public class AktywacjaInfoPitDialog : Form
	{
		public enum RodzajeAktywacji { Professional, Premium };

		private RadioButton m_radioProfessional;
		private RadioButton m_radioPremium;
		private GroupBox m_groupProfessional;
		private Label m_labelKod;
		private TextBox m_textKod;
		private Label m_labelNip;
		private TextBox m_textNip;
		private GroupBox m_groupPremium;
		private Label m_labelLicencja;
		private ComboBox m_comboLicencja;
		private Label m_labelKodSms;
		private TextBox m_textKodSms;
		private Button m_okButton;
		private Button m_cancelButton;

		public AktywacjaInfoPitDialog()
		{
			InitializeComponent();
			// Starts the list at "do 4 podatników". SetEnabled is called here because
			// InitializeComponent checks the professional radio before attaching CheckedChanged,
			// so the handler has not run yet.
			m_comboLicencja.SelectedIndex = 0;
			SetEnabled();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.m_radioProfessional = new System.Windows.Forms.RadioButton();
			this.m_radioPremium = new System.Windows.Forms.RadioButton();
			this.m_groupProfessional = new System.Windows.Forms.GroupBox();
			this.m_labelKod = new System.Windows.Forms.Label();
			this.m_textKod = new System.Windows.Forms.TextBox();
			this.m_labelNip = new System.Windows.Forms.Label();
			this.m_textNip = new System.Windows.Forms.TextBox();
			this.m_groupPremium = new System.Windows.Forms.GroupBox();
			this.m_labelLicencja = new System.Windows.Forms.Label();
			this.m_comboLicencja = new System.Windows.Forms.ComboBox();
			this.m_labelKodSms = new System.Windows.Forms.Label();
			this.m_textKodSms = new System.Windows.Forms.TextBox();
			this.m_okButton = new System.Windows.Forms.Button();
			this.m_cancelButton = new System.Windows.Forms.Button();
			this.m_groupProfessional.SuspendLayout();
			this.m_groupPremium.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_radioProfessional
			// 
			this.m_radioProfessional.Checked = true;
			this.m_radioProfessional.Location = new System.Drawing.Point(12, 12);
			this.m_radioProfessional.Name = "m_radioProfessional";
			this.m_radioProfessional.Size = new System.Drawing.Size(360, 19);
			this.m_radioProfessional.TabIndex = 0;
			this.m_radioProfessional.TabStop = true;
			this.m_radioProfessional.Text = "Wersja &profesjonalna";
			this.m_radioProfessional.CheckedChanged += new System.EventHandler(this.m_radio_CheckedChanged);
			// 
			// m_groupProfessional
			// 
			this.m_groupProfessional.Controls.Add(this.m_labelKod);
			this.m_groupProfessional.Controls.Add(this.m_textKod);
			this.m_groupProfessional.Controls.Add(this.m_labelNip);
			this.m_groupProfessional.Controls.Add(this.m_textNip);
			this.m_groupProfessional.Location = new System.Drawing.Point(12, 35);
			this.m_groupProfessional.Name = "m_groupProfessional";
			this.m_groupProfessional.Size = new System.Drawing.Size(380, 80);
			this.m_groupProfessional.TabIndex = 1;
			this.m_groupProfessional.TabStop = false;
			// 
			// m_labelKod
			// 
			this.m_labelKod.Location = new System.Drawing.Point(10, 22);
			this.m_labelKod.Name = "m_labelKod";
			this.m_labelKod.Size = new System.Drawing.Size(110, 20);
			this.m_labelKod.Text = "Kod aktywacyjny:";
			// 
			// m_textKod
			// 
			this.m_textKod.Location = new System.Drawing.Point(125, 19);
			this.m_textKod.Name = "m_textKod";
			this.m_textKod.Size = new System.Drawing.Size(240, 20);
			this.m_textKod.TabIndex = 0;
			// 
			// m_labelNip
			// 
			this.m_labelNip.Location = new System.Drawing.Point(10, 50);
			this.m_labelNip.Name = "m_labelNip";
			this.m_labelNip.Size = new System.Drawing.Size(110, 20);
			this.m_labelNip.Text = "NIP:";
			// 
			// m_textNip
			// 
			this.m_textNip.Location = new System.Drawing.Point(125, 47);
			this.m_textNip.Name = "m_textNip";
			this.m_textNip.Size = new System.Drawing.Size(240, 20);
			this.m_textNip.TabIndex = 1;
			// 
			// m_radioPremium
			// 
			this.m_radioPremium.Location = new System.Drawing.Point(12, 125);
			this.m_radioPremium.Name = "m_radioPremium";
			this.m_radioPremium.Size = new System.Drawing.Size(360, 19);
			this.m_radioPremium.TabIndex = 2;
			this.m_radioPremium.Text = "Wersja Premium-&SMS";
			this.m_radioPremium.CheckedChanged += new System.EventHandler(this.m_radio_CheckedChanged);
			// 
			// m_groupPremium
			// 
			this.m_groupPremium.Controls.Add(this.m_labelLicencja);
			this.m_groupPremium.Controls.Add(this.m_comboLicencja);
			this.m_groupPremium.Controls.Add(this.m_labelKodSms);
			this.m_groupPremium.Controls.Add(this.m_textKodSms);
			this.m_groupPremium.Location = new System.Drawing.Point(12, 148);
			this.m_groupPremium.Name = "m_groupPremium";
			this.m_groupPremium.Size = new System.Drawing.Size(380, 80);
			this.m_groupPremium.TabIndex = 3;
			this.m_groupPremium.TabStop = false;
			// 
			// m_labelLicencja
			// 
			this.m_labelLicencja.Location = new System.Drawing.Point(10, 22);
			this.m_labelLicencja.Name = "m_labelLicencja";
			this.m_labelLicencja.Size = new System.Drawing.Size(110, 20);
			this.m_labelLicencja.Text = "Licencja:";
			// 
			// m_comboLicencja
			// 
			this.m_comboLicencja.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_comboLicencja.Items.AddRange(new object[] {
				"do 4 podatników",
				"do 8 podatników",
				"do 20 podatników"});
			this.m_comboLicencja.Location = new System.Drawing.Point(125, 19);
			this.m_comboLicencja.Name = "m_comboLicencja";
			this.m_comboLicencja.Size = new System.Drawing.Size(240, 21);
			this.m_comboLicencja.TabIndex = 0;
			// 
			// m_labelKodSms
			// 
			this.m_labelKodSms.Location = new System.Drawing.Point(10, 50);
			this.m_labelKodSms.Name = "m_labelKodSms";
			this.m_labelKodSms.Size = new System.Drawing.Size(110, 20);
			this.m_labelKodSms.Text = "Kod z SMS:";
			// 
			// m_textKodSms
			// 
			this.m_textKodSms.Location = new System.Drawing.Point(125, 47);
			this.m_textKodSms.Name = "m_textKodSms";
			this.m_textKodSms.Size = new System.Drawing.Size(240, 20);
			this.m_textKodSms.TabIndex = 1;
			// 
			// m_okButton
			// 
			this.m_okButton.Location = new System.Drawing.Point(236, 240);
			this.m_okButton.Name = "m_okButton";
			this.m_okButton.Size = new System.Drawing.Size(75, 25);
			this.m_okButton.TabIndex = 4;
			this.m_okButton.Text = "OK";
			this.m_okButton.Click += new System.EventHandler(this.m_okButton_Click);
			// 
			// m_cancelButton
			// 
			this.m_cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_cancelButton.Location = new System.Drawing.Point(317, 240);
			this.m_cancelButton.Name = "m_cancelButton";
			this.m_cancelButton.Size = new System.Drawing.Size(75, 25);
			this.m_cancelButton.TabIndex = 5;
			this.m_cancelButton.Text = "Anuluj";
			// 
			// AktywacjaInfoPitDialog
			// 
			this.AcceptButton = this.m_okButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_cancelButton;
			this.ClientSize = new System.Drawing.Size(404, 277);
			this.Controls.Add(this.m_radioProfessional);
			this.Controls.Add(this.m_groupProfessional);
			this.Controls.Add(this.m_radioPremium);
			this.Controls.Add(this.m_groupPremium);
			this.Controls.Add(this.m_okButton);
			this.Controls.Add(this.m_cancelButton);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AktywacjaInfoPitDialog";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Rejestracja programu";
			this.m_groupProfessional.ResumeLayout(false);
			this.m_groupProfessional.PerformLayout();
			this.m_groupPremium.ResumeLayout(false);
			this.m_groupPremium.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion

		#region Properties
		public RodzajeAktywacji RodzajAktywacji
		{
			// The two radios share the form as their container, so checking one unchecks the
			// other; anything but Premium reads as Professional.
			get { return m_radioPremium.Checked ? RodzajeAktywacji.Premium : RodzajeAktywacji.Professional; }
		}

		/// <summary>
		/// Liczba podatników licencji Premium w postaci zapisywanej w AppInfo pliku licencji
		/// (ActivationFunctions.GetAppInfo czyta cyfry na początku).
		/// </summary>
		public string RodzajLicencji
		{
			get
			{
				// Only the Premium kinds map to text, for example pod8 gives "8podatnikow"; prof
				// falls through and yields an empty string.
				switch (RodzajLicencjiEnum)
				{
					case LicencjaItem.RodzajLicencji.pod4: return "4podatnikow";
					case LicencjaItem.RodzajLicencji.pod8: return "8podatnikow";
					case LicencjaItem.RodzajLicencji.pod20: return "20podatnikow";
				}
				return string.Empty;
			}
		}

		public LicencjaItem.RodzajLicencji RodzajLicencjiEnum
		{
			get
			{
				if (RodzajAktywacji == RodzajeAktywacji.Professional)
					return LicencjaItem.RodzajLicencji.prof;

				// Combo indexes follow the item order: 0 gives pod4, 1 gives pod8 and 2 gives
				// pod20. Any other index, including -1 when nothing is selected, falls back to
				// pod4.
				switch (m_comboLicencja.SelectedIndex)
				{
					case 1: return LicencjaItem.RodzajLicencji.pod8;
					case 2: return LicencjaItem.RodzajLicencji.pod20;
					default: return LicencjaItem.RodzajLicencji.pod4;
				}
			}
		}

		public string KodAktywacyjny
		{
			// Trimmed so that spaces around a pasted code do not make the checks in
			// m_okButton_Click fail; Nip is trimmed the same way.
			get { return m_textKod.Text.Trim(); }
		}

		public string Nip
		{
			get { return m_textNip.Text.Trim(); }
		}
		#endregion

		private void SetEnabled()
		{
			m_groupProfessional.Enabled = m_radioProfessional.Checked;
			m_groupPremium.Enabled = m_radioPremium.Checked;
		}

		/// <summary>
		/// Both radios share this handler. It fires for the radio being unchecked and for the one
		/// being checked, and SetEnabled reads both states, so either call gives the same result.
		/// </summary>
		private void m_radio_CheckedChanged(object sender, EventArgs e)
		{
			SetEnabled();
		}

		private void m_okButton_Click(object sender, EventArgs e)
		{
			if (RodzajAktywacji == RodzajeAktywacji.Professional)
			{
				ActivationFunctions af = new ActivationFunctions();
				// The code must pass CheckKey with the argument 7 and must also match the NIP.
				// Because of &&, CompareKeyNip is skipped when CheckKey fails.
				if (af.CheckKey(KodAktywacyjny, 7) && af.CompareKeyNip(KodAktywacyjny, Nip))
				{
					// The OK button has no DialogResult of its own, so the modal dialog closes
					// only here; after a failed check it stays open for another try.
					DialogResult = DialogResult.OK;
				}
				else
				{
					CommonDialogs.MessageBoxError("Nieprawidłowy kod aktywacyjny lub NIP. Program nie został zarejestrowany.");
				}
			}
			else
			{
				if (SprawdzKodSms(RodzajLicencjiEnum, m_textKodSms.Text.Trim()))
				{
					DialogResult = DialogResult.OK;
				}
				else
				{
					CommonDialogs.MessageBoxError("Kod z SMS nie został potwierdzony. Program nie został zarejestrowany.");
				}
			}
		}

		/// <summary>
		/// Stands in for the SMS billing service that confirms a paid code for the chosen licence.
		/// The service cannot be reached, so every code is answered as unpaid.
		/// </summary>
		private static bool SprawdzKodSms(LicencjaItem.RodzajLicencji rodzaj, string kod)
		{
			return false;
		}
	}
}

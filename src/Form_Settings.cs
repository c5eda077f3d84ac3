/*
 * Loads the stored user settings and saved server sessions into the settings dialog's tabs, lets
 * the user add, edit and delete sessions, and writes everything back on OK. Three lists are kept
 * in step by index: the rows of Settings.ServerSessions, the entries of listBoxSession and the
 * entries of comboBoxAutostart, so every add, update and delete touches all three at the same
 * position. The editing, tempName and rowIndex fields carry an edit begun by a double-click on the
 * list through to the Save click. OK also maintains the startup shortcut, saves, and raises both
 * update events; Cancel raises only SessionMenuUpdated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace WELVINEX
{
	public partial class Form_Settings : Form
	{
		/// <summary>
		/// True between a double-click on a saved session and the next successful Save, so Save
		/// updates that row instead of adding a new one.
		/// </summary>
		private bool editing;

		/// <summary>
		/// Name of the session row being edited as it was when loaded.
		/// </summary>
		private string tempName;

		/// <summary>
		/// Row index shared by the three session lists for the session being edited; Save sets it
		/// back to -1.
		/// </summary>
		private int rowIndex;
		
		/// <summary>
		/// Raised on both OK and Cancel, so listeners can rebuild anything built from the session
		/// list, which may have changed even when the dialog is cancelled.
		/// </summary>
		public event SessionMenuUpdatedEventHandler SessionMenuUpdated;

		
		/// <summary>
		/// Raised only by OK, after the settings have been saved.
		/// </summary>
		public event FlashSettingsUpdatedEventHandler FlashSettingsUpdated;
		
		public Form_Settings()
		{
			// Controls must exist before LoadSettings fills them.
			this.InitializeComponent();
			// Esc clicks buttonStorno, so closing with Esc also raises SessionMenuUpdated.
			base.CancelButton = this.buttonStorno;
			this.LoadSettings();
		}

		
		/// <summary>
		/// Fills the fixed lists first, then copies each stored value into its control, replacing
		/// out-of-range stored values with defaults so that assigning a SelectedIndex or a Value
		/// does not fail.
		/// </summary>
		private void LoadSettings()
		{
			this.comboBoxLogSize.Items.Add("32K");
			this.comboBoxLogSize.Items.Add("128K");
			this.comboBoxLogSize.Items.Add("512K");
			this.comboBoxLogSize.Items.Add("1M");
			this.comboBoxLogSize.Items.Add("10M");
			this.comboBoxDisplayBGImage.Items.Add("-none-");
			this.comboBoxDisplayBGImage.Items.Add("Wall");
			foreach (FrameColors frameColors in MyColor.designs)
			{
				this.comboBoxDesigns.Items.Add(frameColors.name);
			}
			this.LoadSessions();
			// LogSize is an index into the five sizes; a stored 7 becomes 4, the last entry.
			if (Settings.UserSettings.LogSize >= this.comboBoxLogSize.Items.Count)
			{
				Settings.UserSettings.LogSize = this.comboBoxLogSize.Items.Count - 1;
			}
			this.comboBoxLogSize.SelectedIndex = Settings.UserSettings.LogSize;
			this.checkBoxLogError.Checked = Settings.UserSettings.LogErrors;
			this.checkBoxLogInfo.Checked = Settings.UserSettings.LogInformations;
			this.checkBoxLogWarn.Checked = Settings.UserSettings.LogWarnings;
			this.checkBoxAutoInTray.Checked = Settings.UserSettings.StartInTray;
			this.checkBoxAutoEnable.Checked = Settings.UserSettings.Autostart;
			this.checkBoxAutoFlash.Checked = Settings.UserSettings.AutostartFlash;
			for (int i = 0; i < Settings.ServerSessions.Rows.Count; i++)
			{
				this.comboBoxAutostart.Items.Add(((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[i]).Name);
			}
			// The autostart combo has one entry per session row, so AutoLoadSessionId is a row
			// index; -1 leaves nothing selected.
			this.comboBoxAutostart.SelectedIndex = Settings.UserSettings.AutoLoadSessionId;
			// Same enabling rule as checkBoxAutoEnable_CheckedChanged, applied once for the loaded
			// value.
			if (!this.checkBoxAutoEnable.Checked)
			{
				this.checkBoxAutoInTray.Enabled = false;
				this.comboBoxAutostart.Enabled = false;
				this.checkBoxAutoFlash.Enabled = false;
			}
			if (Settings.UserSettings.BGColor > 100 || Settings.UserSettings.BGColor < 0)
			{
				Settings.UserSettings.BGColor = Settings.Default_BGColor;
			}
			this.trackBarDisplayBGColor.Value = Settings.UserSettings.BGColor;
			if (Settings.UserSettings.MediaShowed > 100 || Settings.UserSettings.MediaShowed < 0)
			{
				Settings.UserSettings.MediaShowed = Settings.Default_MediaShowed;
			}
			// MediaShowed is set before the style handler runs below, so that handler can cap or
			// override it for the chosen style.
			this.numericUpDownMediaShowed.Value = Settings.UserSettings.MediaShowed;
			// Grey preview: each channel is 255 - 8 * value, so 0 gives white (255,255,255), 10
			// gives (175,175,175) and the maximum 31 gives (7,7,7).
			this.panelDiasplaySeeColor.BackColor = Color.FromArgb(255 - 8 * this.trackBarDisplayBGColor.Value, 255 - 8 * this.trackBarDisplayBGColor.Value, 255 - 8 * this.trackBarDisplayBGColor.Value);
			if (Settings.UserSettings.BGImageId >= this.comboBoxDisplayBGImage.Items.Count || Settings.UserSettings.BGImageId < 0)
			{
				Settings.UserSettings.BGImageId = Settings.Default_BGImage;
			}
			this.comboBoxDisplayBGImage.SelectedIndex = Settings.UserSettings.BGImageId;
			// Index 0 is the "-none-" entry, meaning a solid colour is used instead of an image.
			if (Settings.UserSettings.BGImageId == 0)
			{
				this.radioButtonDisplayBGImage.Checked = false;
				this.radioButtonDisplayBGColor.Checked = true;
			}
			else
			{
				this.radioButtonDisplayBGImage.Checked = true;
				this.radioButtonDisplayBGColor.Checked = false;
			}
			this.cbStyles.Items.AddRange(new object[]
			{
				"Frames",
				"Media Fullscreen",
				"Mozaic"
			});
			this.cbStyles.SelectedItem = Settings.UserSettings.FlashStyle;
			// Called directly so the designs list is rebuilt for the loaded style even if setting
			// SelectedItem raised no change event.
			this.cbStyles_SelectedIndexChanged(this, null);
			// DesignId is checked only after the style handler has refilled comboBoxDesigns,
			// because its valid range depends on the style.
			if (Settings.UserSettings.DesignId >= this.comboBoxDesigns.Items.Count || Settings.UserSettings.DesignId < 0)
			{
				Settings.UserSettings.DesignId = Settings.Default_DesignId;
			}
			this.comboBoxDesigns.SelectedIndex = Settings.UserSettings.DesignId;
		}

		/// <summary>
		/// Rebuilds the list from the rows as "Name (Address)", keeping list positions equal to row
		/// positions.
		/// </summary>
		private void LoadSessions()
		{
			this.listBoxSession.Items.Clear();
			for (int i = 0; i < Settings.ServerSessions.Rows.Count; i++)
			{
				this.listBoxSession.Items.Add(((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[i]).Name + " (" + ((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[i]).Address + ")");
			}
		}
		
		/// <summary>
		/// Selects a tab by index; any index at or past the tab count falls back to the first tab,
		/// e.g. 5 selects tab 0.
		/// </summary>
		public void setPage(int num)
		{
			if (num >= this.tabControlSettings.TabCount)
			{
				num = 0;
			}
			this.tabControlSettings.SelectedIndex = num;
		}
		
		/// <summary>
		/// Runs all four validators to show their error icons, then checks the same conditions
		/// itself; a password must have at least 4 characters.
		/// </summary>
		private void buttonSessionSave_Click(object sender, EventArgs e)
		{
			this.textBoxSessionAddress_Validating(this, null);
			this.textBoxSessionName_Validating(this, null);
			this.textBoxSessionPassword_Validating(this, null);
			this.textBoxSessionUsername_Validating(this, null);
			bool nameFree = true;
			if (this.textBoxSessionName.Text.Length != 0 && this.textBoxSessionAddress.Text.Length != 0 && this.textBoxSessionUsername.Text.Length != 0 && this.textBoxSessionPassword.Text.Length > 3)
			{
				// Scans every row for the entered name. A match counts as a duplicate unless an
				// edit is in progress and the name is still the one the edited row was loaded
				// with; in that case rowIndex is set to that row.
				for (int i = 0; i < Settings.ServerSessions.Rows.Count; i++)
				{
					if (((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[i]).Name == this.textBoxSessionName.Text)
					{
						if (this.editing && this.textBoxSessionName.Text == this.tempName)
						{
							nameFree = true;
							this.rowIndex = i;
						}
						else
						{
							nameFree = false;
						}
					}
				}
				if (!nameFree)
				{
					this.error.SetError(this.textBoxSessionName, "Připojení se stejným názvem již existuje");
				}
				else
				{
					// When editing, the row at rowIndex is overwritten in place; if the name was
					// changed to an unused one, rowIndex is still the row that was double-clicked.
					if (this.editing && this.rowIndex != -1)
					{
						((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[this.rowIndex]).Address = this.textBoxSessionAddress.Text;
						((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[this.rowIndex]).Name = this.textBoxSessionName.Text;
						((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[this.rowIndex]).User = this.textBoxSessionUsername.Text;
						((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[this.rowIndex]).Pass = CryptorEngine.Encrypt(this.textBoxSessionPassword.Text, true);
						// The list is rebuilt from the rows and the autostart entry is renamed at
						// the same index, keeping all three lists aligned.
						this.LoadSessions();
						this.comboBoxAutostart.Items[this.rowIndex] = this.textBoxSessionName.Text;
					}
					else
					{
						// A new session goes to the end of the rows, the list and the autostart
						// combo together, so their indexes stay equal. The password is stored only
						// in encrypted form.
						Settings.ServerSessions.AddServerSessionsRow(this.textBoxSessionName.Text, this.textBoxSessionUsername.Text, CryptorEngine.Encrypt(this.textBoxSessionPassword.Text, true), this.textBoxSessionAddress.Text);
						this.listBoxSession.Items.Add(this.textBoxSessionName.Text + " (" + this.textBoxSessionAddress.Text + ")");
						this.comboBoxAutostart.Items.Add(this.textBoxSessionName.Text);
					}
					// The address box is not cleared here; it is read-only and keeps its value for
					// the next entry.
					Settings.Save();
					this.textBoxSessionName.Text = "";
					this.textBoxSessionPassword.Text = "";
					this.textBoxSessionUsername.Text = "";
					this.rowIndex = -1;
					this.editing = false;
				}
			}
			// Runs whether or not the save succeeded, so the button leaves "Update" mode after any
			// Save click.
			this.buttonSessionSave.Text = "Save";
		}
		
		private void buttonSessionDelete_Click(object sender, EventArgs e)
		{
			// Does nothing unless a session is selected and the user confirms.
			if (this.listBoxSession.SelectedIndex != -1 && MessageBox.Show("Delete saved session?", "Confirmation", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				// When the autostart session lies after the deleted one its stored index moves
				// down by one, e.g. autostart 3 with session 1 deleted becomes 2.
				if (this.comboBoxAutostart.SelectedIndex > this.listBoxSession.SelectedIndex)
				{
					Settings.UserSettings.AutoLoadSessionId -= 1;
				}
				if (this.listBoxSession.SelectedIndex == this.rowIndex && this.editing)
				{
					this.editing = false;
				}
				if (this.comboBoxAutostart.SelectedIndex == this.listBoxSession.SelectedIndex)
				{
					this.comboBoxAutostart.SelectedIndex = -1;
					Settings.UserSettings.AutoLoadSessionId = -1;
					MessageBox.Show("Current autostart session has been deleted, please select a new one in Autostart tab", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				}
				// The combo entry and the row are removed by SelectedIndex before the list item is
				// removed, because removing the list item changes SelectedIndex.
				this.comboBoxAutostart.Items.RemoveAt(this.listBoxSession.SelectedIndex);
				Settings.ServerSessions.Rows[this.listBoxSession.SelectedIndex].Delete();
				this.listBoxSession.Items.Remove(this.listBoxSession.SelectedItem);
				Settings.Save();
			}
		}
		
		/// <summary>
		/// Closes without writing the other controls to the settings; session changes were already
		/// saved by Save and Delete.
		/// </summary>
		private void buttonStorno_Click(object sender, EventArgs e)
		{
			this.SessionMenuUpdated();
			base.Close();
		}
		
		/// <summary>
		/// Copies every control into Settings.UserSettings, updates the startup shortcut, saves,
		/// and only then raises both events so listeners read the new values.
		/// </summary>
		private void buttonOk_Click(object sender, EventArgs e)
		{
			Settings.UserSettings.LogSize = this.comboBoxLogSize.SelectedIndex;
			Settings.UserSettings.LogWarnings = this.checkBoxLogWarn.Checked;
			Settings.UserSettings.LogErrors = this.checkBoxLogError.Checked;
			Settings.UserSettings.LogInformations = this.checkBoxLogInfo.Checked;
			Settings.UserSettings.BGColor = this.trackBarDisplayBGColor.Value;
			// The image is stored only while the image radio is checked; otherwise id 0, the colour.
			if (this.radioButtonDisplayBGImage.Checked && this.comboBoxDisplayBGImage.SelectedIndex > 0)
			{
				Settings.UserSettings.BGImageId = this.comboBoxDisplayBGImage.SelectedIndex;
			}
			else
			{
				Settings.UserSettings.BGImageId = 0;
			}
			Settings.UserSettings.DesignId = this.comboBoxDesigns.SelectedIndex;
			Settings.UserSettings.MediaShowed = Convert.ToInt32(this.numericUpDownMediaShowed.Value);
			Settings.UserSettings.FlashStyle = (string)this.cbStyles.SelectedItem;
			Settings.UserSettings.Autostart = this.checkBoxAutoEnable.Checked;
			Settings.UserSettings.StartInTray = this.checkBoxAutoInTray.Checked;
			Settings.UserSettings.AutoLoadSessionId = this.comboBoxAutostart.SelectedIndex;
			Settings.UserSettings.AutostartFlash = this.checkBoxAutoFlash.Checked;
			this.SetupAutostart();
			Settings.Save();
			this.SessionMenuUpdated();
			this.FlashSettingsUpdated();
			Logging.LogInfo("SETTING", "User settings have been saved");
			base.Close();
		}
		
		/// <summary>
		/// The four validators only set or clear an error icon and never cancel focus changes, so
		/// they can also be called with null arguments from Save.
		/// </summary>
		private void textBoxSessionName_Validating(object sender, CancelEventArgs e)
		{
			if (this.textBoxSessionName.Text.Length == 0)
			{
				this.error.SetError(this.textBoxSessionName, "Vyplňte název připojení");
				return;
			}
			this.error.SetError(this.textBoxSessionName, "");
		}
		
		private void textBoxSessionAddress_Validating(object sender, CancelEventArgs e)
		{
			if (this.textBoxSessionAddress.Text.Length == 0)
			{
				this.error.SetError(this.textBoxSessionAddress, "Vyplňte adresu serveru");
				return;
			}
			this.error.SetError(this.textBoxSessionAddress, "");
		}
		
		private void textBoxSessionUsername_Validating(object sender, CancelEventArgs e)
		{
			if (this.textBoxSessionUsername.Text.Length == 0)
			{
				this.error.SetError(this.textBoxSessionUsername, "Vyplňte uživatelské jméno");
				return;
			}
			this.error.SetError(this.textBoxSessionUsername, "");
		}
		
		private void textBoxSessionPassword_Validating(object sender, CancelEventArgs e)
		{
			if (this.textBoxSessionPassword.Text.Length < 4)
			{
				this.error.SetError(this.textBoxSessionPassword, "Heslo musí mít minimálně 4 znaky");
				return;
			}
			this.error.SetError(this.textBoxSessionPassword, "");
		}
		
		private void radioButtonDisplayBGImage_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		private void radioButtonDisplayBGColor_CheckedChanged(object sender, EventArgs e)
		{
		}
		
		/// <summary>
		/// Uses the same grey formula as LoadSettings so the preview matches the stored value.
		/// </summary>
		private void trackBarDisplayBGColor_Scroll(object sender, EventArgs e)
		{
			this.panelDiasplaySeeColor.BackColor = Color.FromArgb(255 - 8 * this.trackBarDisplayBGColor.Value, 255 - 8 * this.trackBarDisplayBGColor.Value, 255 - 8 * this.trackBarDisplayBGColor.Value);
		}
		
		/// <summary>
		/// Starts an edit of the double-clicked session by loading its row into the text boxes and
		/// switching Save to "Update" mode.
		/// </summary>
		private void listBoxSession_DoubleClick(object sender, EventArgs e)
		{
			int selectedIndex = this.listBoxSession.SelectedIndex;
			if (selectedIndex != -1)
			{
				this.rowIndex = selectedIndex;
				this.editing = true;
				// tempName holds the row's stored name. Save uses it so an edited row may keep its
				// own name without counting as a duplicate.
				this.buttonSessionSave.Text = "Update";
				this.tempName = this.textBoxSessionName.Text = ((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[selectedIndex]).Name;
				this.textBoxSessionAddress.Text = ((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[selectedIndex]).Address;
				// The password is stored encrypted and is decrypted only to fill the box; Save
				// encrypts it again.
				this.textBoxSessionPassword.Text = CryptorEngine.Decrypt(((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[selectedIndex]).Pass, true);
				this.textBoxSessionUsername.Text = ((xmlSettings.ServerSessionsRow)Settings.ServerSessions.Rows[selectedIndex]).User;
			}
		}
		
		/// <summary>
		/// Writes Value as two uppercase hex digits, high nibble first; for 200, high = 12 gives
		/// "C" and low = 8 gives "8", so "C8".
		/// </summary>
		public string RGBtoHEX(int Value)
		{
			int high = Value / 16;
			int low = Value % 16;
			string hex = null;
			if (high >= 10)
			{
				if (high == 10)
				{
					hex = "A";
				}
				if (high == 11)
				{
					hex = "B";
				}
				if (high == 12)
				{
					hex = "C";
				}
				if (high == 13)
				{
					hex = "D";
				}
				if (high == 14)
				{
					hex = "E";
				}
				if (high == 15)
				{
					hex = "F";
				}
			}
			else
			{
				hex = high.ToString();
			}
			if (low >= 10)
			{
				if (low == 10)
				{
					hex += "A";
				}
				if (low == 11)
				{
					hex += "B";
				}
				if (low == 12)
				{
					hex += "C";
				}
				if (low == 13)
				{
					hex += "D";
				}
				if (low == 14)
				{
					hex += "E";
				}
				if (low == 15)
				{
					hex += "F";
				}
			}
			else
			{
				hex += low.ToString();
			}
			return hex;
		}
		
		/// <summary>
		/// The in-tray, session and flash autostart options can be changed only while autostart is
		/// enabled.
		/// </summary>
		private void checkBoxAutoEnable_CheckedChanged(object sender, EventArgs e)
		{
			if (this.checkBoxAutoEnable.Checked)
			{
				this.checkBoxAutoInTray.Enabled = true;
				this.comboBoxAutostart.Enabled = true;
				this.checkBoxAutoFlash.Enabled = true;
				return;
			}
			this.checkBoxAutoInTray.Enabled = false;
			this.comboBoxAutostart.Enabled = false;
			this.checkBoxAutoFlash.Enabled = false;
		}
		
		/// <summary>
		/// Calls Link.Update only when the startup-folder entry and the checkbox disagree, passing
		/// the checkbox state as its flag together with the executable path, the -autostart
		/// argument and the assembly's directory as working directory.
		/// </summary>
		private void SetupAutostart()
		{
			bool enable = this.checkBoxAutoEnable.Checked;
			bool linkExists = Link.Exists(Environment.SpecialFolder.Startup, "Network Streetart");
			string workingDirectory = Path.GetDirectoryName(base.GetType().Assembly.Location);
			if (linkExists && !enable)
			{
				Link.Update(Environment.SpecialFolder.Startup, Application.ExecutablePath, "Network Streetart", false, "-autostart", workingDirectory);
			}
			if (!linkExists && enable)
			{
				Link.Update(Environment.SpecialFolder.Startup, Application.ExecutablePath, "Network Streetart", true, "-autostart", workingDirectory);
			}
		}

		/// <summary>
		/// Refills comboBoxDesigns with the designs of the chosen style and sets the media count
		/// rules: Frames caps it at 10, Mozaic fixes it at 12 and locks it, and Media Fullscreen
		/// leaves it editable. It always selects the first design.
		/// </summary>
		private void cbStyles_SelectedIndexChanged(object sender, EventArgs e)
		{
			string style = (string)this.cbStyles.SelectedItem;
			this.comboBoxDesigns.Items.Clear();
			if (style != null)
			{
				if (style == "Frames")
				{
					foreach (FrameColors frameColors in MyColor.framedesigns)
					{
						this.comboBoxDesigns.Items.Add(frameColors.name);
					}
					this.comboBoxDesigns.Enabled = true;
					if (this.numericUpDownMediaShowed.Value > 10m)
					{
						this.numericUpDownMediaShowed.Value = 10m;
					}
					this.numericUpDownMediaShowed.Enabled = true;
				} 
				else if (style == "Mozaic") 
				{
					foreach (FrameColors frameColors in MyColor.defaultdesigns)
					{
						this.comboBoxDesigns.Items.Add(frameColors.name);
					}
					this.comboBoxDesigns.Enabled = false;
					this.numericUpDownMediaShowed.Value = 12m;
					this.numericUpDownMediaShowed.Enabled = false;
				}
				else if (style == "Media Fullscreen") 
				{
					foreach (FrameColors frameColors in MyColor.defaultdesigns)
					{
						this.comboBoxDesigns.Items.Add(frameColors.name);
					}
					this.comboBoxDesigns.Enabled = false;
					this.numericUpDownMediaShowed.Enabled = true;
				}
			}
			this.comboBoxDesigns.SelectedIndex = 0;
		}
		
		/// <summary>
		/// Opens the account registration page in the default handler for the address.
		/// </summary>
		private void bRegister_Click(object sender, EventArgs e)
		{
			System.Diagnostics.Process.Start("http://media-gallery.example/index2.php?page=account&udalost=newaccount");
		}
		
		/// <summary>
		/// Parameterless callbacks raised after settings or sessions change.
		/// </summary>
		public delegate void SessionMenuUpdatedEventHandler();
		
		public delegate void FlashSettingsUpdatedEventHandler();
	}
}

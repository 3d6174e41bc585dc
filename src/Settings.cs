/*
 * Runs the settings dialog: the constructor builds the widgets, hooks their events and loads
 * current values from Data, and each handler copies one edit straight into Data. Close saves
 * through XMLprocess.SettingSet before hiding; Open swaps this dialog for an additional one.
 */
using System;
using Sce.PlayStation.HighLevel.UI;


namespace Sample01
{
	public partial class Settings : Dialog
	{
		public Settings() : base(null, null)
		{
			// Must come before the event and focus setup below, since the widget fields are null
			// until InitializeWidget assigns them.
			InitializeWidget();

			// Event settings
			this.Close.ButtonAction += Close_Click;
			this.CheckBox_1.CheckedChanged += CheckBox_1_Click;
			this.EditableText_1.TextChanged += EditableText_1_TextChanged;
			this.Open.ButtonAction += Open_Click;
			// custom setting
			this.Close.FocusCustomSettings = new FocusCustomSettings();
			this.EditableText_1.FocusCustomSettings = new FocusCustomSettings();
			this.EditableText_1.FocusCustomSettings.UpCandidate = this.CheckBox_1;
			this.CheckBox_1.FocusCustomSettings = new FocusCustomSettings();
			this.CheckBox_1.FocusCustomSettings.DownCandidate = this.EditableText_1;
			this.CheckBox_1.Checked = Data.Continuity;
			EditableText_1.Text = Data.Tax.ToString();
			Label_1.Text = "Twitter "+"@TalvoRa";
		}

		#region [Button_Click] Close_button
		void Close_Click(System.Object sender, System.EventArgs e)
		{
			XMLprocess.SettingSet();
			Console.WriteLine("HIDE");
			this.Hide();
		}
		#endregion

		#region [CheckBox_Click] Swich of Continue input
		private void CheckBox_1_Click(System.Object sender, System.EventArgs e)
		{
			Data.Continuity = this.CheckBox_1.Checked;
		}
		#endregion

		#region [EditableText_TextChanged] Taxライン
		void EditableText_1_TextChanged (System.Object sender, System.EventArgs e)
		{
			try{
				// double.Parse throws on an empty box or text like abc, so clearing the box brings
				// up the error dialog, and the catch then writes the last accepted Tax back into
				// the box.
				Data.Tax = double.Parse(EditableText_1.Text);
			}catch(Exception){
				MessageDialog messageDialog = new MessageDialog(MessageDialogStyle.Ok, "エラー。", "数値を入力してください");
				messageDialog.Width = 200.0f;
				messageDialog.Height = 100.0f;
				messageDialog.Show();
				EditableText_1.Text = Data.Tax.ToString();
			}
		}
		#endregion
		#region [Button_Click] Open_button
		void Open_Click(System.Object sender, System.EventArgs e)
		{
			Dialog dialog = new additional  ();
			dialog.Show();
			this.Hide();
		}
		#endregion
	}
}

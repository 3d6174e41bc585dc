/*
 * Builds the settings dialog's widgets in code: InitializeWidget creates each control, adds it as
 * a child and styles it, then calls SetWidgetLayout to place everything for an orientation and
 * UpdateLanguage to fill in default texts. SetWidgetLayout can be called again later to switch
 * layouts, and it records the orientation it applied. The partial class in Settings.cs calls
 * InitializeWidget first in its constructor, wires events to these fields, and then overwrites
 * some of the default texts with stored values.
 */
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.HighLevel.UI;

namespace Sample01
{
	public partial class Settings
	{
		Button Close;
		EditableText EditableText_1;
		Label Label_1;
		Label Label_2;
		Label Label_3;
		Label Label_4;
		CheckBox CheckBox_1;
		Label Label_5;
		Button Open;
		Label Label_6;

		/// <summary>
		/// Set at the end of SetWidgetLayout to whichever orientation was just applied.
		/// </summary>
		private LayoutOrientation _currentLayoutOrientation;

		/// <summary>
		/// The parameterless form always builds the landscape layout; a caller that wants the 544
		/// by 960 portrait layout must use the overload or call SetWidgetLayout afterwards.
		/// </summary>
		private void InitializeWidget()
		{
			InitializeWidget(LayoutOrientation.Horizontal);
		}

		/// <summary>
		/// Every widget field must be created here before SetWidgetLayout or UpdateLanguage runs,
		/// since both dereference the widget fields and would throw NullReferenceException on an
		/// unassigned one.
		/// </summary>
		private void InitializeWidget(LayoutOrientation orientation)
		{
			Close = new Button();
			Close.Name = "Close";
			EditableText_1 = new EditableText();
			EditableText_1.Name = "EditableText_1";
			Label_1 = new Label();
			Label_1.Name = "Label_1";
			Label_2 = new Label();
			Label_2.Name = "Label_2";
			Label_3 = new Label();
			Label_3.Name = "Label_3";
			Label_4 = new Label();
			Label_4.Name = "Label_4";
			CheckBox_1 = new CheckBox();
			CheckBox_1.Name = "CheckBox_1";
			Label_5 = new Label();
			Label_5.Name = "Label_5";
			Open = new Button();
			Open.Name = "Open";
			Label_6 = new Label();
			Label_6.Name = "Label_6";

			// Settings
			this.AddChildLast(Close);
			this.AddChildLast(EditableText_1);
			this.AddChildLast(Label_1);
			this.AddChildLast(Label_2);
			this.AddChildLast(Label_3);
			this.AddChildLast(Label_4);
			this.AddChildLast(CheckBox_1);
			this.AddChildLast(Label_5);
			this.AddChildLast(Open);
			this.AddChildLast(Label_6);
			// The dialog plays a bunjee-jump effect when shown and a tilt-drop effect when hidden,
			// so the Show and Hide calls in Settings.cs are animated.
			this.ShowEffect = new BunjeeJumpEffect();
			this.HideEffect = new TiltDropEffect();

			// Close
			Close.TextColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
			// Every widget gets the same opaque black text (0/255 for red, green and blue, 255/255
			// alpha) and a size 25 system font; buttons take it through TextFont, while labels and
			// the text box take it through Font.
			Close.TextFont = new UIFont(FontAlias.System, 25, FontStyle.Regular);

			// EditableText_1
			EditableText_1.TextColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
			EditableText_1.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			// Character line breaking lets text wrap between any two characters, so the Japanese
			// strings without spaces can still wrap.
			EditableText_1.LineBreak = LineBreak.Character;

			// Label_1
			Label_1.TextColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
			Label_1.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			Label_1.LineBreak = LineBreak.Character;

			// Label_2
			Label_2.TextColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
			Label_2.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			Label_2.LineBreak = LineBreak.Character;

			// Label_3
			Label_3.TextColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
			Label_3.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			Label_3.LineBreak = LineBreak.Character;

			// Label_4
			Label_4.TextColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
			Label_4.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			Label_4.LineBreak = LineBreak.Character;

			// Label_5
			Label_5.TextColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
			Label_5.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			Label_5.LineBreak = LineBreak.Character;

			// Open
			Open.TextColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
			Open.TextFont = new UIFont(FontAlias.System, 25, FontStyle.Regular);

			// Label_6
			Label_6.TextColor = new UIColor(0f / 255f, 0f / 255f, 0f / 255f, 255f / 255f);
			Label_6.Font = new UIFont(FontAlias.System, 25, FontStyle.Regular);
			Label_6.LineBreak = LineBreak.Character;

			SetWidgetLayout(orientation);

			// Default texts are set last; the Settings constructor runs after this and replaces
			// the text box and first label's text.
			UpdateLanguage();
		}

		public void SetWidgetLayout(LayoutOrientation orientation)
		{
			// Only Vertical has its own case; Horizontal and any other value fall to default,
			// which sizes the dialog 675 by 290.
			switch (orientation)
			{
			case LayoutOrientation.Vertical:
				this.SetPosition(0, 0);
				this.SetSize(544, 960);
				this.Anchors = Anchors.None;

				Close.SetPosition(654, 330);
				Close.SetSize(214, 56);
				Close.Anchors = Anchors.None;
				Close.Visible = true;

				EditableText_1.SetPosition(371, 72);
				EditableText_1.SetSize(360, 56);
				EditableText_1.Anchors = Anchors.None;
				EditableText_1.Visible = true;

				Label_1.SetPosition(509, 367);
				Label_1.SetSize(214, 36);
				Label_1.Anchors = Anchors.None;
				Label_1.Visible = true;

				Label_2.SetPosition(693, 356);
				Label_2.SetSize(214, 36);
				Label_2.Anchors = Anchors.None;
				Label_2.Visible = true;

				Label_3.SetPosition(94, 27);
				Label_3.SetSize(214, 36);
				Label_3.Anchors = Anchors.None;
				Label_3.Visible = true;

				Label_4.SetPosition(-57, 95);
				Label_4.SetSize(214, 36);
				Label_4.Anchors = Anchors.None;
				Label_4.Visible = true;

				CheckBox_1.SetPosition(346, 19);
				CheckBox_1.SetSize(56, 56);
				// In both layouts the check box alone is anchored by Height and Width, keeping its
				// 56 by 56 size fixed, while the other widgets use None.
				CheckBox_1.Anchors = Anchors.Height | Anchors.Width;
				CheckBox_1.Visible = true;

				Label_5.SetPosition(249, 139);
				Label_5.SetSize(214, 36);
				Label_5.Anchors = Anchors.None;
				Label_5.Visible = true;

				Open.SetPosition(746, 50);
				Open.SetSize(214, 56);
				Open.Anchors = Anchors.None;
				Open.Visible = true;

				Label_6.SetPosition(509, 31);
				Label_6.SetSize(214, 36);
				Label_6.Anchors = Anchors.None;
				Label_6.Visible = true;

				break;

			default:
				this.SetPosition(0, 0);
				this.SetSize(675, 290);
				this.Anchors = Anchors.None;

				Close.SetPosition(431, 204);
				Close.SetSize(214, 56);
				Close.Anchors = Anchors.None;
				Close.Visible = true;

				EditableText_1.SetPosition(92, 106);
				EditableText_1.SetSize(84, 56);
				EditableText_1.Anchors = Anchors.None;
				EditableText_1.Visible = true;

				Label_1.SetPosition(384, 156);
				Label_1.SetSize(261, 36);
				Label_1.Anchors = Anchors.None;
				Label_1.Visible = true;

				Label_2.SetPosition(384, 120);
				Label_2.SetSize(214, 36);
				Label_2.Anchors = Anchors.None;
				Label_2.Visible = true;

				Label_3.SetPosition(25, 19);
				Label_3.SetSize(214, 56);
				Label_3.Anchors = Anchors.None;
				Label_3.Visible = true;

				Label_4.SetPosition(25, 106);
				Label_4.SetSize(65, 56);
				Label_4.Anchors = Anchors.None;
				Label_4.Visible = true;

				CheckBox_1.SetPosition(239, 19);
				CheckBox_1.SetSize(56, 56);
				CheckBox_1.Anchors = Anchors.Height | Anchors.Width;
				CheckBox_1.Visible = true;

				Label_5.SetPosition(176, 106);
				Label_5.SetSize(119, 57);
				Label_5.Anchors = Anchors.None;
				Label_5.Visible = true;

				Open.SetPosition(184, 205);
				Open.SetSize(111, 58);
				Open.Anchors = Anchors.None;
				Open.Visible = true;

				Label_6.SetPosition(25, 205);
				Label_6.SetSize(158, 55);
				Label_6.Anchors = Anchors.None;
				Label_6.Visible = true;

				break;
			}
			_currentLayoutOrientation = orientation;
		}

		/// <summary>
		/// The texts are hard-coded in English and Japanese rather than looked up, so every call
		/// restores the same defaults.
		/// </summary>
		public void UpdateLanguage()
		{
			Close.Text = "Close";

			// Placeholder tax text; the Settings constructor overwrites it with Data.Tax, and
			// EditableText_1_TextChanged parses whatever ends up here.
			EditableText_1.Text = "0.08";

			Label_1.Text = "Twitter @(null)";

			Label_2.Text = "Support";

			Label_3.Text = "２乗の計算";

			Label_4.Text = "TAX";

			Label_5.Text = "%";

			Open.Text = "開く";

			Label_6.Text = "製品版を購入";
		}
	}
}

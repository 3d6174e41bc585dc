/*
 * Runs a calculator screen as a PlayStation Mobile UI scene: keys feed handlers that build the
 * typed number in the result label and combine it with a running result, memory, percent, square
 * root and tax. Shared state lives in static members of Data (pending operator in BeforeButton,
 * last operand in BeforeNumeral, whether a new number is being typed in Num_Push, Memory, slot
 * index NowDil), and handlers read the operand back by parsing the label text. Writing
 * Calculation_result formats and shows the value. Almost every step ends in Save, which passes the
 * display to XMLprocess and rebuilds the seven-slot list from Documents\SaveData.xml.
 */
using System;
using System.Xml;
using Sce.PlayStation.Core;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging; 
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.HighLevel.UI;

namespace Sample01
{
	/// <summary>
	/// Besides widget fields, the scene keeps only the layout orientation and a save counter. The
	/// calculator values are static members of Data, so every Calculator instance sees the same
	/// ones.
	/// </summary>
	public class Calculator  : Sce.PlayStation.HighLevel.UI.Scene
	{
		/// <summary>
		/// Nine image boxes showing colored JPEG backdrops. InitializeWidget sets their images and
		/// SetWidgetLayout sets their areas; no handler reads or changes them.
		/// </summary>
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_8;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_6;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_10;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_7;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_3;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_5;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_4;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_1;
		private Sce.PlayStation.HighLevel.UI.ImageBox ImageBox_2;
		/// <summary>
		/// Digit keys. Each handler passes its digit to Input, which builds the number in the
		/// result label.
		/// </summary>
		private Sce.PlayStation.HighLevel.UI.Button _1;
		private Sce.PlayStation.HighLevel.UI.Button _2;
		private Sce.PlayStation.HighLevel.UI.Button _3;
		private Sce.PlayStation.HighLevel.UI.Button _4;
		private Sce.PlayStation.HighLevel.UI.Button _5;
		private Sce.PlayStation.HighLevel.UI.Button _6;
		private Sce.PlayStation.HighLevel.UI.Button _7;
		private Sce.PlayStation.HighLevel.UI.Button _8;
		private Sce.PlayStation.HighLevel.UI.Button _9;
		/// <summary>
		/// AC clears everything but Memory through _AC. C, further down, clears the entry and the
		/// pending operation but keeps Calculation_result.
		/// </summary>
		private Sce.PlayStation.HighLevel.UI.Button AC;
		private Sce.PlayStation.HighLevel.UI.Button _0;
		/// <summary>
		/// _00 and _000 send the codes 100 and 1000 to Input. Input reads these codes as "append
		/// 00" or "append 000", not as numbers to add.
		/// </summary>
		private Sce.PlayStation.HighLevel.UI.Button _00;
		private Sce.PlayStation.HighLevel.UI.Button _Point;
		private Sce.PlayStation.HighLevel.UI.Button Plus_Minus;
		private Sce.PlayStation.HighLevel.UI.Button M_Minus;
		private Sce.PlayStation.HighLevel.UI.Button M_Plus;
		private Sce.PlayStation.HighLevel.UI.Button addition;
		private Sce.PlayStation.HighLevel.UI.Button subtraction;
		private Sce.PlayStation.HighLevel.UI.Button Minus_TAX;
		private Sce.PlayStation.HighLevel.UI.Button Plus_TAX;
		private Sce.PlayStation.HighLevel.UI.Button multiplication;
		private Sce.PlayStation.HighLevel.UI.Button division;
		private Sce.PlayStation.HighLevel.UI.Button Percent;
		private Sce.PlayStation.HighLevel.UI.Button Root;
		private Sce.PlayStation.HighLevel.UI.Button _000;
		private Sce.PlayStation.HighLevel.UI.Button Delete;
		/// <summary>
		/// Title of the current save slot. Text_Changed writes each edit into the slot's Title
		/// element, and TextLoad fills the box from the file.
		/// </summary>
		private Sce.PlayStation.HighLevel.UI.EditableText Text;
		/// <summary>
		/// The display. Its text is both what the user sees and where handlers get the operand,
		/// through double.Parse. That call's default number style accepts group separators, so the
		/// commas Trim inserts parse back when the current culture uses comma as its group
		/// separator.
		/// </summary>
		private Sce.PlayStation.HighLevel.UI.Label result;
		private Sce.PlayStation.HighLevel.UI.Button RM;
		private Sce.PlayStation.HighLevel.UI.Button CM;
		private Sce.PlayStation.HighLevel.UI.Button IC;
		/// <summary>
		/// Popup list of the seven save slots, rebuilt by ListMake. Its selected index follows
		/// Data.NowDil.
		/// </summary>
		private Sce.PlayStation.HighLevel.UI.PopupList Choise;
		private Sce.PlayStation.HighLevel.UI.Button C;
		/// <summary>
		/// Recorded by SetWidgetLayout and read only by the switches in onShowing and onShown.
		/// </summary>
		private Sce.PlayStation.HighLevel.UI.LayoutOrientation _currentLayoutOrientation;
		/// <summary>
		/// Backing field for hoge, the count Save uses to decide when to show its notice dialog. It
		/// starts at 0 for each instance and is not written to the save file.
		/// </summary>
		int c;
		private int hoge {
			get { return c; }
			set { c = value; }
		}

		/// <summary>
		/// デバック
		/// </summary>
		public void DeBug()
		{
			// Prints the shared state to the console. addition_Click calls it before and after its
			// switch, and Plus_TAX_Click and the multiplication case of Percent_Click also call
			// it.
			Console.WriteLine("Calculation_result = "+Calculation_result);
			Console.WriteLine("Data.BeforeButton  = "+Data.BeforeButton);
			Console.WriteLine("Data.BeforeNumeral = "+Data.BeforeNumeral);
			Console.WriteLine("Data.Num_Push = "+Data.Num_Push);
			Console.WriteLine("Data.Memory = "+Data.Memory);
			Console.WriteLine("Data.Continuity = "+Data.Continuity);
			Console.WriteLine("Data.NonNumError = "+Data.NonNumError);

			Console.WriteLine();
		}

		// コンストラクタ
		public Calculator()
		{

			// Widgets must exist before the handlers below are attached. Every widget field is
			// null until InitializeWidget assigns it, so moving this line down would throw
			// NullReferenceException.
			this.InitializeWidget() ;
			// Each key's ButtonAction goes to its own handler. All twelve digit-style keys end in
			// Input.
			this._1.ButtonAction += new EventHandler<TouchEventArgs>(this._1_Click);
			this._2.ButtonAction += new EventHandler<TouchEventArgs>(this._2_Click);
			this._3.ButtonAction += new EventHandler<TouchEventArgs>(this._3_Click);
			this._4.ButtonAction += new EventHandler<TouchEventArgs>(this._4_Click);
			this._5.ButtonAction += new EventHandler<TouchEventArgs>(this._5_Click);
			this._6.ButtonAction += new EventHandler<TouchEventArgs>(this._6_Click);
			this._7.ButtonAction += new EventHandler<TouchEventArgs>(this._7_Click);
			this._8.ButtonAction += new EventHandler<TouchEventArgs>(this._8_Click);
			this._9.ButtonAction += new EventHandler<TouchEventArgs>(this._9_Click);
			this._0.ButtonAction += new EventHandler<TouchEventArgs>(this._0_Click);			
			this._00.ButtonAction += new EventHandler<TouchEventArgs>(this._00_Click);
			this._000.ButtonAction += new EventHandler<TouchEventArgs>(this._000_Click);
			this.AC.ButtonAction += new EventHandler<TouchEventArgs>(this.AC_Click);			
		    this.C.ButtonAction += new EventHandler<TouchEventArgs>(this.C_Click);
			this._Point.ButtonAction += new EventHandler<TouchEventArgs>(this._Point_Click);
			this.Plus_Minus.ButtonAction += new EventHandler<TouchEventArgs>(this.Plus_Minus_Click);
			this.Delete.ButtonAction += new EventHandler<TouchEventArgs>(this.Delete_Click);
			this.addition.ButtonAction += new EventHandler<TouchEventArgs>(this.addition_Click);
			this.subtraction.ButtonAction += new EventHandler<TouchEventArgs>(this.subtraction_Click);
			this.multiplication.ButtonAction += new EventHandler<TouchEventArgs>(this.multiplication_Click);
			this.division.ButtonAction += new EventHandler<TouchEventArgs>(this.division_Click);
			this.Root.ButtonAction += new EventHandler<TouchEventArgs>(this.Root_Click);
			this.Percent.ButtonAction += new EventHandler<TouchEventArgs>(this.Percent_Click);
			this.M_Plus.ButtonAction += new EventHandler<TouchEventArgs>(this.M_Plus_Click);
			this.M_Minus.ButtonAction += new EventHandler<TouchEventArgs>(this.M_Minus_Click);
			this.RM.ButtonAction += new EventHandler<TouchEventArgs>(this.RM_Click);
			this.CM.ButtonAction += new EventHandler<TouchEventArgs>(this.CM_Click);
			this.Plus_TAX.ButtonAction += new EventHandler<TouchEventArgs>(this.Plus_TAX_Click);
			this.Minus_TAX.ButtonAction += new EventHandler<TouchEventArgs>(this.Minus_TAX_Click);
			// The IC key opens the Settings dialog.
			this.IC.ButtonAction += new EventHandler<TouchEventArgs>(this.Settings_Click);
			// Picking a slot reloads that slot, and editing the title rewrites it in the XML file.
			this.Choise.SelectionChanged += new EventHandler<PopupSelectionChangedEventArgs>(this.UpdateChoice);
			this.Text.TextChanged += new EventHandler<TextChangedEventArgs>(this.Text_Changed);

			// Overrides the size 72 font that InitializeWidget gave the display, and cuts text by
			// character when it does not fit.
			this.result.Font.Size = 60;
			this.result.TextTrimming = TextTrimming.Character;

			Sce.PlayStation.Core.Environment.PersistentMemory.Read();
			// Pressing up from IC moves focus to the slot list.
			this.IC.FocusCustomSettings = new FocusCustomSettings();
			this.IC.FocusCustomSettings.UpCandidate = this.Choise;

			// Runs before every read of Documents\SaveData.xml below, including the reads inside
			// Trim's Save, TextLoad and ListMake.
			XMLprocess.Check();

			this.Choise.ListTitle = "Save Data";
			this.Choise.TextTrimming = TextTrimming.Word;

			// Settings are loaded first, then the slot index in Data.NowDil is passed to
			// XMLprocess.Get, all before anything is shown.
			XMLprocess.SettingGet();
			XMLprocess.Get(Data.NowDil);

			// Shows the saved display text. The text may hold commas from an earlier Trim, and
			// Trim's double.Parse accepts them.
			Trim(Data.ScreenImage);

			// Fills the title box from the current slot. The list rebuild then replaces the single
			// placeholder item set by UpdateLanguage with the seven slots.
			TextLoad();
			ListMake();
			// Replaces what the first Trim showed with the stored Data._Calculation_result. So the
			// result value, not the saved screen text, is what stays on screen.
			Trim(Data._Calculation_result.ToString());			
			System.Console.WriteLine("Data.additional = "+Data.additional);

		}
		/// <summary>
		/// Saves the display for the current slot and refreshes the slot list. It runs at the end
		/// of nearly every handler, and also from Trim, OverNumCheck and the Calculation_result
		/// setter, so one key press can save several times. Typing 3 after "12" runs Save from
		/// OverNumCheck, then from Trim, then from Input: three calls.
		/// </summary>
		public void Save()
		{
			// When Data.additional is false, hoge counts calls. It reaches 21 on the 21st call,
			// which shows the notice dialog and resets the count to 0, so the dialog comes back
			// every 21 saves.
			if (!Data.additional)
			{
				hoge += 1;
				if (hoge > 20)
				{
					hoge = 0;
					MessageDialog messageDialog = new MessageDialog( MessageDialogStyle.Ok, "体験版です。", "製品版を購入するとこの表示は無くなります。");
					messageDialog.Width = 200;
					messageDialog.Height = 100;
					messageDialog.Show();
				}
			}
			// The display text, commas included, goes into Data.ScreenImage before ResultSet is
			// called, and ResultSet gets only the slot index. The constructor later feeds
			// ScreenImage back to Trim.
			Data.ScreenImage = result.Text;
			XMLprocess.ResultSet(Data.NowDil);
			// Rebuilding the list here keeps the slot labels in step with the file, and each
			// rebuild reloads the whole XML file.
			ListMake();
			Choise.SelectedIndex = Data.NowDil;
		}

		/// <summary>
		/// セーブデータ切り替え
		/// </summary>
		private void UpdateChoice(object sender, EventArgs e)
		{
			// Switches to the slot picked in the popup. The index becomes Data.NowDil and goes to
			// XMLprocess.Get, then DilChange runs. After that the title is read from the file, and
			// Trim shows whatever Data._Calculation_result holds once those calls return.
			Data.NowDil = Choise.SelectedIndex;
			Console.WriteLine("Data.NowDil = "+Data.NowDil);
			XMLprocess.Get(Data.NowDil);
			XMLprocess.DilChange();
			TextLoad();
			Trim(Data._Calculation_result.ToString());
		}

		/// <summary>
		/// カンマの挿入
		/// 呼び出しはresult.Textを変更する場合
		/// </summary>
		public void Trim(string ScreenImage)
		{
			//小数点以下の誤差を無くす
			ScreenImage = double.Parse(ScreenImage).ToString("#0.##############");

			// オーバーしてなければ(オーバーならtrue)
			if (!OverNumCheck(ScreenImage)) return;

			//小数点の位置を求める
			int locate;
			// By here ScreenImage has been reparsed and reformatted, which drops old commas and
			// trailing zeros ("1,200.50" becomes "1200.5"). OverNumCheck has also passed; on
			// overflow it had already reset to 0 and Trim returned. locate marks where the integer
			// part ends.
			if (-1 != ScreenImage.LastIndexOf("."))
			{
				locate = ScreenImage.LastIndexOf(".");
			}else{
				locate = ScreenImage.Length;
			}
			System.Console.WriteLine(locate);
			
			//マイナスがあるかどうか
			int Nega = 0;
			// Nega stops the loop before a leading minus, so no comma lands between the sign and
			// the first digit.
			if (-1 != ScreenImage.LastIndexOf("-"))
			{
				Nega = 1;
			}
			//カンマを挿入する
			for (int i = locate - 3;i > Nega;i -= 3)
			{
				// Commas go in leftward from the end of the integer part, every three places. An
				// insert at i shifts only characters to its right, so the smaller positions still
				// hold. For "-1234567.5": locate 8, Nega 1; inserting at 5 gives "-1234,567.5", at
				// 2 gives "-1,234,567.5", and i = -1 stops. For "123456" the loop stops at i = 0,
				// so there is no leading comma.
				ScreenImage = ScreenImage.Insert(i, ",");
				System.Console.WriteLine(ScreenImage);
			}
			// The display is written only after the overflow check, so a rejected value never
			// shows.
			result.Text = ScreenImage;

			Save();
		}
		/// <summary>
		/// Setting the result also shows it: the setter stores the value in Data, formats it with
		/// the same comma rules as Trim, and saves. So each compound assignment such as
		/// Calculation_result += x in the handlers reads Data, writes it back and refreshes the
		/// display.
		/// </summary>
		public double Calculation_result
		{
			get { return Data._Calculation_result; }
			set
			{				
				// The value is stored before the overflow check. If it is too long or infinite,
				// OverNumCheck calls _AC, which sets this property to 0, so the stored result ends
				// up 0. For example, 1e20 formats to 21 digits, is rejected, and leaves 0 stored
				// and shown.
				Data._Calculation_result = value;
				string ScreenImage = value.ToString("#0.##############");

				// オーバーしてなければ(オーバーならtrue)
				if (!OverNumCheck(double.Parse(ScreenImage).ToString("#0.##############"))) return;

				//小数点の位置を求める
				int locate;
				// From here the steps match Trim; see the worked example there.
				if (-1 != ScreenImage.LastIndexOf("."))
				{
					locate = ScreenImage.LastIndexOf(".");
				}else{
					locate = ScreenImage.Length;
				}
				System.Console.WriteLine(locate);
				
				//マイナスがあるかどうか
				int Nega = 0;
				if (-1 != ScreenImage.LastIndexOf("-"))
				{
					Nega = 1;
				}
				//カンマを挿入する
				for (int i = locate - 3;i > Nega;i -= 3)
				{
					ScreenImage = ScreenImage.Insert(i, ",");
					System.Console.WriteLine(ScreenImage);
				}
				result.Text = ScreenImage;
				Save();
			}
		}
		
		/// <summary>
		/// 数字のボタン処理
		/// </summary>
		public void Input(int key)
		{
			// A false Num_Push means the previous key was an operator or a clear. The next digit
			// then starts a new number instead of extending the shown result.
			if ( Data.Num_Push == false )
			{
				result.Text = "0";
				Data.Num_Push = true;
			}

			// On "0" a digit replaces the zero, and the 00 and 000 keys (codes 100 and 1000) do
			// nothing, so no number gets leading zeros. Pressing 0 keeps "0".
			if( result.Text=="0" )
			{
				switch ( key ) {
				case 100:
					break;
				case 1000:
					break;
				default:
					result.Text = key.ToString("#0.##############");
					break;
				}
			} else {
				// Once a decimal point is present, keys append raw text without Trim. Trim would
				// reformat "1.50" to "1.5" and drop zeros the user is still typing.
				if ( result.Text.IndexOf(".") != -1 )
				{
					switch ( key ) {
					case 100:
						result.Text = result.Text + "00";
						break;
					case 1000:
						result.Text = result.Text + "000";
						break;
					default:
						result.Text += key;
						break;
					}
					// The length check then runs on the raw text. If it fails, OverNumCheck has
					// already reset through _AC, and the method returns without the final Save.
					Console.WriteLine (result.Text);
					Console.WriteLine (result.Text.Length);
					Console.WriteLine ();

					// オーバーしてなければ(オーバーならtrue)
					if (!OverNumCheck(result.Text)) return;
				}else{
					// Integer entry goes through Trim, which parses the text with its commas and
					// groups it again. "1,234" plus 5 becomes "1,2345", parsed as 12345 and shown
					// as "12,345".
					switch ( key ) {
					case 100:
						Trim(result.Text + "00");
						break;
					case 1000:
						Trim(result.Text + "000");
						break;
					default:
						Trim(result.Text + key);
						break;
					}
				}
			}
			Save();
		}
		/// <summary>
		/// Handles the combined + and = key according to the pending operation in
		/// Data.BeforeButton: it adds a new operand, finishes a pending × or ÷, or applies a %
		/// markup. Num_Push tells whether a fresh number was typed since the last operator. When it
		/// is false, the last operand in BeforeNumeral is reused, so pressing the key again repeats
		/// the addition.
		/// </summary>
		private void addition_Click(object sender, EventArgs e)
		{
			DeBug();
			Console.WriteLine (Data.BeforeButton);
			switch ( Data.BeforeButton )
			{
			// Example from AC: 5 then + takes the default case, stores 5 and adds it to 0, giving
			// 5. Then 3 then + stores 3 and gives 8. Pressing + again with no new digits adds 3
			// again, giving 11.
			case "Addition_Subtraction":
				if ( Data.Num_Push == true )
				{
					Data.BeforeNumeral = double.Parse(result.Text);
				}
				Calculation_result += Data.BeforeNumeral;
				break;

			// Finishes a pending multiplication. With a new operand, the product also becomes
			// BeforeNumeral and the state turns to addition, so 4 × 3 + shows 12 and a further +
			// adds 12. Without one, the result is multiplied by BeforeNumeral again, and the
			// pending state is dropped unless Data.Continuity is true.
			case "multiplication":
				if ( Data.Num_Push == true )
				{
					Calculation_result *= double.Parse(result.Text);
					Data.BeforeNumeral = Calculation_result;
					Data.BeforeButton = "Addition_Subtraction";
				} else {
					Calculation_result *= Data.BeforeNumeral;
					if ( Data.Continuity == false )
					{
						Data.BeforeButton = null;
					}
				}
				break;

			// After a % in a multiplication, + with no new number adds the percentage to the base:
			// 200 × 10 % shows 20, and + gives 220, which also becomes BeforeNumeral. A newly
			// typed number is instead added like a normal operand.
			case "Percent":
				Data.BeforeButton = "Addition_Subtraction";
				if ( Data.Num_Push == true )
				{
					goto case "Addition_Subtraction";
				}
				Calculation_result += Data.BeforeNumeral;
				Data.BeforeNumeral = Calculation_result;
				break;
				
			// Finishes a pending division. With a new operand, BeforeButton stays "division".
			// Without one, the result is divided by BeforeNumeral again, and the state is cleared
			// unless Data.Continuity is true.
			case "division":
				if ( Data.Num_Push == true )
				{
					Calculation_result /= double.Parse(result.Text);
				} else {
					Calculation_result /= Data.BeforeNumeral;
					if ( Data.Continuity == false )
					{
						Data.BeforeButton = null;
					}
				}
				break;

			// Any other state, such as after AC or C. The shown number becomes the operand and the
			// state switches to addition before jumping to that case. Calculation_result is not
			// reset here, so after C the number is added to the earlier result.
			default:
				Data.BeforeNumeral = double.Parse(result.Text);
				Data.BeforeButton = "Addition_Subtraction";
				goto case "Addition_Subtraction";			
			}
			// Clearing Num_Push makes the next digit start a new number and makes a repeated
			// operator reuse BeforeNumeral.
			Data.Num_Push = false;
			DeBug();
			Save();
		}
		/// <summary>
		/// Works like addition_Click for the − and = key, with the same cases. The addition case
		/// subtracts instead, and the default case jumps there, so the shown number is subtracted
		/// from Calculation_result.
		/// </summary>
		private void subtraction_Click(object sender, EventArgs e)
		{
			switch ( Data.BeforeButton )
			{
			case "Addition_Subtraction":
				if ( Data.Num_Push == true )
				{
					Data.BeforeNumeral = double.Parse(result.Text);
				}
				Calculation_result -= Data.BeforeNumeral;
				break;
			case "multiplication":
				if ( Data.Num_Push == true )
				{
					Calculation_result *= double.Parse(result.Text);
					Data.BeforeNumeral = Calculation_result;
					Data.BeforeButton = "Addition_Subtraction";
				} else {
					Calculation_result *= Data.BeforeNumeral;
					if ( Data.Continuity == false )
					{
						Data.BeforeButton = null;
					}
				}
				break;
			case "Percent":
				Data.BeforeButton = "Addition_Subtraction";
				if ( Data.Num_Push == true )
				{
					goto case "Addition_Subtraction";
				}
				// After a %, − with no new number gives base minus percentage. -(result −
				// BeforeNumeral) equals BeforeNumeral − result, so 200 × 10 % shows 20 and − gives
				// 180.
				Calculation_result = -(Calculation_result - Data.BeforeNumeral);

				Data.BeforeNumeral = Calculation_result;
				break;
			case "division":
				if ( Data.Num_Push == true )
				{
					Calculation_result /= double.Parse(result.Text);
				} else {
					Calculation_result /= Data.BeforeNumeral;
					if ( Data.Continuity == false )
					{
						Data.BeforeButton = null;
					}
				}
				break;
			default:
				Data.BeforeNumeral = double.Parse(result.Text);
				Data.BeforeButton = "Addition_Subtraction";
				goto case "Addition_Subtraction";
			}
			Data.Num_Push = false;
			Save();
		}
		/// <summary>
		/// Starts or chains a multiplication. A pending × or ÷ is finished first when a new number
		/// was typed, so 2 × 3 × shows 6 and 8 ÷ 2 × shows 4; pressing × twice with no number
		/// leaves the result alone. From any other state, including after + or −, both the result
		/// and BeforeNumeral restart from the shown number.
		/// </summary>
		private void multiplication_Click(object sender, EventArgs e)
		{
			switch ( Data.BeforeButton )
			{
			case "multiplication":
				if ( Data.Num_Push == true )
				{
					Calculation_result *= double.Parse(result.Text);
				}
				break;

			case "division":
				if ( Data.Num_Push == true )
				{
					Calculation_result /= double.Parse(result.Text);
				}
				break;

			default:
				double number = double.Parse(result.Text);
				Data.BeforeNumeral = number;
				Calculation_result = number;
				break;
			}
			// Set after the switch, so the next operator or % knows a multiplication is pending.
			Data.BeforeButton = "multiplication";
			Data.Num_Push = false;
			Save();
		}
		/// <summary>
		/// Same as multiplication_Click but leaves "division" pending, so 12 × 3 ÷ shows 36 and 8 ÷
		/// 2 ÷ shows 4. A nonzero result divided by zero gives an infinite double, which the
		/// Calculation_result setter passes to OverNumCheck; that resets through _AC and shows an
		/// error dialog.
		/// </summary>
		private void division_Click(object sender, EventArgs e)
		{
			switch ( Data.BeforeButton )
			{
			case "multiplication":
				if ( Data.Num_Push == true )
				{
					Calculation_result *= double.Parse(result.Text);
				}
				break;
				
			case "division":
				if ( Data.Num_Push == true )
				{
					Calculation_result /= double.Parse(result.Text);
				}
				break;
				
			default:
				double number = double.Parse(result.Text);
				Data.BeforeNumeral = number;
				Calculation_result = number;
				break;
			}
			Data.BeforeButton = "division";
			Data.Num_Push = false;
			Save();
		}
		
		//数字ボタンの処理
		//画面に数字を表示するだけ
		
		private void _1_Click(object sender, EventArgs e)
		{
			// Digit handlers only forward their digit; all entry rules live in Input.
			Input(1);
		}
		private void _2_Click(object sender, EventArgs e)
		{
			Input(2);
		}
		private void _3_Click(object sender, EventArgs e)
		{
			Input(3);
		}
		private void _4_Click(object sender, EventArgs e)
		{
			Input(4);
		}
		private void _5_Click(object sender, EventArgs e)
		{
			Input(5);
		}
		private void _6_Click(object sender, EventArgs e)
		{
			Input(6);
		}
		private void _7_Click(object sender, EventArgs e)
		{
			Input(7);
		}
		private void _8_Click(object sender, EventArgs e)
		{
			Input(8);
		}
		private void _9_Click(object sender, EventArgs e)
		{
			Input(9);
		}
		private void _0_Click(object sender, EventArgs e)
		{
			Input(0);
		}
		private void _00_Click(object sender, EventArgs e)
		{
			// 100 is Input's code for the 00 key, not the number one hundred.
			Input(100);
		}
		private void _000_Click(object sender, EventArgs e)
		{
			// 1000 is Input's code for the 000 key.
			Input(1000);
		}
		private void AC_Click(object sender, EventArgs e)
		{
			_AC();
		}
		/// <summary>
		/// Full clear. Setting Calculation_result to 0 already shows "0" and saves through the
		/// setter. The lines after it reset the pending operation, the typing flag and the last
		/// operand, and Memory is left as it is. OverNumCheck also calls this on overflow.
		/// </summary>
		public void _AC()
		{
			Calculation_result = 0;
			result.Text = "0";
			Data.BeforeButton = null;
			Data.Num_Push = false;
			Data.BeforeNumeral = 0;
			Save();
		}

		/// <summary>
		/// Clears the entry and the pending operation but keeps Calculation_result and Memory. With
		/// no operator pending, the next + or − applies the new number to the old result.
		/// </summary>
		private void C_Click(object sender, EventArgs e)
		{
			result.Text = "0";
			Data.BeforeButton = null;
			Data.Num_Push = false;
			Data.BeforeNumeral = 0;
			Save();
		}

		/// <summary>
		/// Adds a decimal point to the number being typed. After an operator it first starts a new
		/// "0", so . then 5 gives "0.5", and a second point is ignored. Any commas already shown
		/// stay, and later digits are appended raw by Input.
		/// </summary>
		private void _Point_Click(object sender, EventArgs e)
		{
			if ( Data.Num_Push == false )
			{
				result.Text = "0";
				Data.Num_Push = true;
			}
			if ( result.Text.IndexOf(".") == -1 )
			{
				result.Text = result.Text + ".";
				Data.Num_Push = true;
			}
			Save();
		}
		
		/// <summary>
		/// Acts only on a pending × or ÷; in any other state it just saves. Num_Push is left false,
		/// so a following + or − takes its no-new-number path.
		/// </summary>
		private void Percent_Click(object sender, EventArgs e)
		{
			switch (Data.BeforeButton)
			{
				case "multiplication":
				{
					// With × pending, BeforeNumeral is the base and the shown number the rate: 200
					// × 10 % gives 200 × 0.1 = 20. BeforeNumeral stays 200 for the markup or
					// discount that + or − then apply.
					Calculation_result = Data.BeforeNumeral *( double.Parse(result.Text) * 0.01);
					Data.BeforeButton = "Percent";
					Data.Num_Push = false;
					DeBug();
				}
				break;
				
				case "division":
				{
					// With ÷ pending, shows what percentage BeforeNumeral is of the shown number:
					// 50 ÷ 200 % gives 100 / (200 / 50) = 25. The answer also becomes
					// BeforeNumeral, and the state turns to addition.
					Calculation_result = 100 / ( double.Parse(result.Text) / Data.BeforeNumeral );
					Data.BeforeNumeral = Calculation_result;
					Data.BeforeButton = "Addition_Subtraction";
					Data.Num_Push = false;
				}
				break;
				
			}
			Save();
		}
		
		/// <summary>
		/// Negates only a number being typed or recalled with RM. After an operator, with Num_Push
		/// false, the key does nothing but save. Trim groups the negated value again, and its
		/// format drops a trailing point, so negating "3." shows "-3".
		/// </summary>
		private void Plus_Minus_Click(object sender, EventArgs e)
		{
			if ( Data.Num_Push == true )
			{
				Trim((-double.Parse(result.Text)).ToString("#0.##############"));
			}
			Save();
		}
		
		/// <summary>
		/// Backspace. A single digit, with or without a minus sign, becomes "0". Otherwise the last
		/// character is removed and Trim re-spaces the commas, so "1,234" becomes "1,23", which is
		/// parsed as 123 and shown as "123".
		/// </summary>
		private void Delete_Click(object sender, EventArgs e)
		{
			if ( result.Text.TrimStart('-').Length == 1 )
			{
				result.Text = "0";
			} else {
				// Removing the last digit after a point also loses the point: "1.5" becomes "1.",
				// which Trim parses as 1 and shows as "1".
				Trim(result.Text.Remove(result.Text.Length - 1));
			}
			
			Save();
		}
		
		private void Root_Click(object sender, EventArgs e)
		{
			
			// Replaces the display with the square root of the shown number. The root is written
			// without commas and does not touch Calculation_result or Num_Push, so "1,000,000"
			// becomes "1000". A negative number gives NaN; Data.NonNumError decides whether that
			// shows an error dialog or is ignored, and in both cases the display keeps its old
			// text.
			String squareRoot = Math.Sqrt(double.Parse(result.Text)).ToString("#0.##############");

			if(Data.NonNumError){
				//trueの場合は非数値をエラーとみなす
				
				if(squareRoot == "NaN"){
					//非数値です
					MessageDialog messageDialog = new MessageDialog(MessageDialogStyle.Ok,"エラー", "非数値です。" );
					messageDialog.Width = 100;
					messageDialog.Height = 100;
					messageDialog.Show();
				
				}else{
					result.Text = squareRoot;
				}
			
			}else{
				//falseの場合は非数値がでても何もしない
				if(squareRoot != "NaN"){
					result.Text = squareRoot;
				}
			}
			Save();
		}
		
		/// <summary>
		/// M+ adds the shown number to Data.Memory and M− below subtracts it. Neither changes the
		/// display or the pending operation.
		/// </summary>
		private void M_Plus_Click(object sender, EventArgs e)
		{
			Data.Memory = Data.Memory + double.Parse(result.Text);
			Save();
		}
		
		private void M_Minus_Click(object sender, EventArgs e)
		{
			Data.Memory = Data.Memory - double.Parse(result.Text);			
			Save();
		}
		
		private void RM_Click(object sender, EventArgs e)
		{
			// Shows Memory with commas and sets Num_Push, so the recalled value counts as a
			// freshly typed operand. The next operator takes it as new, +/- can negate it, and a
			// digit typed right after it extends it.
			Trim(Data.Memory.ToString("#0.##############"));
			Data.Num_Push = true;
			Save();
		}
		
		private void CM_Click(object sender, EventArgs e)
		{
			Data.Memory = 0;
			Save();
		}
		/// <summary>
		/// 桁オーバーしてるかどうか
		/// </summary>
		public bool OverNumCheck( string Num ){
			// Returns true when Num fits on the display. The limit is 15 characters of the
			// formatted number, point and decimals included, plus one for a minus sign. A 15-digit
			// integer passes, a 16-digit one fails, "-123456789012345" passes, and
			// "12345678901234.5" with 16 characters fails. An infinite value always fails.
			int ExtraLength = 0 ;	//加算する数
			
			double CheckTmpNum =  double.Parse(Num);
			// マイナス時は１桁多くとっている
			if(CheckTmpNum.ToString("#0.##############").IndexOf("-")!=-1) ExtraLength++;


			System.Console.WriteLine(CheckTmpNum.ToString("#0.##############"));
			
			//オーバーしていたらreturn
			if(double.IsInfinity(CheckTmpNum) || CheckTmpNum.ToString("#0.##############").Length > 15 + ExtraLength)
			{
				
				// On overflow the whole calculation is cleared before the dialog appears, so
				// callers that stop on false leave "0" on screen.
				_AC();	//初期化
				MessageDialog messageDialog = new MessageDialog(MessageDialogStyle.Ok,"エラー", "値が異常です。" );
				messageDialog.Width = 100;
				messageDialog.Height = 100;
				messageDialog.Show();

				return false;
			}else{
				Save();
				return true;
			}
		}
		
		/// <summary>
		/// Adds tax at the percent rate in Data.Tax and rounds to a whole number. Math.Round's
		/// default rounds halves to even, so an amount of 2.5 becomes 2 and 3.5 becomes 4. The
		/// rounded amount becomes both BeforeNumeral and Calculation_result, and clearing Num_Push
		/// lets the next operator reuse it.
		/// </summary>
		private void Plus_TAX_Click(object sender, EventArgs e)
		{
			DeBug();
			Data.BeforeNumeral = Math.Round(double.Parse(result.Text) * (1+Data.Tax/100));
			// This unformatted text is replaced at once by the Calculation_result setter on the
			// next line, which shows the same value with commas.
			result.Text = Data.BeforeNumeral.ToString();
			Calculation_result = Data.BeforeNumeral;
			Data.Num_Push = false;
			Save();
		}
		
		private void Minus_TAX_Click(object sender, EventArgs e)
		{
			// Removes tax by dividing by the same factor, with the same rounding and state updates
			// as Plus_TAX_Click.
			Data.BeforeNumeral = Math.Round(double.Parse(result.Text) / (1+Data.Tax/100));
			result.Text = Data.BeforeNumeral.ToString();
			Calculation_result = Data.BeforeNumeral;
			Data.Num_Push = false;
			Save();		
		}
		
		private void Settings_Click(object sender, EventArgs e)
		{
			Console.WriteLine ("Setting");
			// A new Settings dialog is created on each press.
			Dialog dialog = new Settings();
			dialog.Show();
		}

		/// <summary>
		/// タイトルのテキストが変更されたら呼び出す
		/// </summary>
		private void Text_Changed(object sender, EventArgs e)
		{
			// Writes the edited title into the current slot. It loads Documents\SaveData.xml,
			// takes the first Dil<n> element for n = Data.NowDil, and replaces that element's
			// first Title descendant with a new Title holding the box text. It then saves the file
			// and rebuilds the slot list. The slot and its title must already exist:
			// XmlNodeList.Item returns null otherwise, and the next member access throws.
			XmlDocument doc = new XmlDocument();
			doc.Load("Documents\\SaveData.xml");
			
			XmlElement rootelem = doc.DocumentElement;
			XmlNodeList slots = rootelem.GetElementsByTagName("Dil"+Data.NowDil);
			XmlElement slot = (XmlElement)slots.Item(0);
			
			XmlNodeList titles = slot.GetElementsByTagName("Title");
			XmlElement title = doc.CreateElement("Title");
			title.InnerText = Text.Text;
			// ReplaceChild is called on the old title's own parent, so it also works when Title
			// sits deeper than a direct child of the slot.
			titles.Item(0).ParentNode.ReplaceChild(title,titles.Item(0));
			doc.Save("Documents\\SaveData.xml");
			ListMake();
		}
		
		/// <summary>
		/// セーブデータリスト作製
		/// </summary>
		public void ListMake()
		{
			// A fresh collection is assigned rather than adding to the old one, so entries do not
			// pile up across the many calls from Save.
			Choise.ListItems = new Sce.PlayStation.HighLevel.UI.PopupListItemCollection();
			//重要!popupList内クリア

			XmlDocument doc = new XmlDocument();
			doc.Load("Documents\\SaveData.xml");
			
			XmlElement rootelem = doc.DocumentElement;
			// Exactly seven slots, Dil0 to Dil6, are read. The file must contain each with a Title
			// and a Result, or a null item throws.
			for (int i = 0;i < 7;i++)
			{
				XmlNodeList slots = rootelem.GetElementsByTagName("Dil"+i);
				XmlElement slot = (XmlElement)slots.Item(0);
				
				XmlNodeList titles = slot.GetElementsByTagName("Title");
				XmlNodeList results = slot.GetElementsByTagName("Result");
				
				// Labels count from 1 while slot indices start at 0. A slot Dil2 with Result
				// "1,234" and Title "Trip" appears as 3、1,234     "Trip".
				Choise.ListItems.Add((i+1)+"、"+results.Item(0).InnerText+"     \""+titles.Item(0).InnerText+"\"");
			}
			// Selects the current slot again after the items are replaced.
			Choise.SelectedIndex = Data.NowDil;
		}
		
		/// <summary>
		/// ファイルからタイトルのみ読み込む
		/// </summary>
		public void TextLoad()
		{
			// Reads only the Title of slot Dil<NowDil> into the title box; the calculator values
			// are not touched here.
			XmlDocument doc = new XmlDocument();
			doc.Load("Documents\\SaveData.xml");
			
			XmlElement rootelem = doc.DocumentElement;
			XmlNodeList slots = rootelem.GetElementsByTagName("Dil"+Data.NowDil);
			XmlElement slot = (XmlElement)slots.Item(0);
			
			XmlNodeList titles = slot.GetElementsByTagName("Title");
			
			Text.Text = titles.Item(0).InnerText;
		}

		/// <summary>
		/// Initializes widgets specific to landscape layout orientation.
		/// Typically used for widgets in SafeArea.
		/// </summary>
		private void InitializeWidget()
		{
			// The scene is built in the horizontal layout; SetWidgetLayout is public and can lay
			// it out again for the other orientation.
			InitializeWidget(Sce.PlayStation.HighLevel.UI.LayoutOrientation.Horizontal);
		}

		/// <summary>
		/// Initializes widgets specific to the scene.
		/// Typically used for widgets outside SafeArea.
		/// </summary>
		private void InitializeWidget(Sce.PlayStation.HighLevel.UI.LayoutOrientation orientation)
		{
			// create widgets
			this.ImageBox_8 = new Sce.PlayStation.HighLevel.UI.ImageBox();
			// Creates each widget and gives it its field name. The method then adds all widgets to
			// RootWidget, sets images, colors and fonts, and finally lays them out for the
			// orientation and sets their texts.
			ImageBox_8.Name = "ImageBox_8";
			this.ImageBox_6 = new Sce.PlayStation.HighLevel.UI.ImageBox();
			ImageBox_6.Name = "ImageBox_6";

			this.ImageBox_10 = new Sce.PlayStation.HighLevel.UI.ImageBox();
			ImageBox_10.Name = "ImageBox_10";
			this.ImageBox_7 = new Sce.PlayStation.HighLevel.UI.ImageBox();
			ImageBox_7.Name = "ImageBox_7";
			this.ImageBox_3 = new Sce.PlayStation.HighLevel.UI.ImageBox();
			ImageBox_3.Name = "ImageBox_3";
			this.ImageBox_5 = new Sce.PlayStation.HighLevel.UI.ImageBox();
			ImageBox_5.Name = "ImageBox_5";
			this.ImageBox_4 = new Sce.PlayStation.HighLevel.UI.ImageBox();
			ImageBox_4.Name = "ImageBox_4";
			this.ImageBox_1 = new Sce.PlayStation.HighLevel.UI.ImageBox();
			ImageBox_1.Name = "ImageBox_1";
			this.ImageBox_2 = new Sce.PlayStation.HighLevel.UI.ImageBox();
			ImageBox_2.Name = "ImageBox_2";
			this._1 = new Sce.PlayStation.HighLevel.UI.Button();
			_1.Name = "_1";
			this._2 = new Sce.PlayStation.HighLevel.UI.Button();
			_2.Name = "_2";
			this._3 = new Sce.PlayStation.HighLevel.UI.Button();
			_3.Name = "_3";
			this._4 = new Sce.PlayStation.HighLevel.UI.Button();
			_4.Name = "_4";
			this._5 = new Sce.PlayStation.HighLevel.UI.Button();
			_5.Name = "_5";
			this._6 = new Sce.PlayStation.HighLevel.UI.Button();
			_6.Name = "_6";
			this._7 = new Sce.PlayStation.HighLevel.UI.Button();
			_7.Name = "_7";
			this._8 = new Sce.PlayStation.HighLevel.UI.Button();
			_8.Name = "_8";
			this._9 = new Sce.PlayStation.HighLevel.UI.Button();
			_9.Name = "_9";
			this.AC = new Sce.PlayStation.HighLevel.UI.Button();
			AC.Name = "AC";
			this._0 = new Sce.PlayStation.HighLevel.UI.Button();
			_0.Name = "_0";
			this._00 = new Sce.PlayStation.HighLevel.UI.Button();
			_00.Name = "_00";
			this._Point = new Sce.PlayStation.HighLevel.UI.Button();
			_Point.Name = "_Point";
			this.Plus_Minus = new Sce.PlayStation.HighLevel.UI.Button();
			Plus_Minus.Name = "Plus_Minus";
			this.M_Minus = new Sce.PlayStation.HighLevel.UI.Button();
			M_Minus.Name = "M_Minus";
			this.M_Plus = new Sce.PlayStation.HighLevel.UI.Button();
			M_Plus.Name = "M_Plus";
			this.addition = new Sce.PlayStation.HighLevel.UI.Button();
			addition.Name = "addition";
			this.subtraction = new Sce.PlayStation.HighLevel.UI.Button();
			subtraction.Name = "subtraction";
			this.Minus_TAX = new Sce.PlayStation.HighLevel.UI.Button();
			Minus_TAX.Name = "Minus_TAX";
			this.Plus_TAX = new Sce.PlayStation.HighLevel.UI.Button();
			Plus_TAX.Name = "Plus_TAX";
			this.multiplication = new Sce.PlayStation.HighLevel.UI.Button();
			multiplication.Name = "multiplication";
			this.division = new Sce.PlayStation.HighLevel.UI.Button();
			division.Name = "division";
			this.Percent = new Sce.PlayStation.HighLevel.UI.Button();
			Percent.Name = "Percent";
			this.Root = new Sce.PlayStation.HighLevel.UI.Button();
			Root.Name = "Root";
			this._000 = new Sce.PlayStation.HighLevel.UI.Button();
			_000.Name = "_000";
			this.Delete = new Sce.PlayStation.HighLevel.UI.Button();
			Delete.Name = "Delete";
			this.Text = new Sce.PlayStation.HighLevel.UI.EditableText();
			Text.Name = "Text";
			this.result = new Sce.PlayStation.HighLevel.UI.Label();
			result.Name = "result";
			this.RM = new Sce.PlayStation.HighLevel.UI.Button();
			RM.Name = "RM";
			this.CM = new Sce.PlayStation.HighLevel.UI.Button();
			CM.Name = "CM";
			this.IC = new Sce.PlayStation.HighLevel.UI.Button();
			IC.Name = "IC";
			this.Choise = new Sce.PlayStation.HighLevel.UI.PopupList();
			Choise.Name = "Choise";
			this.C = new Sce.PlayStation.HighLevel.UI.Button();
			C.Name = "C";
			// Widgets join the root in this order: backdrops first, then keys, text boxes and the
			// slot list.
			this.RootWidget.AddChildLast(this.ImageBox_8);
			this.RootWidget.AddChildLast(this.ImageBox_6);
			this.RootWidget.AddChildLast(this.ImageBox_10);
			this.RootWidget.AddChildLast(this.ImageBox_7);
			this.RootWidget.AddChildLast(this.ImageBox_3);
			this.RootWidget.AddChildLast(this.ImageBox_5);
			this.RootWidget.AddChildLast(this.ImageBox_4);
			this.RootWidget.AddChildLast(this.ImageBox_1);
			this.RootWidget.AddChildLast(this.ImageBox_2);
			this.RootWidget.AddChildLast(this._1);
			this.RootWidget.AddChildLast(this._2);
			this.RootWidget.AddChildLast(this._3);
			this.RootWidget.AddChildLast(this._4);
			this.RootWidget.AddChildLast(this._5);
			this.RootWidget.AddChildLast(this._6);
			this.RootWidget.AddChildLast(this._7);
			this.RootWidget.AddChildLast(this._8);
			this.RootWidget.AddChildLast(this._9);
			this.RootWidget.AddChildLast(this.AC);
			this.RootWidget.AddChildLast(this._0);
			this.RootWidget.AddChildLast(this._00);
			this.RootWidget.AddChildLast(this._Point);
			this.RootWidget.AddChildLast(this.Plus_Minus);
			this.RootWidget.AddChildLast(this.M_Minus);
			this.RootWidget.AddChildLast(this.M_Plus);
			this.RootWidget.AddChildLast(this.addition);
			this.RootWidget.AddChildLast(this.subtraction);
			this.RootWidget.AddChildLast(this.Minus_TAX);
			this.RootWidget.AddChildLast(this.Plus_TAX);
			this.RootWidget.AddChildLast(this.multiplication);
			this.RootWidget.AddChildLast(this.division);
			this.RootWidget.AddChildLast(this.Percent);
			this.RootWidget.AddChildLast(this.Root);
			this.RootWidget.AddChildLast(this._000);
			this.RootWidget.AddChildLast(this.Delete);
			this.RootWidget.AddChildLast(this.Text);
			this.RootWidget.AddChildLast(this.result);
			this.RootWidget.AddChildLast(this.RM);
			this.RootWidget.AddChildLast(this.CM);
			this.RootWidget.AddChildLast(this.IC);
			this.RootWidget.AddChildLast(this.Choise);
			this.RootWidget.AddChildLast(this.C);

			// initialize widget properties
			this.ImageBox_8.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/blue.jpg");
			this.ImageBox_8.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.AspectOutside;
			this.ImageBox_6.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/pink.jpg");
			this.ImageBox_6.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.AspectOutside;

			this.ImageBox_10.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/blue.jpg");
			this.ImageBox_10.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.AspectOutside;
			this.ImageBox_7.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/Yellow.jpg");
			this.ImageBox_7.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.AspectOutside;
			this.ImageBox_3.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/green.jpg");
			this.ImageBox_3.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.AspectOutside;
			this.ImageBox_5.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/green.jpg");
			this.ImageBox_5.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.AspectOutside;
			this.ImageBox_4.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/red.jpg");
			this.ImageBox_4.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.AspectOutside;
			this.ImageBox_1.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/pink.jpg");
			this.ImageBox_1.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.AspectOutside;
			this.ImageBox_2.Image = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/blue.jpg");
			this.ImageBox_2.ImageScaleType = Sce.PlayStation.HighLevel.UI.ImageScaleType.AspectOutside;
			// Every key gets black text. Digit keys use size 40, the point 60, Delete 36 and the
			// function keys 25.
			this._1.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._1.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._2.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._2.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._3.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._3.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._4.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._4.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._5.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._5.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._6.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._6.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._7.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._7.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._8.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._8.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._9.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._9.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.AC.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.AC.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._0.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._0.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._00.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._00.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._Point.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._Point.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 60, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Plus_Minus.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.Plus_Minus.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.M_Minus.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.M_Minus.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.M_Plus.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.M_Plus.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.addition.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.addition.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.subtraction.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.subtraction.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Minus_TAX.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.Minus_TAX.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Plus_TAX.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.Plus_TAX.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.multiplication.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.multiplication.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.division.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.division.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Percent.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.Percent.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Root.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.Root.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this._000.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this._000.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 40, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Delete.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.Delete.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 36, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Text.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.Text.Font = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Text.LineBreak = Sce.PlayStation.HighLevel.UI.LineBreak.Word;
			this.result.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			// The display gets a size 72 font here, which the constructor then changes to 60. It
			// is right-aligned at the bottom of its box.
			this.result.Font = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 72, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.result.LineBreak = Sce.PlayStation.HighLevel.UI.LineBreak.Character;
			this.result.HorizontalAlignment = Sce.PlayStation.HighLevel.UI.HorizontalAlignment.Right;
			this.result.VerticalAlignment = Sce.PlayStation.HighLevel.UI.VerticalAlignment.Bottom;
			this.RM.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.RM.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.CM.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.CM.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			// IC gets an icon image and no text, and UpdateLanguage sets none for it.
			this.IC.IconImage = new Sce.PlayStation.HighLevel.UI.ImageAsset("/Application/assets/METALGEAR.png");
			this.Choise.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.Choise.Font = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Choise.ListItemTextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.Choise.ListItemFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.Choise.ListTitleTextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.Choise.ListTitleFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);
			this.C.TextColor = new Sce.PlayStation.HighLevel.UI.UIColor(0.000000f, 0.000000f, 0.000000f, 1.000000f);
			this.C.TextFont = new Sce.PlayStation.HighLevel.UI.UIFont(Sce.PlayStation.Core.Imaging.FontAlias.System, 25, Sce.PlayStation.Core.Imaging.FontStyle.Regular);

			// Layout and texts come last because both need every widget created above.
			SetWidgetLayout(orientation);
			UpdateLanguage();
		}

		/// <summary>
		/// Sets the position and size of widgets specific to the passed layout orientation 
		/// (since we cannot set different constraints for different orientations).
		/// </summary>
		public void SetWidgetLayout(Sce.PlayStation.HighLevel.UI.LayoutOrientation orientation)
		{
			// Sets DesignWidth and DesignHeight, then each widget's position, size, anchors and
			// visibility for the given orientation. Any value other than Vertical gets the
			// horizontal layout.
			switch (orientation)
			{
			// Portrait design area, 544 wide and 960 high.
			case Sce.PlayStation.HighLevel.UI.LayoutOrientation.Vertical: // vertical layout
				this.DesignWidth = 544.000000f;
				this.DesignHeight = 960.000000f;
				this.ImageBox_8.SetPosition(-92, 444);
				this.ImageBox_8.SetSize(200, 200);
				this.ImageBox_8.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_8.Visible = true;
				
				this.ImageBox_6.SetPosition(0, 101);
				this.ImageBox_6.SetSize(200, 200);
				this.ImageBox_6.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_6.Visible = true;
				
				this.ImageBox_10.SetPosition(-92, 444);
				this.ImageBox_10.SetSize(200, 200);
				this.ImageBox_10.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_10.Visible = true;
				
				this.ImageBox_7.SetPosition(591, 141);
				this.ImageBox_7.SetSize(200, 200);
				this.ImageBox_7.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_7.Visible = true;
				
				this.ImageBox_3.SetPosition(0, 101);
				this.ImageBox_3.SetSize(200, 200);
				this.ImageBox_3.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_3.Visible = true;
				
				this.ImageBox_5.SetPosition(0, 101);
				this.ImageBox_5.SetSize(200, 200);
				this.ImageBox_5.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_5.Visible = true;
				
				this.ImageBox_4.SetPosition(0, 101);
				this.ImageBox_4.SetSize(200, 200);
				this.ImageBox_4.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_4.Visible = true;
				
				this.ImageBox_1.SetPosition(0, 101);
				this.ImageBox_1.SetSize(200, 200);
				this.ImageBox_1.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_1.Visible = true;
				
				this.ImageBox_2.SetPosition(0, 101);
				this.ImageBox_2.SetSize(200, 200);
				this.ImageBox_2.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_2.Visible = true;
				
				this._1.SetPosition(219, 149);
				this._1.SetSize(214, 56);
				this._1.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._1.Visible = true;
				
				this._2.SetPosition(473, 181);
				this._2.SetSize(214, 56);
				this._2.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._2.Visible = true;
				
				this._3.SetPosition(687, 181);
				this._3.SetSize(214, 56);
				this._3.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._3.Visible = true;
				
				this._4.SetPosition(473, 181);
				this._4.SetSize(214, 56);
				this._4.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._4.Visible = true;
				
				this._5.SetPosition(473, 181);
				this._5.SetSize(214, 56);
				this._5.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._5.Visible = true;
				
				this._6.SetPosition(473, 181);
				this._6.SetSize(214, 56);
				this._6.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._6.Visible = true;
				
				this._7.SetPosition(473, 181);
				this._7.SetSize(214, 56);
				this._7.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._7.Visible = true;
				
				this._8.SetPosition(473, 181);
				this._8.SetSize(214, 56);
				this._8.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._8.Visible = true;
				
				this._9.SetPosition(473, 181);
				this._9.SetSize(214, 56);
				this._9.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._9.Visible = true;
				
				this.AC.SetPosition(127, 45);
				this.AC.SetSize(214, 56);
				this.AC.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.AC.Visible = true;
				
				this._0.SetPosition(746, 488);
				this._0.SetSize(214, 56);
				this._0.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._0.Visible = true;
				
				this._00.SetPosition(705, 226);
				this._00.SetSize(214, 56);
				this._00.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._00.Visible = true;
				
				this._Point.SetPosition(705, 226);
				this._Point.SetSize(214, 56);
				this._Point.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._Point.Visible = true;
				
				this.Plus_Minus.SetPosition(127, 45);
				this.Plus_Minus.SetSize(214, 56);
				this.Plus_Minus.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Plus_Minus.Visible = true;
				
				this.M_Minus.SetPosition(127, 45);
				this.M_Minus.SetSize(214, 56);
				this.M_Minus.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.M_Minus.Visible = true;
				
				this.M_Plus.SetPosition(127, 45);
				this.M_Plus.SetSize(214, 56);
				this.M_Plus.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.M_Plus.Visible = true;
				
				this.addition.SetPosition(689, 466);
				this.addition.SetSize(214, 56);
				this.addition.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.addition.Visible = true;
				
				this.subtraction.SetPosition(689, 466);
				this.subtraction.SetSize(214, 56);
				this.subtraction.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.subtraction.Visible = true;
				
				this.Minus_TAX.SetPosition(734, 143);
				this.Minus_TAX.SetSize(214, 56);
				this.Minus_TAX.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Minus_TAX.Visible = true;
				
				this.Plus_TAX.SetPosition(734, 143);
				this.Plus_TAX.SetSize(214, 56);
				this.Plus_TAX.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Plus_TAX.Visible = true;
				
				this.multiplication.SetPosition(734, 143);
				this.multiplication.SetSize(214, 56);
				this.multiplication.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.multiplication.Visible = true;
				
				this.division.SetPosition(734, 143);
				this.division.SetSize(214, 56);
				this.division.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.division.Visible = true;
				
				this.Percent.SetPosition(734, 143);
				this.Percent.SetSize(214, 56);
				this.Percent.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Percent.Visible = true;
				
				this.Root.SetPosition(734, 143);
				this.Root.SetSize(214, 56);
				this.Root.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Root.Visible = true;
				
				this._000.SetPosition(705, 226);
				this._000.SetSize(214, 56);
				this._000.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._000.Visible = true;
				
				this.Delete.SetPosition(734, 143);
				this.Delete.SetSize(214, 56);
				this.Delete.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Delete.Visible = true;
				
				this.Text.SetPosition(-55, 0);
				this.Text.SetSize(360, 56);
				this.Text.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Text.Visible = true;
				
				this.result.SetPosition(544, 80);
				this.result.SetSize(214, 36);
				this.result.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.result.Visible = true;
				
				this.RM.SetPosition(127, 45);
				this.RM.SetSize(214, 56);
				this.RM.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.RM.Visible = true;
				
				this.CM.SetPosition(127, 45);
				this.CM.SetSize(214, 56);
				this.CM.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.CM.Visible = true;
				
				this.IC.SetPosition(734, 143);
				this.IC.SetSize(214, 56);
				this.IC.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.IC.Visible = true;
				
				this.Choise.SetPosition(0, 43);
				this.Choise.SetSize(360, 56);
				this.Choise.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Height;
				this.Choise.Visible = true;
				
				this.C.SetPosition(127, 45);
				this.C.SetSize(214, 56);
				this.C.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.C.Visible = true;
				
				break;
			default: // horizontal layout
				// Landscape design area, 960 wide and 544 high; the constructor uses this layout.
				this.DesignWidth = 960.000000f;
				this.DesignHeight = 544.000000f;
				this.ImageBox_8.SetPosition(0, 279);
				this.ImageBox_8.SetSize(109, 90);
				this.ImageBox_8.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_8.Visible = true;
				
				this.ImageBox_6.SetPosition(0, 101);
				this.ImageBox_6.SetSize(109, 178);
				this.ImageBox_6.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_6.Visible = true;
				
				this.ImageBox_10.SetPosition(615, 437);
				this.ImageBox_10.SetSize(127, 107);
				this.ImageBox_10.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_10.Visible = true;
				
				this.ImageBox_7.SetPosition(851, 186);
				this.ImageBox_7.SetSize(108, 357);
				this.ImageBox_7.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_7.Visible = true;
				
				this.ImageBox_3.SetPosition(615, 101);
				this.ImageBox_3.SetSize(122, 336);
				this.ImageBox_3.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_3.Visible = true;
				
				this.ImageBox_5.SetPosition(737, 188);
				this.ImageBox_5.SetSize(114, 356);
				this.ImageBox_5.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_5.Visible = true;
				
				this.ImageBox_4.SetPosition(737, 101);
				this.ImageBox_4.SetSize(223, 87);
				this.ImageBox_4.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_4.Visible = true;
				
				this.ImageBox_1.SetPosition(0, 369);
				this.ImageBox_1.SetSize(109, 175);
				this.ImageBox_1.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_1.Visible = true;
				
				this.ImageBox_2.SetPosition(105, 101);
				this.ImageBox_2.SetSize(510, 443);
				this.ImageBox_2.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.ImageBox_2.Visible = true;
				
				// Digit keys form a grid of 160 by 100 keys in columns at x 109, 279 and 449. Keys
				// 7–9 sit at y 102, 4–6 at 217 and 1–3 at 332. The bottom row at y 444 holds 0,
				// the 145-wide 00 and 000 keys, and the point at x 599.
				this._1.SetPosition(109, 332);
				this._1.SetSize(160, 100);
				this._1.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._1.Visible = true;
				
				this._2.SetPosition(279, 332);
				this._2.SetSize(160, 100);
				this._2.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._2.Visible = true;
				
				this._3.SetPosition(449, 332);
				this._3.SetSize(160, 100);
				this._3.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._3.Visible = true;
				
				this._4.SetPosition(109, 217);
				this._4.SetSize(160, 100);
				this._4.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._4.Visible = true;
				
				this._5.SetPosition(279, 217);
				this._5.SetSize(160, 100);
				this._5.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._5.Visible = true;
				
				this._6.SetPosition(449, 217);
				this._6.SetSize(160, 100);
				this._6.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._6.Visible = true;
				
				this._7.SetPosition(109, 102);
				this._7.SetSize(160, 100);
				this._7.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._7.Visible = true;
				
				this._8.SetPosition(279, 102);
				this._8.SetSize(160, 100);
				this._8.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._8.Visible = true;
				
				this._9.SetPosition(449, 102);
				this._9.SetSize(160, 100);
				this._9.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._9.Visible = true;
				
				this.AC.SetPosition(0, 464);
				this.AC.SetSize(100, 80);
				this.AC.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.AC.Visible = true;
				
				this._0.SetPosition(109, 444);
				this._0.SetSize(160, 100);
				this._0.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._0.Visible = true;
				
				this._00.SetPosition(279, 444);
				this._00.SetSize(145, 100);
				this._00.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._00.Visible = true;
				
				this._Point.SetPosition(599, 444);
				this._Point.SetSize(130, 100);
				this._Point.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._Point.Visible = true;
				
				this.Plus_Minus.SetPosition(0, 284);
				this.Plus_Minus.SetSize(100, 80);
				this.Plus_Minus.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Plus_Minus.Visible = true;
				
				this.M_Minus.SetPosition(854, 374);
				this.M_Minus.SetSize(105, 80);
				this.M_Minus.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.M_Minus.Visible = true;
				
				this.M_Plus.SetPosition(854, 463);
				this.M_Plus.SetSize(105, 80);
				this.M_Plus.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.M_Plus.Visible = true;
				
				// The + key is 215 high and spans the rows of 4–6 and 1–3, with − above it in the
				// 7–9 row.
				this.addition.SetPosition(620, 217);
				this.addition.SetSize(110, 215);
				this.addition.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.addition.Visible = true;
				
				this.subtraction.SetPosition(620, 102);
				this.subtraction.SetSize(110, 100);
				this.subtraction.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.subtraction.Visible = true;
				
				this.Minus_TAX.SetPosition(854, 102);
				this.Minus_TAX.SetSize(105, 80);
				this.Minus_TAX.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Minus_TAX.Visible = true;
				
				this.Plus_TAX.SetPosition(742, 102);
				this.Plus_TAX.SetSize(105, 80);
				this.Plus_TAX.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Plus_TAX.Visible = true;
				
				this.multiplication.SetPosition(742, 464);
				this.multiplication.SetSize(105, 80);
				this.multiplication.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.multiplication.Visible = true;
				
				this.division.SetPosition(742, 374);
				this.division.SetSize(105, 80);
				this.division.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.division.Visible = true;
				
				this.Percent.SetPosition(742, 284);
				this.Percent.SetSize(105, 80);
				this.Percent.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Percent.Visible = true;
				
				this.Root.SetPosition(742, 195);
				this.Root.SetSize(105, 80);
				this.Root.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Root.Visible = true;
				
				this._000.SetPosition(434, 444);
				this._000.SetSize(145, 100);
				this._000.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this._000.Visible = true;
				
				this.Delete.SetPosition(-1, 195);
				this.Delete.SetSize(102, 80);
				this.Delete.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Delete.Visible = true;
				
				this.Text.SetPosition(84, 2);
				this.Text.SetSize(145, 97);
				this.Text.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.Text.Visible = true;
				
				// The display fills the top band right of the title box, 731 wide from x 229.
				this.result.SetPosition(229, 0);
				this.result.SetSize(731, 99);
				this.result.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.result.Visible = true;
				
				this.RM.SetPosition(854, 284);
				this.RM.SetSize(105, 80);
				this.RM.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.RM.Visible = true;
				
				this.CM.SetPosition(854, 195);
				this.CM.SetSize(105, 80);
				this.CM.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.CM.Visible = true;
				
				this.IC.SetPosition(0, 106);
				this.IC.SetSize(102, 80);
				this.IC.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.IC.Visible = true;
				
				this.Choise.SetPosition(0, 2);
				this.Choise.SetSize(84, 56);
				this.Choise.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.Height;
				this.Choise.Visible = true;
				
				this.C.SetPosition(0, 374);
				this.C.SetSize(100, 80);
				this.C.Anchors = Sce.PlayStation.HighLevel.UI.Anchors.None;
				this.C.Visible = true;
				
				break;
			}
			// Stored for the onShowing and onShown handlers.
			this._currentLayoutOrientation = orientation;
		}
		
		/// <summary>
		/// Updates the texts and localized resources for localizable widgets.
		/// Call this function inside the scene constructor AFTER calling InitializeWidget().
		/// Alternatively, you may call this function every time language setting is changed in your application.
		/// </summary>
		public void UpdateLanguage()
		{
			// Key captions use full-width digits. They are display text only, since each handler
			// passes its own number to Input.
			this._1.Text = "１";
			this._2.Text = "２";
			this._3.Text = "３";
			this._4.Text = "４";
			this._5.Text = "５";
			this._6.Text = "６";
			this._7.Text = "７";
			this._8.Text = "８";
			this._9.Text = "９";
			this.AC.Text = "AC";
			this._0.Text = "０";
			this._00.Text = "００";
			this._Point.Text = ".";
			this.Plus_Minus.Text = "+/-";
			this.M_Minus.Text = "M-";
			this.M_Plus.Text = "M＋";
			// The newline stacks the operator over "=", matching addition_Click, which also
			// finishes pending × and ÷.
			this.addition.Text = "+\n=";
			this.subtraction.Text = "－\n=";
			this.Minus_TAX.Text = "TAX－";
			this.Plus_TAX.Text = "TAX＋";
			this.multiplication.Text = "×";
			this.division.Text = "÷";
			this.Percent.Text = "%";
			this.Root.Text = "√";
			this._000.Text = "０００";
			this.Delete.Text = "→";
			this.result.Text = "0";
			this.RM.Text = "RM";
			this.CM.Text = "CM";
			// Leaves one empty placeholder item selected; the constructor's ListMake replaces the
			// items with the seven slots.
			this.Choise.ListItems.Clear();
			this.Choise.ListItems.AddRange(new string[] {
			""});
			this.Choise.SelectedIndex = 0;
			this.C.Text = "C";
		}
		
		private void onShowing(object sender, EventArgs e)
		{
			switch (this._currentLayoutOrientation)
			{
			case Sce.PlayStation.HighLevel.UI.LayoutOrientation.Vertical: // vertical layout
				break;
			default: // horizontal layout
				break;
			}
		}
		private void onShown(object sender, EventArgs e)
		{
			switch (this._currentLayoutOrientation)
			{
			case Sce.PlayStation.HighLevel.UI.LayoutOrientation.Vertical: // vertical layout
				break;
			default: // horizontal layout
				break;
			}
		}
			
	} // Scene
} // Application

/*
 * Checks the calculator's keys by typing touch lines into a freshly started App and reading what
 * the display printed for Calculator.result. The display prints a widget only when its text
 * changes, so the output is a history of values. Assert.Contains with a trailing newline checks
 * one exact value along the way, and App.Shown reads the final one.
 */
using Xunit;

namespace Sample01.Tests
{
	/// <summary>The calculator's keys, each group typed on a fresh start.</summary>
	public class KeypadTests
	{
		/// <summary>
		/// A new App gets its own temporary folder, so every call starts without a save file; each
		/// touch is one frame.
		/// </summary>
		static string Type(params string[] touches)
		{
			App app = new App();
			app.Start();
			return app.Touch(touches);
		}

		static string Result(params string[] touches)
		{
			return App.Shown(Type(touches), "Calculator.result");
		}

		[Fact]
		public void NumberEntryMovesTheCommasAndIgnoresDoubleZeroOnZero()
		{
			// Trace: "_00" on 0 leaves 0, so "00" is never printed; digits 1 to 5 reach 12,345,
			// "_00" makes 1,234,500, and Point, "_000" and "_9" add .0009.
			string shown = Type("_00", "_1", "_2", "_3", "_4", "_5", "_00", "_Point", "_000", "_9");

			Assert.DoesNotContain("Calculator.result: 00", shown);
			Assert.Contains("Calculator.result: 1,234\n", shown);
			Assert.Contains("Calculator.result: 12,345\n", shown);
			Assert.Contains("Calculator.result: 1,234,500\n", shown);
			Assert.Equal("1,234,500.0009", App.Shown(shown, "Calculator.result"));
		}

		[Fact]
		public void EditingKeys()
		{
			Assert.Equal("123", Result("_1", "_2", "_3", "_4", "Delete"));
			// Deleting the only digit, even after a sign change, leaves 0 rather than an empty
			// screen.
			Assert.Equal("0", Result("_7", "Delete"));
			Assert.Equal("0", Result("_5", "Plus_Minus", "Delete"));
			Assert.Equal("-12", Result("_1", "_2", "Plus_Minus"));
			// C clears the screen but keeps the total; AC clears the total too.
			Assert.Equal("5", Result("_5", "addition", "_3", "C", "addition"));
			Assert.Equal("2", Result("_5", "addition", "AC", "_2", "addition"));
		}

		[Fact]
		public void AdditionAndSubtractionRepeatTheLastNumber()
		{
			// The second addition finishes 5 + 3 = 8, and the third adds the last number again:
			// 11.
			string added = Type("_5", "addition", "_3", "addition", "addition");
			Assert.Contains("Calculator.result: 8\n", added);
			Assert.Equal("11", App.Shown(added, "Calculator.result"));

			// Subtraction after 10 + 3 gives 7, and repeating it takes 3 off again: 4.
			string subtracted = Type("_1", "_0", "addition", "_3", "subtraction", "subtraction");
			Assert.Contains("Calculator.result: 7\n", subtracted);
			Assert.Equal("4", App.Shown(subtracted, "Calculator.result"));
		}

		[Fact]
		public void MultiplicationAndDivisionFinishedByAddition()
		{
			Assert.Equal("24", Result("_6", "multiplication", "_4", "addition"));
			Assert.Equal("2.5", Result("_1", "_0", "division", "_4", "addition"));
			// Continuous calculation is on at first: += goes on multiplying by the same number.
			string chained = Type("_2", "multiplication", "addition", "addition");
			// 2 × followed by addition squares to 4, and the next addition multiplies by 2 again:
			// 8.
			Assert.Contains("Calculator.result: 4\n", chained);
			Assert.Equal("8", App.Shown(chained, "Calculator.result"));
		}

		[Fact]
		public void WithContinuousCalculationOffTheChainEnds()
		{
			// IC opens the settings, CheckBox_1 turns continuous calculation off and Close
			// returns; 3 × then addition gives 9, and the next addition adds 9 instead of
			// multiplying: 18.
			string shown = Type("IC", "CheckBox_1", "Close", "_3", "multiplication", "addition", "addition");

			Assert.Contains("Calculator.result: 9\n", shown);
			Assert.Equal("18", App.Shown(shown, "Calculator.result"));
		}

		[Fact]
		public void Percent()
		{
			// 10 percent of 200 is 20; addition or subtraction then applies it to 200 (220, 180),
			// and 50 ÷ 200 percent is 25.
			Assert.Equal("20", Result("_2", "_0", "_0", "multiplication", "_1", "_0", "Percent"));
			Assert.Equal("220", Result("_2", "_0", "_0", "multiplication", "_1", "_0", "Percent", "addition"));
			Assert.Equal("180", Result("_2", "_0", "_0", "multiplication", "_1", "_0", "Percent", "subtraction"));
			Assert.Equal("25", Result("_5", "_0", "division", "_2", "_0", "_0", "Percent"));
		}

		[Fact]
		public void SquareRootOfANegativeNumberLeavesTheScreen()
		{
			// The root of 9 is 3; the root of -9 leaves -9 on screen with no error dialog.
			Assert.Equal("3", Result("_9", "Root"));
			string shown = Type("_9", "Plus_Minus", "Root");
			Assert.Equal("-9", App.Shown(shown, "Calculator.result"));
			Assert.DoesNotContain("エラー", shown);
		}

		[Fact]
		public void Memory()
		{
			// Memory sums 5 + 3 − 2 = 6 for RM to recall; CM empties it, so RM gives 0.
			Assert.Equal("6", Result("_5", "M_Plus", "C", "_3", "M_Plus", "C", "_2", "M_Minus", "C", "RM"));
			Assert.Equal("0", Result("_5", "M_Plus", "CM", "C", "RM"));
		}

		[Fact]
		public void TaxAtTheStoredRateAndAtATypedRate()
		{
			// At the stored rate of 8, 1,000 becomes 1,080 and Minus_TAX takes it back to 1,000; a
			// rate of 10 typed in the settings gives 1,100.
			string shown = Type("_1", "_000", "Plus_TAX", "Minus_TAX");
			Assert.Contains("Calculator.result: 1,080\n", shown);
			Assert.Equal("1,000", App.Shown(shown, "Calculator.result"));

			Assert.Equal("1,100", Result("IC", "EditableText_1=10", "Close", "_1", "_000", "Plus_TAX"));
		}

		[Fact]
		public void TheSixteenthCharacterResetsWithTheMessage()
		{
			// One App is kept across Touch calls, so the sixteenth digit lands on the fifteen
			// already typed.
			string[] fifteen = { "_1", "_1", "_1", "_1", "_1", "_1", "_1", "_1", "_1", "_1", "_1", "_1", "_1", "_1", "_1" };
			App app = new App();
			app.Start();
			string shown = app.Touch(fifteen);
			Assert.Equal("111,111,111,111,111", App.Shown(shown, "Calculator.result"));

			shown = app.Touch("_1");
			Assert.Contains("MessageDialog: エラー 値が異常です。", shown);
			Assert.Equal("0", App.Shown(shown, "Calculator.result"));

			// A minus sign gets one character more.
			shown = app.Touch(fifteen) + app.Touch("Plus_Minus");
			Assert.Equal("-111,111,111,111,111", App.Shown(shown, "Calculator.result"));
			Assert.DoesNotContain("値が異常です。", shown);
		}

		[Fact]
		public void DividingByZeroResetsWithTheMessageAndTheNextStartWorks()
		{
			App app = new App();
			app.Start();
			// Dividing 5 by 0 shows the error dialog and resets the screen to 0.
			string shown = app.Touch("_5", "division", "_0", "addition");

			Assert.Contains("MessageDialog: エラー 値が異常です。", shown);
			Assert.Equal("0", App.Shown(shown, "Calculator.result"));
			// A restart on the same folder must still load and show 0 after that reset.
			app.Start();
			Assert.Equal("0", App.Shown(app.Touch(""), "Calculator.result"));
		}
	}
}

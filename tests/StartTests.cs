/*
 * Checks that a first start writes the default save file and a second start on the same folder
 * restores the slot, its title and the rate.
 */
using Xunit;

namespace Sample01.Tests
{
	public class StartTests
	{
		[Fact]
		public void FirstStartCreatesTheSaveFileAndShowsZero()
		{
			App app = new App();
			app.Start();
			string shown = app.Touch("");

			// The eighth and last slot.
			Assert.Equal("0", app.Saved("/root/Choice/Dil7/Result"));
			Assert.Equal("8", app.Saved("//TAX"));
			Assert.Equal("true", app.Saved("//Continuity"));
			Assert.Equal("0", app.Saved("//NowDil"));
			// The purchase flag is stored encrypted and decrypts to lowercase "false".
			Assert.Equal("false", Cipher.DecryptString(app.Saved("//additional")));
			Assert.Equal("0", App.Shown(shown, "Calculator.result"));
		}

		[Fact]
		public void SecondStartShowsTheSlotAndTheStoredRateAgain()
		{
			App app = new App();
			app.Start();
			app.Touch("_4", "_2", "addition", "Text=memo", "IC", "EditableText_1=5", "Close");

			// The empty frame makes the restarted app print its widgets, since the display prints
			// only during rendering.
			string shown = app.Start() + app.Touch("", "IC");

			Assert.Equal("42", App.Shown(shown, "Calculator.result"));
			Assert.Equal("memo", App.Shown(shown, "Calculator.Text"));
			Assert.Equal("5", App.Shown(shown, "Settings.EditableText_1"));
		}
	}
}

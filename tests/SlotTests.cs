/*
 * Checks the slot list Choise: picking item N, counted from 0, keeps the current result in the
 * slot being left and shows the picked slot. Each item reads as its number from 1, its result and
 * its quoted title, and the selection and titles are kept in the save file.
 */
using System.Linq;
using Xunit;

namespace Sample01.Tests
{
	public class SlotTests
	{
		[Fact]
		public void PickingASlotShowsItsResultAndIsKeptForTheNextStart()
		{
			App app = new App();
			app.Start();
			// After 7 +, picking item 1 shows that empty slot as 0.
			string shown = app.Touch("_7", "addition", "Choise=1");
			Assert.Equal("0", App.Shown(shown, "Calculator.result"));
			Assert.Equal("2、0     \"\"", App.Shown(shown, "Calculator.Choise"));

			shown = app.Touch("Choise=0");
			// Returning to item 0 brings back the 7 kept there.
			Assert.Equal("7", App.Shown(shown, "Calculator.result"));
			Assert.Equal("1、7     \"\"", App.Shown(shown, "Calculator.Choise"));

			app.Touch("Choise=1");
			// After a restart the list still shows item 1 selected.
			shown = app.Start() + app.Touch("");
			Assert.Equal("2、0     \"\"", App.Shown(shown, "Calculator.Choise"));
		}

		[Fact]
		public void ATypedTitleIsStoredForTheSlotAndShownInTheList()
		{
			App app = new App();
			app.Start();
			string shown = app.Touch("Choise=3", "Text=rent");

			Assert.Equal("4、0     \"rent\"", App.Shown(shown, "Calculator.Choise"));
			Assert.Equal("rent", app.Saved("//Dil3/Title"));
			Assert.Equal("", app.Saved("//Dil0/Title").Trim());
		}

		[Fact]
		public void TheTrialReminderComesOnThe21stSaveUnlessBought()
		{
			// The start saves four times and each C once.
			App app = new App();
			app.Start();
			// 4 + 16 = 20 saves pass without the reminder; the seventeenth C is the twenty-first
			// save.
			Assert.DoesNotContain("体験版です。", app.Touch(Enumerable.Repeat("C", 16).ToArray()));
			Assert.Contains("MessageDialog: 体験版です。", app.Touch("C"));

			// A stored flag that decrypts to True stops the reminder even after 50 more saves.
			XMLprocess.additionalChange(Cipher.EncryptString(true.ToString()));
			string shown = app.Start() + app.Touch(Enumerable.Repeat("C", 50).ToArray());
			Assert.DoesNotContain("体験版です。", shown);
		}
	}
}

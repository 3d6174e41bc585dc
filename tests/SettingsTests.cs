/*
 * Checks the settings scene opened by IC: it shows the stored rate and continuous-calculation
 * flag, rejects a rate that is not a number, writes both values on Close, and has a purchase
 * screen whose store answers one frame at a time.
 */
using Sce.PlayStation.Core.Services;
using Xunit;

namespace Sample01.Tests
{
	public class SettingsTests
	{
		/// <summary>
		/// The dialog line printed when the rate field does not hold a number.
		/// </summary>
		const string NotANumber = "MessageDialog: エラー。 数値を入力してください";

		[Fact]
		public void SettingsShowTheStoredValuesAndCloseSavesThem()
		{
			App app = new App();
			app.Start();
			string shown = app.Touch("IC");
			Assert.Equal("8", App.Shown(shown, "Settings.EditableText_1"));
			Assert.Equal("True", App.Shown(shown, "Settings.CheckBox_1"));

			app.Touch("EditableText_1=10", "CheckBox_1");
			// Edits stay off the save file until Close.
			Assert.Equal("8", app.Saved("//TAX"));
			app.Touch("Close");
			Assert.Equal("10", app.Saved("//TAX"));
			Assert.Equal("False", app.Saved("//Continuity"));
		}

		[Fact]
		public void ARateThatIsNotANumberShowsTheErrorAndPutsTheLastRateBack()
		{
			App app = new App();
			app.Start();
			string shown = app.Touch("IC", "EditableText_1=10", "EditableText_1=abc");
			Assert.Contains(NotANumber, shown);
			// After "abc" the field goes back to the last good rate, 10.
			Assert.Equal("10", App.Shown(shown, "Settings.EditableText_1"));

			// An empty rate is rejected too, so Close saves 10.
			shown = app.Touch("EditableText_1=", "Close");
			Assert.Contains(NotANumber, shown);
			Assert.Equal("10", app.Saved("//TAX"));
		}

		[Fact]
		public void TheTrialStoreShowsThePriceAndDeclinesBuy()
		{
			App app = new App();
			app.Start();
			app.Touch("IC", "Open");
			// The store has answered for the product, not yet for the ticket.
			string shown = app.Touch("Buy");
			Assert.Contains("エラーコード:K02", shown);
			Assert.Equal("¥100", App.Shown(shown, "additional.Price"));

			// An empty frame lets the ticket answer arrive; Buy then asks the store, which
			// declines, and the flag stays False when decrypted.
			shown = app.Touch("", "Buy");
			Assert.Contains("InAppPurchaseDialog: purchase of FULL01 declined", shown);
			Assert.Equal("False", Cipher.DecryptString(app.Saved("//additional")));

			Assert.Contains("Settings.Open: 開く", app.Touch("Close"));
		}

		[Fact]
		public void AValidTicketIsShownAndStoredAndAFlagThatDoesNotDecryptReadsAsFalse()
		{
			App app = new App();
			app.Start();
			// Start clears additional.dialog, so setting it afterwards makes the frames use this
			// dialog, with the ticket for FULL01 valid.
			additional.dialog = new InAppPurchaseDialog();
			additional.dialog.MakeTicketValidForTest("FULL01");
			string shown = app.Touch("IC", "Open", "", "", "Buy");
			Assert.Equal("購入済み (disabled)", App.Shown(shown, "additional.Buy"));
			Assert.DoesNotContain("declined", shown);

			Assert.Contains("Data.additional = True", app.Start());

			// A stored flag that does not decrypt reads as False on the next start.
			XMLprocess.additionalChange("not a flag");
			Assert.Contains("Data.additional = False", app.Start());
		}
	}
}

using Xunit;

namespace Sample01.Tests
{
	/// <summary>The calculator's keys, each group typed on a fresh start.</summary>
	public class KeypadTests
	{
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
		public void DividingByZeroResetsWithTheMessageAndTheNextStartWorks()
		{
			App app = new App();
			app.Start();
			string shown = app.Touch("_5", "division", "_0", "addition");

			Assert.Contains("MessageDialog: エラー 値が異常です。", shown);
			Assert.Equal("0", App.Shown(shown, "Calculator.result"));
			app.Start();
			Assert.Equal("0", App.Shown(app.Touch(""), "Calculator.result"));
		}
	}
}

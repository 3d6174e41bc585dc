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

			Assert.Contains("<TAX>8</TAX>", app.SaveFile);
			Assert.Equal("0", App.Shown(shown, "Calculator.result"));
		}
	}
}

using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Sample01.Tests
{
	/// <summary>
	/// The program as AppMain starts it, in a working folder of its own, worked by touch lines on standard
	/// input, one frame each, as a user would type them.
	/// </summary>
	public class App
	{
		public readonly string Folder = Directory.CreateTempSubdirectory("calculator").FullName;

		/// <summary>Puts back what a new process has, then starts the program; returns what it printed.</summary>
		public string Start()
		{
			foreach (PropertyInfo property in typeof(Data).GetProperties())
			{
				property.SetValue(null, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
			}
			additional.dialog = null;
			Directory.SetCurrentDirectory(Folder);
			return Capture(AppMain.Initialize);
		}

		/// <summary>Runs one frame for each touch line; returns what the program printed.</summary>
		public string Touch(params string[] lines)
		{
			Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
			return Capture(() =>
			{
				foreach (string line in lines)
				{
					AppMain.Update();
					AppMain.Render();
				}
			});
		}

		/// <summary>The text of the save file's first node at the path, e.g. "//TAX".</summary>
		public string Saved(string xpath)
		{
			XmlDocument save = new XmlDocument();
			save.Load(Path.Combine(Folder, "Documents\\SaveData.xml"));
			return save.SelectSingleNode(xpath).InnerText;
		}

		/// <summary>The last text the display printed for the widget, e.g. "Calculator.result".</summary>
		public static string Shown(string output, string widget)
		{
			return output.Split('\n').Last(line => line.StartsWith(widget + ": ")).Substring(widget.Length + 2);
		}

		static string Capture(Action action)
		{
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(console);
			}
			return output.ToString().Replace("\r", "");
		}
	}
}

// Stand-in for the console SDK's core (Sce.PlayStation.Core.*), which can't be had here: only what the
// app calls. There is no display to draw on, touches come from standard input, and the account and store
// services are local stand-ins.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace Sce.PlayStation.Core.Graphics
{
	/// <summary>Stand-in display: nothing is drawn; UISystem.Render prints the widgets instead.</summary>
	public class GraphicsContext
	{
		public void Clear() { }
		public void SwapBuffers() { }
	}
}

namespace Sce.PlayStation.Core.Imaging
{
	public enum FontAlias { System }
	public enum FontStyle { Regular }
}

namespace Sce.PlayStation.Core.Input
{
	/// <summary>A touch on the widget named Target; Text is what was typed or picked there, or null.</summary>
	public class TouchData
	{
		internal string Target;
		internal string Text;
	}

	/// <summary>
	/// Stand-in touch screen: one line of standard input per frame. "NAME" touches the widget NAME,
	/// "NAME=TEXT" types TEXT into it or picks item TEXT of it, an empty line is a frame with no touch.
	/// At the end of input the program ends.
	/// </summary>
	public static class Touch
	{
		public static List<TouchData> GetData(int deviceIndex)
		{
			string line = Console.In.ReadLine();
			if (line == null) System.Environment.Exit(0);
			List<TouchData> touches = new List<TouchData>();
			if (line.Length > 0)
			{
				int equals = line.IndexOf('=');
				touches.Add(equals < 0 ? new TouchData { Target = line }
					: new TouchData { Target = line.Substring(0, equals), Text = line.Substring(equals + 1) });
			}
			return touches;
		}
	}
}

namespace Sce.PlayStation.Core.Environment
{
	/// <summary>Stand-in for the console's system events: there are none here.</summary>
	public static class SystemEvents
	{
		public static void CheckEvents() { }
	}

	/// <summary>Stand-in for the console's persistent memory: a buffer that lives as long as the program.</summary>
	public static class PersistentMemory
	{
		static readonly byte[] memory = new byte[65536];

		public static byte[] Read()
		{
			return memory;
		}
	}
}

namespace Sce.PlayStation.Core.Services
{
	/// <summary>Stand-in for the signed-in account: one fixed account.</summary>
	public static class AccountInformation
	{
		public static ulong UniqueID
		{
			get { return 0x0123456789ABCDEF; }
		}
	}

	public class InAppPurchaseProduct
	{
		public string Price { get; internal set; }
		public bool IsTicketValid { get; internal set; }
	}

	/// <summary>
	/// Stand-in for the store. Product information and tickets arrive at once; every product has the same
	/// stand-in price, no ticket is valid and every purchase is declined, so the app stays a trial.
	/// </summary>
	public class InAppPurchaseDialog
	{
		readonly List<string> validTickets = new List<string>();

		public InAppPurchaseDialog()
		{
			ProductList = new Dictionary<string, InAppPurchaseProduct>();
		}

		public Dictionary<string, InAppPurchaseProduct> ProductList { get; private set; }
		public bool IsProductInfoComplete { get; private set; }
		public bool IsTicketInfoComplete { get; private set; }

		/// <summary>Asks for the products labelled; null asks for all that the application's app.xml lists.</summary>
		public void GetProductInfo(string[] labels)
		{
			if (labels == null)
			{
				labels = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "app.xml")).Descendants("product")
					.Select(product => (string)product.Attribute("label")).ToArray();
			}
			foreach (string label in labels)
			{
				ProductList[label] = new InAppPurchaseProduct { Price = "¥100" };
			}
			IsProductInfoComplete = true;
		}

		public void GetTicketInfo()
		{
			foreach (KeyValuePair<string, InAppPurchaseProduct> product in ProductList)
			{
				product.Value.IsTicketValid = validTickets.Contains(product.Key);
			}
			IsTicketInfoComplete = true;
		}

		public void Purchase(string label)
		{
			Console.WriteLine("InAppPurchaseDialog: purchase of " + label + " declined");
		}

		/// <summary>For tests only: the ticket of this product reads as valid from the next GetTicketInfo.</summary>
		public void MakeTicketValidForTest(string label)
		{
			validTickets.Add(label);
		}
	}
}

/*
 * Keeps the calculator's persistent state in one XML file under Documents. The file has a Settings
 * block (tax, continuity flag, current slot and an encrypted purchase flag) and eight slots, Dil0
 * to Dil7, each holding result, memory, last button, last number, input flag and screen text.
 * Check creates the file when it is missing, so it has to run before the other methods, which all
 * load the file. The readers parse values into static fields of Data. The writers load the file,
 * swap in a freshly built element for each field they own, and save the whole file back.
 */
using Sce.PlayStation.HighLevel.UI;
using System;
using System.IO;
using System.Resources;
using System.Xml;

namespace Sample01
{
	public class XMLprocess
	{
		public  static void Check()
		{
            //ファイルの存在を確認
			if (File.Exists("Documents\\SaveData.xml") == false)
			{
                //ファイルの生成
				Create();
			}
		}
		/// <summary>
		/// Builds the default file and overwrites any existing one. The defaults are tax 8,
		/// continuity true, current slot 0, and the purchase flag as encrypted "false".
		/// </summary>
		public static void Create()
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("root");
			document.AppendChild(root);
			XmlElement newCreateElement2 = document.CreateElement("Settings");
			root.AppendChild(newCreateElement2);
			XmlElement tax = document.CreateElement("TAX");
			tax.InnerText = "8";
			newCreateElement2.AppendChild(tax);
			XmlElement continuity = document.CreateElement("Continuity");
            continuity.InnerText = "true";
			newCreateElement2.AppendChild(continuity);
			XmlElement nowDil = document.CreateElement("NowDil");
			nowDil.InnerText = "0";
			newCreateElement2.AppendChild(nowDil);

            //追加
            XmlElement newCreateElement19 = document.CreateElement("additional");
            // The flag is encrypted under the current account's key. A file carried to another
            // account will not decrypt to a bool, and SettingGet then reads the flag as false.
            newCreateElement19.InnerText = Cipher.EncryptString("false");
            newCreateElement2.AppendChild(newCreateElement19);

			XmlElement choice = document.CreateElement("Choice");
			root.AppendChild(choice);
			// Exactly eight slots are written, Dil0 to Dil7. Get and ResultSet with a Dil outside
			// 0 to 7 find no element, so slot is null and the next call on it throws.
			for (int i = 0; i < 8; i++)
			{
				XmlElement slot = document.CreateElement("Dil"+ i);
				choice.AppendChild(slot);
				XmlElement title = document.CreateElement("Title");
				title.InnerText = "";
				slot.AppendChild(title);
				XmlElement result = document.CreateElement("Result");
				result.InnerText = "0";
				slot.AppendChild(result);
				XmlElement beforeButton = document.CreateElement("BeforeButton");
				// The literal text "null" is stored, not an empty value, and Get hands this same
				// string back to Data.BeforeButton.
				beforeButton.InnerText = "null";
				slot.AppendChild(beforeButton);
				XmlElement memory = document.CreateElement("Memory");
				memory.InnerText = "0";
				slot.AppendChild(memory);
				XmlElement numPush = document.CreateElement("Num_Push");
				numPush.InnerText = "false";
				slot.AppendChild(numPush);
				XmlElement beforeNumeral = document.CreateElement("BeforeNumeral");
				beforeNumeral.InnerText = "0";
				slot.AppendChild(beforeNumeral);
                XmlElement screenImage = document.CreateElement("ScreenImage");
                screenImage.InnerText = "0";
                slot.AppendChild(screenImage);
			}
            //XMLの生成
			document.Save("Documents\\SaveData.xml");
		}
		/// <summary>
		/// Copies one slot into Data. Unlike SettingGet, this method has no try block, so a missing
		/// element or text that double.Parse or bool.Parse rejects throws straight to the caller.
		/// </summary>
		public static void Get(int Dil)
		{
            XmlDocument xmlDocument = new XmlDocument();
			// With no resolver, any DTD or external entity the file names is not fetched while
			// loading.
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("Documents\\SaveData.xml");
			XmlElement documentElement = xmlDocument.DocumentElement;
			// GetElementsByTagName searches all descendants, so "Dil3" finds the slot under
			// Choice; only the first match is used.
			XmlNodeList slots = documentElement.GetElementsByTagName("Dil" + Dil);
			XmlElement slot = (XmlElement)slots.Item(0);
			XmlNodeList beforeButtons = slot.GetElementsByTagName("BeforeButton");
			Data.BeforeButton = beforeButtons.Item(0).InnerText;
			XmlNodeList beforeNumerals = slot.GetElementsByTagName("BeforeNumeral");
			Data.BeforeNumeral = double.Parse(beforeNumerals.Item(0).InnerText);
			XmlNodeList results = slot.GetElementsByTagName("Result");
			Data._Calculation_result = double.Parse(results.Item(0).InnerText);
			XmlNodeList numPushes = slot.GetElementsByTagName("Num_Push");
			// bool.Parse ignores case, so it accepts both "false" from Create and "True"/"False"
			// written by ResultSet.
			Data.Num_Push = bool.Parse(numPushes.Item(0).InnerText);
			XmlNodeList memories = slot.GetElementsByTagName("Memory");
			Data.Memory = double.Parse(memories.Item(0).InnerText);
            XmlNodeList screenImages = slot.GetElementsByTagName("ScreenImage");
            Data.ScreenImage = screenImages.Item(0).InnerText;
            Console.WriteLine(results.Item(0).InnerText);
		}
		/// <summary>
		/// Writes Data's six slot fields back into slot Dil. Title is left as it is. Each field is
		/// replaced as a whole element under the same parent, so its position in the slot stays the
		/// same.
		/// </summary>
		public static void ResultSet(int Dil)
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("Documents\\SaveData.xml");
			XmlElement documentElement = xmlDocument.DocumentElement;
			XmlNodeList slots = documentElement.GetElementsByTagName("Dil" + Dil);
			XmlElement slot = (XmlElement)slots.Item(0);
			XmlNodeList results = slot.GetElementsByTagName("Result");
            XmlElement result = xmlDocument.CreateElement("Result");
			result.InnerText = Data._Calculation_result.ToString();
			results.Item(0).ParentNode.ReplaceChild(result, results.Item(0));
			XmlNodeList beforeButtons = slot.GetElementsByTagName("BeforeButton");
            XmlElement beforeButton = xmlDocument.CreateElement("BeforeButton");
			beforeButton.InnerText = Data.BeforeButton;
			beforeButtons.Item(0).ParentNode.ReplaceChild(beforeButton, beforeButtons.Item(0));
			XmlNodeList beforeNumerals = slot.GetElementsByTagName("BeforeNumeral");
            XmlElement beforeNumeral = xmlDocument.CreateElement("BeforeNumeral");
			beforeNumeral.InnerText = Data.BeforeNumeral.ToString();
			beforeNumerals.Item(0).ParentNode.ReplaceChild(beforeNumeral, beforeNumerals.Item(0));
			XmlNodeList numPushes = slot.GetElementsByTagName("Num_Push");
            XmlElement numPush = xmlDocument.CreateElement("Num_Push");
			// bool.ToString writes "True" or "False", which Get reads back through bool.Parse.
			numPush.InnerText = Data.Num_Push.ToString();
			numPushes.Item(0).ParentNode.ReplaceChild(numPush, numPushes.Item(0));
			XmlNodeList memories = slot.GetElementsByTagName("Memory");
			XmlElement memory = xmlDocument.CreateElement("Memory");
			memory.InnerText = Data.Memory.ToString();
			memories.Item(0).ParentNode.ReplaceChild(memory, memories.Item(0));
            XmlNodeList screenImages = slot.GetElementsByTagName("ScreenImage");
            XmlElement screenImage = xmlDocument.CreateElement("ScreenImage");
            screenImage.InnerText = Data.ScreenImage;
            screenImages.Item(0).ParentNode.ReplaceChild(screenImage, screenImages.Item(0));
			xmlDocument.Save("Documents\\SaveData.xml");
		}
		/// <summary>
		/// Reads the settings into Data. For the purchase flag, any failure becomes false: a
		/// missing element (Item(0) is null), bad Base64, the wrong key or decrypted text that is
		/// not a bool.
		/// </summary>
		public static void SettingGet()
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("Documents\\SaveData.xml");
			XmlElement documentElement = xmlDocument.DocumentElement;

            XmlNodeList elementsByTagName7 = documentElement.GetElementsByTagName("additional");
            try
            {
                Data.additional = bool.Parse(Cipher.DecryptString(elementsByTagName7.Item(0).InnerText));
            }
            catch (Exception)
            {
                Data.additional = false;
            }

            // These three reads sit outside the try block, so malformed tax, continuity or slot
            // text throws to the caller.
            XmlNodeList taxes = documentElement.GetElementsByTagName("TAX");
			Data.Tax = double.Parse(taxes.Item(0).InnerText);
			XmlNodeList continuities = documentElement.GetElementsByTagName("Continuity");
			Data.Continuity = bool.Parse(continuities.Item(0).InnerText);
			XmlNodeList nowDils = documentElement.GetElementsByTagName("NowDil");
			Data.NowDil = int.Parse(nowDils.Item(0).InnerText);
		}
		/// <summary>
		/// Saves only TAX and Continuity. NowDil is written by DilChange and the purchase flag by
		/// additionalChange, so each writer leaves the others' fields alone.
		/// </summary>
		public static void SettingSet()
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("Documents\\SaveData.xml");
			XmlElement documentElement = xmlDocument.DocumentElement;
			XmlNodeList taxes = documentElement.GetElementsByTagName("TAX");
            XmlElement tax = xmlDocument.CreateElement("TAX");
			tax.InnerText = Data.Tax.ToString();
			taxes.Item(0).ParentNode.ReplaceChild(tax, taxes.Item(0));
			XmlNodeList continuities = documentElement.GetElementsByTagName("Continuity");
            XmlElement continuity = xmlDocument.CreateElement("Continuity");
			continuity.InnerText = Data.Continuity.ToString();
			continuities.Item(0).ParentNode.ReplaceChild(continuity, continuities.Item(0));
			xmlDocument.Save("Documents\\SaveData.xml");
		}
		public static void DilChange()
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("Documents\\SaveData.xml");
			XmlElement documentElement = xmlDocument.DocumentElement;
			XmlNodeList nowDils = documentElement.GetElementsByTagName("NowDil");
            XmlElement nowDil = xmlDocument.CreateElement("NowDil");
			nowDil.InnerText = Data.NowDil.ToString();
			nowDils.Item(0).ParentNode.ReplaceChild(nowDil, nowDils.Item(0));
			xmlDocument.Save("Documents\\SaveData.xml");
			Console.WriteLine("現在のディレクトリ" + Data.NowDil);
		}

        /// <summary>
        /// Stores hoge exactly as given, so callers must pass text that is already encrypted; plain
        /// text would be read back as false by SettingGet. Any exception is swallowed, in which
        /// case "SAVE OK" is not printed.
        /// </summary>
        public static void additionalChange(string hoge)
        {
            try
            {
                XmlDocument xmlDocument = new XmlDocument();
                xmlDocument.XmlResolver = null;
                xmlDocument.Load("Documents\\SaveData.xml");
                XmlElement documentElement = xmlDocument.DocumentElement;
                XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("additional");
                XmlElement xmlElement = xmlDocument.CreateElement("additional");
                xmlElement.InnerText = hoge;
                elementsByTagName.Item(0).ParentNode.ReplaceChild(xmlElement, elementsByTagName.Item(0));
                xmlDocument.Save("Documents\\SaveData.xml");
                Console.WriteLine("SAVE OK");
            }
            catch (Exception)
            {
                
            }
        }
	}
}

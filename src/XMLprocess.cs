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
		public static void Create()
		{
			XmlDocument document = new XmlDocument();
			XmlElement newCreateElement = document.CreateElement("root");
			document.AppendChild(newCreateElement);
			XmlElement newCreateElement2 = document.CreateElement("Settings");
			newCreateElement.AppendChild(newCreateElement2);
			XmlElement newCreateElement3 = document.CreateElement("TAX");
			newCreateElement3.InnerText = "8";
			newCreateElement2.AppendChild(newCreateElement3);
			XmlElement newCreateElement4 = document.CreateElement("Continuity");
            newCreateElement4.InnerText = "true";
			newCreateElement2.AppendChild(newCreateElement4);
			XmlElement newCreateElement5 = document.CreateElement("NowDil");
			newCreateElement5.InnerText = "0";
			newCreateElement2.AppendChild(newCreateElement5);

            //追加
            XmlElement newCreateElement19 = document.CreateElement("additional");
            newCreateElement19.InnerText = Cipher.EncryptString("false");
            newCreateElement2.AppendChild(newCreateElement19);

			XmlElement newCreateElement6 = document.CreateElement("Choice");
			newCreateElement.AppendChild(newCreateElement6);
			for (int i = 0; i < 8; i++)
			{
				XmlElement newCreateElement7 = document.CreateElement("Dil"+ i);
				newCreateElement6.AppendChild(newCreateElement7);
				XmlElement newCreateElement8 = document.CreateElement("Title");
				newCreateElement8.InnerText = "";
				newCreateElement7.AppendChild(newCreateElement8);
				XmlElement newCreateElement9 = document.CreateElement("Result");
				newCreateElement9.InnerText = "0";
				newCreateElement7.AppendChild(newCreateElement9);
				XmlElement newCreateElement10 = document.CreateElement("BeforeButton");
				newCreateElement10.InnerText = "null";
				newCreateElement7.AppendChild(newCreateElement10);
				XmlElement newCreateElement11 = document.CreateElement("Memory");
				newCreateElement11.InnerText = "0";
				newCreateElement7.AppendChild(newCreateElement11);
				XmlElement newCreateElement12 = document.CreateElement("Num_Push");
				newCreateElement12.InnerText = "false";
				newCreateElement7.AppendChild(newCreateElement12);
				XmlElement newCreateElement13 = document.CreateElement("BeforeNumeral");
				newCreateElement13.InnerText = "0";
				newCreateElement7.AppendChild(newCreateElement13);
                XmlElement newCreateElement14 = document.CreateElement("ScreenImage");
                newCreateElement14.InnerText = "0";
                newCreateElement7.AppendChild(newCreateElement14);
			}
            //XMLの生成
			document.Save("Documents\\SaveData.xml");
		}
		public static void Get(int Dil)
		{
            XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("Documents\\SaveData.xml");
			XmlElement documentElement = xmlDocument.DocumentElement;
			XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("Dil" + Dil);
			XmlElement xmlElement = (XmlElement)elementsByTagName.Item(0);
			XmlNodeList elementsByTagName2 = xmlElement.GetElementsByTagName("BeforeButton");
			Data.BeforeButton = elementsByTagName2.Item(0).InnerText;
			XmlNodeList elementsByTagName3 = xmlElement.GetElementsByTagName("BeforeNumeral");
			Data.BeforeNumeral = double.Parse(elementsByTagName3.Item(0).InnerText);
			XmlNodeList elementsByTagName4 = xmlElement.GetElementsByTagName("Result");
			Data._Calculation_result = double.Parse(elementsByTagName4.Item(0).InnerText);
			XmlNodeList elementsByTagName5 = xmlElement.GetElementsByTagName("Num_Push");
			Data.Num_Push = bool.Parse(elementsByTagName5.Item(0).InnerText);
			XmlNodeList elementsByTagName6 = xmlElement.GetElementsByTagName("Memory");
			Data.Memory = double.Parse(elementsByTagName6.Item(0).InnerText);
            XmlNodeList elementsByTagName7 = xmlElement.GetElementsByTagName("ScreenImage");
            Data.ScreenImage = elementsByTagName7.Item(0).InnerText;
            Console.WriteLine(elementsByTagName4.Item(0).InnerText);
		}
		public static void ResultSet(int Dil)
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("Documents\\SaveData.xml");
			XmlElement documentElement = xmlDocument.DocumentElement;
			XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("Dil" + Dil);
			XmlElement xmlElement = (XmlElement)elementsByTagName.Item(0);
			XmlNodeList elementsByTagName2 = xmlElement.GetElementsByTagName("Result");
            XmlElement xmlElement2 = xmlDocument.CreateElement("Result");
			xmlElement2.InnerText = Data._Calculation_result.ToString();
			elementsByTagName2.Item(0).ParentNode.ReplaceChild(xmlElement2, elementsByTagName2.Item(0));
			XmlNodeList elementsByTagName3 = xmlElement.GetElementsByTagName("BeforeButton");
            XmlElement xmlElement3 = xmlDocument.CreateElement("BeforeButton");
			xmlElement3.InnerText = Data.BeforeButton;
			elementsByTagName3.Item(0).ParentNode.ReplaceChild(xmlElement3, elementsByTagName3.Item(0));
			XmlNodeList elementsByTagName4 = xmlElement.GetElementsByTagName("BeforeNumeral");
            XmlElement xmlElement4 = xmlDocument.CreateElement("BeforeNumeral");
			xmlElement4.InnerText = Data.BeforeNumeral.ToString();
			elementsByTagName4.Item(0).ParentNode.ReplaceChild(xmlElement4, elementsByTagName4.Item(0));
			XmlNodeList elementsByTagName5 = xmlElement.GetElementsByTagName("Num_Push");
            XmlElement xmlElement5 = xmlDocument.CreateElement("Num_Push");
			xmlElement5.InnerText = Data.Num_Push.ToString();
			elementsByTagName5.Item(0).ParentNode.ReplaceChild(xmlElement5, elementsByTagName5.Item(0));
			XmlNodeList elementsByTagName6 = xmlElement.GetElementsByTagName("Memory");
			XmlElement xmlElement6 = xmlDocument.CreateElement("Memory");
			xmlElement6.InnerText = Data.Memory.ToString();
			elementsByTagName6.Item(0).ParentNode.ReplaceChild(xmlElement6, elementsByTagName6.Item(0));
            XmlNodeList elementsByTagName7 = xmlElement.GetElementsByTagName("ScreenImage");
            XmlElement xmlElement7 = xmlDocument.CreateElement("ScreenImage");
            xmlElement7.InnerText = Data.ScreenImage;
            elementsByTagName7.Item(0).ParentNode.ReplaceChild(xmlElement7, elementsByTagName7.Item(0));
			xmlDocument.Save("Documents\\SaveData.xml");
		}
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

            XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("TAX");
			Data.Tax = double.Parse(elementsByTagName.Item(0).InnerText);
			XmlNodeList elementsByTagName6 = documentElement.GetElementsByTagName("Continuity");
			Data.Continuity = bool.Parse(elementsByTagName6.Item(0).InnerText);
			XmlNodeList elementsByTagName8 = documentElement.GetElementsByTagName("NowDil");
			Data.NowDil = int.Parse(elementsByTagName8.Item(0).InnerText);
		}
		public static void SettingSet()
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("Documents\\SaveData.xml");
			XmlElement documentElement = xmlDocument.DocumentElement;
			XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("TAX");
            XmlElement xmlElement = xmlDocument.CreateElement("TAX");
			xmlElement.InnerText = Data.Tax.ToString();
			elementsByTagName.Item(0).ParentNode.ReplaceChild(xmlElement, elementsByTagName.Item(0));
			XmlNodeList elementsByTagName6 = documentElement.GetElementsByTagName("Continuity");
            XmlElement xmlElement6 = xmlDocument.CreateElement("Continuity");
			xmlElement6.InnerText = Data.Continuity.ToString();
			elementsByTagName6.Item(0).ParentNode.ReplaceChild(xmlElement6, elementsByTagName6.Item(0));
			xmlDocument.Save("Documents\\SaveData.xml");
		}
		public static void DilChange()
		{
			XmlDocument xmlDocument = new XmlDocument();
			xmlDocument.XmlResolver = null;
			xmlDocument.Load("Documents\\SaveData.xml");
			XmlElement documentElement = xmlDocument.DocumentElement;
			XmlNodeList elementsByTagName = documentElement.GetElementsByTagName("NowDil");
            XmlElement xmlElement = xmlDocument.CreateElement("NowDil");
			xmlElement.InnerText = Data.NowDil.ToString();
			elementsByTagName.Item(0).ParentNode.ReplaceChild(xmlElement, elementsByTagName.Item(0));
			xmlDocument.Save("Documents\\SaveData.xml");
			Console.WriteLine("現在のディレクトリ" + Data.NowDil);
		}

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

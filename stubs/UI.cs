// Stand-in for the console SDK's UI toolkit (Sce.PlayStation.HighLevel.UI), which can't be had here: only
// what the app calls. Touches are handed to widgets by name, and the display is text: each widget whose
// text or state changed since the last frame is printed as "Layer.Name: text".
using System;
using System.Collections.Generic;
using System.IO;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Imaging;
using Sce.PlayStation.Core.Input;

namespace Sce.PlayStation.HighLevel.UI
{
	public enum LayoutOrientation { Horizontal, Vertical }
	[Flags] public enum Anchors { None = 0, Height = 1, Width = 2 }
	public enum LineBreak { Character, Word }
	public enum TextTrimming { Character, Word }
	public enum HorizontalAlignment { Right }
	public enum VerticalAlignment { Bottom }
	public enum ImageScaleType { AspectOutside }
	public enum MessageDialogStyle { Ok }

	public class UIColor
	{
		public UIColor(float r, float g, float b, float a) { }
	}

	public class UIFont
	{
		public UIFont(FontAlias alias, int size, FontStyle style)
		{
			Size = size;
		}

		public int Size { get; set; }
	}

	/// <summary>Art is read from the program's folder, which "/Application/" stands for; nothing draws it.</summary>
	public class ImageAsset
	{
		public ImageAsset(string path)
		{
			File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, path.Substring("/Application/".Length)));
		}
	}

	public class FocusCustomSettings
	{
		public Widget UpCandidate { get; set; }
		public Widget DownCandidate { get; set; }
	}

	public class Effect { }
	public class BunjeeJumpEffect : Effect { }
	public class TiltDropEffect : Effect { }
	public class Transition { }

	public class TouchEventArgs : EventArgs { }
	public class TextChangedEventArgs : EventArgs { }
	public class PopupSelectionChangedEventArgs : EventArgs { }

	public class Widget
	{
		readonly List<Widget> children = new List<Widget>();

		public string Name { get; set; }
		public float Width { get; set; }
		public float Height { get; set; }
		public Anchors Anchors { get; set; }
		public bool Visible { get; set; }
		public FocusCustomSettings FocusCustomSettings { get; set; }

		public void SetPosition(float x, float y) { }

		public void SetSize(float width, float height)
		{
			Width = width;
			Height = height;
		}

		public void AddChildLast(Widget child)
		{
			children.Add(child);
		}

		protected virtual void OnUpdate(float elapsedTime) { }

		/// <summary>What the display shows of this widget; null shows nothing.</summary>
		internal virtual string Shown
		{
			get { return null; }
		}

		/// <summary>A touch on this widget; text is what was typed or picked, or null for a plain touch.</summary>
		internal virtual void Touched(string text) { }

		/// <summary>This widget and all below it.</summary>
		internal IEnumerable<Widget> Tree()
		{
			yield return this;
			foreach (Widget child in children.ToArray())
			{
				foreach (Widget widget in child.Tree()) yield return widget;
			}
		}

		internal void Update(float elapsedTime)
		{
			foreach (Widget widget in Tree()) widget.OnUpdate(elapsedTime);
		}
	}

	public class Button : Widget
	{
		public Button()
		{
			Enabled = true;
		}

		public string Text { get; set; }
		public UIColor TextColor { get; set; }
		public UIFont TextFont { get; set; }
		public ImageAsset IconImage { get; set; }
		public bool Enabled { get; set; }
		public event EventHandler<TouchEventArgs> ButtonAction;

		internal override string Shown
		{
			get { return Enabled ? Text : Text + " (disabled)"; }
		}

		internal override void Touched(string text)
		{
			if (Enabled && ButtonAction != null) ButtonAction(this, new TouchEventArgs());
		}
	}

	public class Label : Widget
	{
		public string Text { get; set; }
		public UIColor TextColor { get; set; }
		public UIFont Font { get; set; }
		public LineBreak LineBreak { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public HorizontalAlignment HorizontalAlignment { get; set; }
		public VerticalAlignment VerticalAlignment { get; set; }

		internal override string Shown
		{
			get { return Text; }
		}
	}

	/// <summary>A label that takes typed text. A plain touch only opens the on-screen keyboard.</summary>
	public class EditableText : Label
	{
		public event EventHandler<TextChangedEventArgs> TextChanged;

		internal override void Touched(string text)
		{
			if (text == null) return;
			Text = text;
			if (TextChanged != null) TextChanged(this, new TextChangedEventArgs());
		}
	}

	public class CheckBox : Widget
	{
		public bool Checked { get; set; }
		public event EventHandler<TouchEventArgs> CheckedChanged;

		internal override string Shown
		{
			get { return Checked.ToString(); }
		}

		internal override void Touched(string text)
		{
			Checked = !Checked;
			if (CheckedChanged != null) CheckedChanged(this, new TouchEventArgs());
		}
	}

	public class ImageBox : Widget
	{
		public ImageAsset Image { get; set; }
		public ImageScaleType ImageScaleType { get; set; }
	}

	public class PopupListItemCollection : List<string> { }

	/// <summary>A plain touch only opens the list; picking item N (from 0) selects it.</summary>
	public class PopupList : Widget
	{
		public PopupList()
		{
			ListItems = new PopupListItemCollection();
		}

		public string ListTitle { get; set; }
		public PopupListItemCollection ListItems { get; set; }
		public int SelectedIndex { get; set; }
		public TextTrimming TextTrimming { get; set; }
		public UIColor TextColor { get; set; }
		public UIFont Font { get; set; }
		public UIColor ListItemTextColor { get; set; }
		public UIFont ListItemFont { get; set; }
		public UIColor ListTitleTextColor { get; set; }
		public UIFont ListTitleFont { get; set; }
		public event EventHandler<PopupSelectionChangedEventArgs> SelectionChanged;

		internal override string Shown
		{
			get { return SelectedIndex >= 0 && SelectedIndex < ListItems.Count ? ListItems[SelectedIndex] : ""; }
		}

		internal override void Touched(string text)
		{
			int index;
			if (!int.TryParse(text, out index) || index < 0 || index >= ListItems.Count) return;
			SelectedIndex = index;
			if (SelectionChanged != null) SelectionChanged(this, new PopupSelectionChangedEventArgs());
		}
	}

	public class Scene
	{
		public Scene()
		{
			RootWidget = new Widget();
		}

		public Widget RootWidget { get; private set; }
		public float DesignWidth { get; set; }
		public float DesignHeight { get; set; }
	}

	/// <summary>Show puts the dialog on top of the scene and of the dialogs shown before; Hide takes it off.</summary>
	public class Dialog : Widget
	{
		public Dialog(Widget contentWidget, Widget fixedWidget) { }

		public Effect ShowEffect { get; set; }
		public Effect HideEffect { get; set; }

		public virtual void Show()
		{
			UISystem.Dialogs.Remove(this);
			UISystem.Dialogs.Add(this);
		}

		public void Hide()
		{
			UISystem.Dialogs.Remove(this);
		}
	}

	/// <summary>Printed on one line when shown, and taken as answered OK at once.</summary>
	public class MessageDialog : Dialog
	{
		readonly string title;
		readonly string message;

		public MessageDialog(MessageDialogStyle style, string title, string message) : base(null, null)
		{
			this.title = title;
			this.message = message;
		}

		public override void Show()
		{
			Console.WriteLine(UISystem.OneLine("MessageDialog: " + title + " " + message));
		}
	}

	public static class UISystem
	{
		const float FrameTime = 1000f / 60f;
		internal static readonly List<Dialog> Dialogs = new List<Dialog>();
		static readonly Dictionary<Widget, string> display = new Dictionary<Widget, string>();
		static Scene scene;

		public static void Initialize(GraphicsContext graphics)
		{
			Dialogs.Clear();
			display.Clear();
			scene = null;
		}

		public static void SetScene(Scene newScene, Transition transition)
		{
			scene = newScene;
		}

		/// <summary>
		/// Hands each touch to the widget of that name on the top layer (the last dialog shown, else the
		/// scene), then updates every widget of the scene and of the dialogs shown.
		/// </summary>
		public static void Update(List<TouchData> touchDataList)
		{
			foreach (TouchData touch in touchDataList)
			{
				Widget top = Dialogs.Count > 0 ? Dialogs[Dialogs.Count - 1] : scene.RootWidget;
				foreach (Widget widget in top.Tree())
				{
					if (widget.Name != touch.Target) continue;
					widget.Touched(touch.Text);
					break;
				}
			}
			scene.RootWidget.Update(FrameTime);
			foreach (Dialog dialog in Dialogs.ToArray()) dialog.Update(FrameTime);
		}

		/// <summary>Prints each widget of the scene and of the dialogs shown whose text or state changed.</summary>
		public static void Render()
		{
			Render(scene.GetType().Name, scene.RootWidget);
			foreach (Dialog dialog in Dialogs.ToArray()) Render(dialog.GetType().Name, dialog);
		}

		static void Render(string layer, Widget root)
		{
			foreach (Widget widget in root.Tree())
			{
				string text = widget.Shown;
				string shown;
				if (text == null || (display.TryGetValue(widget, out shown) && shown == text)) continue;
				display[widget] = text;
				Console.WriteLine(OneLine(layer + "." + widget.Name + ": " + text));
			}
		}

		internal static string OneLine(string text)
		{
			return text.Replace("\r\n", " ").Replace("\n", " ");
		}
	}
}

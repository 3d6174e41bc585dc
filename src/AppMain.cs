/*
 * Runs the calculator by creating the graphics context, starting the UI system on it and setting a
 * Calculator scene, then looping forever over events, touch input and drawing; Initialize must run
 * first, since Update and Render use what it sets up.
 */
using System.Collections.Generic;
using Sce.PlayStation.Core.Environment;
using Sce.PlayStation.Core.Graphics;
using Sce.PlayStation.Core.Input;
using Sce.PlayStation.HighLevel.UI;

namespace Sample01
{
	public class AppMain
	{
		private static GraphicsContext graphics;

		public static void Main(string[] args)
		{
			Initialize();

			// Nothing here breaks the loop; with the touch input used here, Touch.GetData ends the
			// process once standard input runs out.
			while (true)
			{
				SystemEvents.CheckEvents();
				Update();
				Render();
			}
		}

		public static void Initialize()
		{
			graphics = new GraphicsContext();
			UISystem.Initialize(graphics);

			Calculator scene = new Calculator();
			UISystem.SetScene(scene, null);
		}

		public static void Update()
		{
			List<TouchData> touchDataList = Touch.GetData(0);
			UISystem.Update(touchDataList);
		}

		public static void Render()
		{
			graphics.Clear();
			UISystem.Render();
			graphics.SwapBuffers();
		}
	}
}

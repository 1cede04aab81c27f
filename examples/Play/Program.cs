using UnityEngine;

namespace Play
{
	public static class Program
	{
		public static void Main(string[] args)
		{
			Scenes.Register();
			Engine.LoadScene("Scene - Screen Calibrate");
			while (!Application.quitRequested) Engine.Frame();
		}
	}
}

using System.Linq;
using System.Text;
using UnityEngine;

// Drives the real start in memory: its typed commands, its screen print and the scene behind it.
static class Game
{
	public static void Start(int width = 1024, int height = 768)
	{
		Screen.width = width;
		Screen.height = height;
		Program.Start(null);
	}

	// The prints of the commands, one after another.
	public static string Run(params string[] commands)
	{
		StringBuilder s = new StringBuilder();
		foreach (string command in commands)
			s.Append(Program.Execute(command));
		return s.ToString();
	}

	// The last print of several.
	public static string Last(string prints) { return prints.Substring(prints.LastIndexOf("--- frame")); }

	public static GameObject Runner { get { return GameObject.Find("Runner"); } }

	public static T Find<T>() where T : Component { return Engine.FindAll<T>().First(); }

	// Play on the menu, with the pointer then put where no button is.
	public static string Play() { return Run("click 560 530", "move 500 100"); }

	// Steps frames until the runner passes x, and prints.
	public static string RunTo(float x)
	{
		for (int i = 0; i < 20000 && Runner.transform.position.x < x; i++)
			Engine.Step();
		return Run("wait 0");
	}

	// Jumps the block, flips under the thorns, slides under the bar and flips back before the spikes.
	public static void FirstStretch()
	{
		RunTo(12.9f);
		Run("press space");
		RunTo(25);
		Run("press down");
		RunTo(46);
		Run("press space");
		RunTo(62);
		Run("press down");
	}

	// The device answers paid; the menu's shop buys the coin packs clicked, and back leads to the menu.
	public static void BuyCoins(params string[] packs)
	{
		Platform.Device.AnswerPurchasesPaid();
		Run("click 450 280", "move 0 0");
		foreach (string pack in packs)
			Run(pack);
	}
}

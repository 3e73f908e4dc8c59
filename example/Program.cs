using System;

/// <summary>
/// Starts the Main scene and reads the player's commands, one a line, to the end of input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		MainScene.Start();
		Console.Write(Player.Changes());
		for (string line; (line = Console.ReadLine()) != null; )
		{
			Console.Write(Player.Run(line));
		}
	}
}

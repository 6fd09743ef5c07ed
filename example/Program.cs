// The example: does the host's part for the menu scene and reads commands from standard input, one a
// line (tap NAME, swipe X1 X2, wait SECONDS, answer yes|no, where NAME, quit).
using System;
using UnityEngine;

MenuScene.Build();
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
	if (line.Trim().Length == 0)
		continue;
	MenuScene.Run(line);
	Console.WriteLine("Money: " + GameObject.Find("Money").guiText.text + "  MenuMoney: " + GameObject.Find("MenuMoney").guiText.text);
}

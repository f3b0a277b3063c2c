// Loads Menu, then reads one command a line until quit or the end of input, and saves PlayerPrefs.
Game.Start();
string line;
while ((line = System.Console.ReadLine()) != null && line.Trim() != "quit") {
	Game.Run(line);
}
UnityEngine.PlayerPrefs.Save();

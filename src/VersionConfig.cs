/// <summary>
/// Scene names the game loads and compares against, plus a fixed background-color flag.
/// </summary>
public class VersionConfig {
	public const string SCENE_MAIN_MENU_NAME = "MainMenu";
	public const string SCENE_GAME_1010_NAME = "Game1010";
	public const string SCENE_GAME_HEX_NAME = "GameHex";
	public const bool USING_COLOR_BACKGROUND = true;
}

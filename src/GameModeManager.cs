/// <summary>
/// The current game mode, one static value shared by all code.
/// </summary>
public class GameModeManager {

	public enum GameMode { QUICK_MATCH, TRAINING, KNOCKOUT, TOURNAMENT }

	public static GameMode mode;
}

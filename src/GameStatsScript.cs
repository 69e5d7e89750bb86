/// <summary>
/// Static goal counts for both teams, kept across scene loads.
/// </summary>
public class GameStatsScript {

	public static int ownTeamGoals;
	public static int otherTeamGoals;
}

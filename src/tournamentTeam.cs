/// <summary>
/// One row of the tournament table.
/// </summary>
public class tournamentTeam {

	public string name;
	public int win;
	public int lose;
	public int draw;
	public int pointss;
	public int matchNumber;
	public bool playing;
	public bool alreadyPlayedWithHost;

	/// <summary>
	/// The parameter order differs from the field order: matchNumber and playing come right after
	/// win. Callers must pass arguments in this order, as GameConstants does when it loads.
	/// </summary>
	public tournamentTeam(string name, int win, int matchNumber, bool playing, int lose, int draw, int pointss, bool alreadyPlayedWithHost)
	{
		this.name = name;
		this.win = win;
		this.matchNumber = matchNumber;
		this.playing = playing;
		this.lose = lose;
		this.draw = draw;
		this.pointss = pointss;
		this.alreadyPlayedWithHost = alreadyPlayedWithHost;
	}
}

/// <summary>
/// The table's state as the game server sends it with the round's results.
/// </summary>
public class Table
{
    public string game_state;
    public int current_bid;
    public RoundResults round_results;
}

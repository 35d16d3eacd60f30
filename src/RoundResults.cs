/// <summary>
/// The bid, the kitty and the teams' scores of the round that just ended, as the game server
/// sends them.
/// </summary>
public class RoundResults
{
    public int bid_winner_index;
    public int trick_winner_seat_index;
    public int current_bid;
    public int total_kiddy_points;
    public int team_one_current_score;
    public int team_two_current_score;
    public int team_one_total_score;
    public int team_two_total_score;
}

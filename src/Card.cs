/// <summary>
/// A card as the game server sends and receives it in JSON.
/// </summary>
public class Card
{
    public string card_name;
    public string card_suite;
    public int card_value;
    public int card_index;
}

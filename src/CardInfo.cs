using UnityEngine;

/// <summary>
/// The card that a card object on the table shows.
/// </summary>
public class CardInfo : MonoBehaviour
{
    public string card_name;
    public string card_suite;
    public int card_value;
    public int card_index;
}

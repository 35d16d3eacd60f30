using UnityEngine;

/// <summary>
/// The more-options button; triggered is true while its panel is slid out.
/// </summary>
public class btnMoreOptions : MonoBehaviour
{
    public bool triggered;
}

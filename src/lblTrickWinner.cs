using UnityEngine;

public class lblTrickWinner : MonoBehaviour
{
    // Use this for initialization
    void Start ()
    {
	
    }
	
    // Update is called once per frame
    void Update ()
    {
	
    }

    /// <summary>
    /// Hides the trick-winner label, presumably called from an animation event.
    /// </summary>
    void HideLblTrickWinner()
    {
        gameObject.SetActive(false);
    }
}

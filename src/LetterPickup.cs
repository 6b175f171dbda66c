using UnityEngine;

/// <summary>
/// A letter lying on the field for the player to collect.
/// </summary>
public class LetterPickup : MonoBehaviour
{
    public string value;

    /// <summary>
    /// Takes a collected pickup off the field, so the pool can hand it out again.
    /// </summary>
    public void HidePickup()
    {
        this.gameObject.SetActive(false);
    }
}

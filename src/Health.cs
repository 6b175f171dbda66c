using UnityEngine;

/// <summary>
/// A character's health; GameCharacter listens to OnDeath while enabled.
/// </summary>
public class Health : MonoBehaviour
{
    public delegate void DeathEventHandler();
    public event DeathEventHandler OnDeath;
}

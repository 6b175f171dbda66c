using UnityEngine;

/// <summary>
/// Sits on an enemy's text child and holds the kana that the enemy carries.
/// </summary>
public class KanaWordManager : MonoBehaviour
{
    public KanaLetter word;
}

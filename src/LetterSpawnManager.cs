using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns letter pickups: each round it names one of its letter spawn points, and that point
/// places a pickup from the pool.
/// </summary>
public class LetterSpawnManager : MonoBehaviour {
    public List<GameObject> lettersInPool = new List<GameObject>();
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Spawns letter pickups: each round it names one of its letter spawn points, and that point
/// places a pickup from the pool.
/// </summary>
public class LetterSpawnManager : MonoBehaviour {
    public Transform[] _spawnFrom;
    public List<GameObject> lettersInPool = new List<GameObject>();

    public int index;
    public bool isSpawning;

    void FixedUpdate() {
        if (isSpawning) {
            index = Random.Range(0, _spawnFrom.Length);
            DelegateDelivery.BroadcastUIEvent(EventType.PICKUP_SPAWNED_EVENT, new DelegateDelivery.EventInfo { transform = _spawnFrom[index], timeRate = .5f });
            StartCoroutine(WaitWhileObjectForms(7f));
        }
    }

    private IEnumerator WaitWhileObjectForms(float waitTime) {
        // Cleared before the wait, so at most one round runs per wait.
        isSpawning = false;
        yield return new WaitForSeconds(waitTime);
        isSpawning = true;
    }
}

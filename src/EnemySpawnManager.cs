/*
 * Spawns enemies on a timer. While isAttacking is true, FixedUpdate marks a random slot in
 * spawnable and broadcasts ENEMY_SPAWNED_EVENT for each marked slot, passing the matching
 * _spawnFrom transform and a timeRate of 0.5. Attacks then pause for seven seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class EnemySpawnManager : MonoBehaviour {
    public Transform[] _spawnFrom;
    public Transform targetPoint;
    public bool[] spawnable;
    
    public int index;
    public bool isActive;
    public bool isAttacking;
    // Start is called before the first frame update
    void Start() {}

    void FixedUpdate() {
        if (isAttacking) {
            // The integer Random.Range excludes 5, so spawnable and _spawnFrom need at least five
            // entries.
            index = Random.Range(0, 5);
            spawnThese();
        }
    }

    private void spawnThese() {
        spawnable[index] = true;
        for (int i = 0; i < spawnable.Length; i++) {
            if (spawnable[i]) {
                DelegateDelivery.BroadcastUIEvent(EventType.ENEMY_SPAWNED_EVENT, new DelegateDelivery.EventInfo { transform = _spawnFrom[i], timeRate = .5f });
                spawnable[i] = false;
            }
        }
        // The coroutine clears isAttacking before its first yield, so the next FixedUpdate already
        // skips spawning.
        StartCoroutine(WaitWhileObjectForms(7f));
    }

    private IEnumerator WaitWhileObjectForms(float waitTime) {
        isAttacking = false;
        yield return new WaitForSeconds(waitTime);
        isAttacking = true;
    }
}

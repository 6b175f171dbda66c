/*
 * Compares the player's word with enemy words. WordCompare takes Sumi's current word and logs
 * every active enemy whose Enemy component holds an exactly equal, case-sensitive word.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
///     VOCABLUARY TRACKER!!!!
/// </summary>

public class EnglishWordTracker : MonoBehaviour
{
    public Sumi sumi;
    public List<GameObject> enemies;

    protected virtual void OnEnable() {
    }

    protected virtual void OnDisable() {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void WordCompare()
    {
        foreach(GameObject enemy in enemies)
        {
            // activeInHierarchy is tested first, so inactive enemies are skipped before
            // GetComponent runs.
            if(enemy.activeInHierarchy && string.Equals(sumi.GetPlayerWord(), enemy.GetComponent<Enemy>().myWord.GetWord())) {
                Debug.Log("______________________MATCHES  :" + enemy.GetComponent<Enemy>().myWord.GetWord());
            }
        
        }
    }
}

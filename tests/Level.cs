using System.Linq;
using UnityEngine;

/// <summary>
/// Level0 as the host builds it, with its spawners paused, so that a test spawns what it needs
/// through the game's own events.
/// </summary>
static class Level
{
    public static Sumi Start()
    {
        Level0.Build();
        Find<EnemySpawnManager>().isAttacking = false;
        Find<LetterSpawnManager>().isSpawning = false;
        Engine.Frame();
        return Find<Sumi>();
    }

    public static T[] All<T>() where T : Object
    {
        return (T[])Object.FindObjectsOfType(typeof(T));
    }

    public static T Find<T>() where T : Object
    {
        return All<T>()[0];
    }

    /// <summary>
    /// Spawns a pooled enemy at the first enemy spawn point and gives it the kana before its Start.
    /// </summary>
    public static Enemy Spawn(KanaIndex kana)
    {
        Enemy[] before = All<Enemy>();
        Enemy[] spawned = { };
        for (int tries = 0; spawned.Length == 0 && tries < 100; tries++)
        {
            DelegateDelivery.BroadcastUIEvent(EventType.ENEMY_SPAWNED_EVENT, new DelegateDelivery.EventInfo { transform = Find<EnemySpawnManager>()._spawnFrom[0] });
            spawned = All<Enemy>().Except(before).ToArray();
        }
        spawned[0].myWord = new InitializedAlphabet().jAlphabet[(int)kana];
        Engine.Frame();
        return spawned[0];
    }
}

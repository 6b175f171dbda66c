/*
 * Covers the spawners and the self-running components, set up through Level0.Build or a bare
 * Engine.Reset: the enemy and letter spawn managers with their pools, GameController's persistence
 * across scene loads, and FollowerCharacter and FreezeRotation, which act during Engine.Frame.
 * Placements are driven by DelegateDelivery broadcasts that carry the spawn point in
 * EventInfo.transform, and the tests read back parents, positions and vacancy flags. One test
 * clears GameController's private static field by reflection so the gc getter runs with no
 * controller.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The spawners, and the components that run on their own, through the stand-in's frame loop.
/// </summary>
public class SpawnTests
{
    [Fact]
    public void An_enemy_round_puts_a_pooled_enemy_holding_a_kana_at_a_spawn_point()
    {
        Level0.Build();
        // One frame after the build runs an enemy round, which places exactly one enemy.
        Engine.Frame();

        Enemy enemy = Assert.Single(Level.All<Enemy>());
        Assert.NotEqual("", enemy.myWord.GetWord());
        // A pooled enemy stays parented to the pool, unlike the grown one below.
        Assert.Same(Level.Find<EnemySpawnPool>().transform, enemy.transform.parent);
        Assert.Contains(Level.Find<EnemySpawnManager>()._spawnFrom, point => point.position.Equals(enemy.transform.position));
    }

    [Fact]
    public void A_spent_pool_places_nothing_unless_it_may_grow()
    {
        Level0.Build();
        EnemySpawnPool pool = Level.Find<EnemySpawnPool>();
        // With spawnAmnt at 0 the pool has nothing to hand out, so the round places nothing.
        pool.spawnAmnt = 0;
        Engine.Frame();
        Assert.Empty(Level.All<Enemy>());

        // With growth allowed, a placement makes a new enemy that has no parent and so sits
        // outside the pool.
        pool.growth = true;
        DelegateDelivery.BroadcastUIEvent(EventType.ENEMY_SPAWNED_EVENT, new DelegateDelivery.EventInfo { transform = Level.Find<EnemySpawnManager>()._spawnFrom[0] });

        Enemy grown = Assert.Single(Level.All<Enemy>());
        Assert.Null(grown.transform.parent);
    }

    [Fact]
    public void A_letter_round_places_a_pooled_pickup_at_the_named_point_only()
    {
        Level0.Build();
        LetterSpawnPoint[] points = Level.All<LetterSpawnPoint>();
        // The manager is restricted to point 1, so the pickup can only appear there.
        Level.Find<LetterSpawnManager>()._spawnFrom = new[] { points[1].transform };
        Engine.Frame();

        LetterPickup pickup = Assert.Single(Level.All<LetterPickup>());
        Assert.Equal(points[1].transform.position, pickup.transform.position);
        // Only the filled point is marked not vacant; points 0 and 2 stay vacant.
        Assert.Equal(new[] { false, true, true }, new[] { 1, 0, 2 }.Select(i => points[i].vacant));
        Transform pool = Level.Find<LetterSpawnPool>().transform;
        // The pool holds one pickup for each letter, in this order: the five vowels, then k.
        Assert.Equal(new[] { "a", "e", "i", "o", "u", "k" }, Enumerable.Range(0, pool.childCount).Select(i => pool.GetChild(i).GetComponent<LetterPickup>().value));
    }

    [Fact]
    public void GameController_puts_the_player_in_the_scene_and_stays_across_scene_loads()
    {
        Level0.Build();
        GameController controller = Level.Find<GameController>();
        // The Sumi in the scene is a separate object from playerObject.
        Assert.NotSame(controller.playerObject, Level.Find<Sumi>().gameObject);
        Assert.Same(controller, GameController.gc);

        // Each load followed by a frame switches Engine.Scene, and the same controller is still
        // found afterwards.
        foreach ((Action load, string scene) in new (Action, string)[] { (controller.LoadScene0, "level0"), (controller.loadWin, "winPage"), (controller.LoadLose, "losePage") })
        {
            load();
            Engine.Frame();
            Assert.Equal(scene, Engine.Scene);
            Assert.Same(controller, Level.Find<GameController>());
        }
        // After the last load, to losePage, no Sumi remains.
        Assert.Empty(Level.All<Sumi>());

        GameObject later = new GameObject("GameController");
        // The controller is built inactive so playerObject is set before it wakes; once active it
        // becomes gc.
        later.SetActive(false);
        later.AddComponent<GameController>().playerObject = controller.playerObject;
        later.SetActive(true);
        Assert.Same(later.GetComponent<GameController>(), GameController.gc);

        // With no controller yet, as when the game starts, gc makes one that also stays across
        // scene loads.
        Engine.Reset("level0");
        // Clearing the private static _gc leaves the getter with no controller to return.
        typeof(GameController).GetField("_gc", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        GameController made = GameController.gc;
        // The controller the getter made must survive a scene load and a frame.
        made.LoadLose();
        Engine.Frame();
        Assert.Same(made, Level.Find<GameController>());
    }

    [Fact]
    public void FollowerCharacter_moves_its_body_toward_the_target_at_its_speed()
    {
        Engine.Reset("");
        // The target at (3, 4, 0) is 5 units from the follower at the origin.
        GameObject target = new GameObject("Target") { transform = { position = new Vector3(3, 4, 0) } };
        GameObject body = new GameObject("Follower");
        body.AddComponent<Rigidbody2D>();
        FollowerCharacter follower = body.AddComponent<FollowerCharacter>();
        follower.Target = target.transform;
        follower.speed = 2;

        Engine.Frame();

        // The velocity is the unit direction (0.6, 0.8) times speed 2, which is (1.2, 1.6).
        Vector2 velocity = body.GetComponent<Rigidbody2D>().velocity;
        Assert.Equal(1.2f, velocity.x, 4);
        Assert.Equal(1.6f, velocity.y, 4);
        // After one fixed step the body has moved the velocity times Engine.FixedStep from the
        // origin.
        Assert.Equal(1.2f * Engine.FixedStep, body.transform.position.x, 4);
        Assert.Equal(1.6f * Engine.FixedStep, body.transform.position.y, 4);
    }

    [Fact]
    public void FollowerCharacter_SetParent_and_DetachFromParent()
    {
        Engine.Reset("");
        GameObject parent = new GameObject("Parent");
        FollowerCharacter follower = new GameObject("Follower").AddComponent<FollowerCharacter>();

        // SetParent takes a GameObject and parents the follower's transform to it.
        follower.SetParent(parent);
        Assert.Same(parent.transform, follower.transform.parent);

        follower.DetachFromParent();
        Assert.Null(follower.transform.parent);
    }

    [Fact]
    public void FreezeRotation_puts_back_the_rotation_from_Awake_after_LateUpdate()
    {
        Engine.Reset("");
        // The rotation is set before FreezeRotation is added, so this unit quaternion is the one
        // Awake records.
        GameObject body = new GameObject("Frozen") { transform = { rotation = new Quaternion(0, 0, 0.6f, 0.8f) } };
        body.AddComponent<FreezeRotation>();
        // The rotation changed after Awake is put back during the frame.
        body.transform.rotation = new Quaternion(0, 0, 1, 0);

        Engine.Frame();

        Assert.Equal(new Quaternion(0, 0, 0.6f, 0.8f), body.transform.rotation);
    }
}

/*
 * Builds the level0 scene through Engine: it resets to an empty scene, then adds a camera, player,
 * enemy and letter prefabs, and the spawn managers and pools that use them. Prefabs come from
 * Engine.Prefab and are kept out of the scene, so none of their scripts run; copies made with
 * Instantiate do. Each manager is set up on an inactive object and activated afterwards, so its
 * Awake and OnEnable see its fields already set. The player Sumi is looked up only after the
 * controller is activated, and later steps depend on that Sumi.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds scene level0 from the game's classes, as the scene file would: fields are set on an
/// inactive object, which is then activated.
/// </summary>
public static class Level0
{
    public static void Build()
    {
        // Unloads whatever an earlier build left and sets Engine.Scene, which the console loop
        // checks each frame.
        Engine.Reset("level0");

        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();

        GameObject playerPrefab = Engine.Prefab("Sumi");
        playerPrefab.tag = "Player";
        Sumi sumiPrefab = playerPrefab.AddComponent<Sumi>();
        playerPrefab.AddComponent<Collider2D>();
        // Slot0 to Slot3 are added in order, so wordGroup[i] is the text on child Slot i.
        for (int i = 0; i < 4; i++)
        {
            TextMesh slot = Child(playerPrefab, "Slot" + i).AddComponent<TextMesh>();
            slot.text = "";
            sumiPrefab.wordGroup.Add(slot);
        }

        // Inactive, so playerObject is set before activation sends Awake and OnEnable.
        GameObject controller = Inactive("GameController", Vector2.zero);
        controller.AddComponent<GameController>().playerObject = playerPrefab;
        controller.SetActive(true);
        // The prefab's Sumi is not live, so this finds a Sumi only if activating the controller
        // put one in the scene; with none, indexing [0] throws.
        Sumi sumi = ((Sumi[])Object.FindObjectsOfType(typeof(Sumi)))[0];

        GameObject input = new GameObject("InputField");
        input.AddComponent<InputField>();
        input.AddComponent<InputManager>();

        GameObject enemyPrefab = Engine.Prefab("Enemy");
        enemyPrefab.tag = "Enemy";
        Enemy enemy = enemyPrefab.AddComponent<Enemy>();
        enemy.speed = 1;
        enemy._characterFollower = enemyPrefab.AddComponent<FollowerCharacter>();
        EnemyHealth health = enemyPrefab.AddComponent<EnemyHealth>();
        health.enemyBodySprite = enemyPrefab.AddComponent<SpriteRenderer>();
        health.attackEnemy = Child(enemyPrefab, "Attack");
        health.fleeEnemy = Child(enemyPrefab, "Flee");
        // Instantiate remaps only references inside the copied hierarchy, so every enemy copy
        // keeps this same scene Sumi.
        health.sumi = sumi;
        enemyPrefab.AddComponent<Rigidbody2D>();
        enemyPrefab.AddComponent<Collider2D>();
        GameObject kana = Child(enemyPrefab, "Kana");
        kana.AddComponent<TextMesh>();
        kana.AddComponent<KanaWordManager>();
        health.kanaText = kana.AddComponent<SpriteRenderer>();

        GameObject enemySpawner = Inactive("EnemySpawnManager", Vector2.zero);
        EnemySpawnManager spawnManager = enemySpawner.AddComponent<EnemySpawnManager>();
        // Both arrays are sized to the five points below; spawnable stays all false.
        spawnManager._spawnFrom = new Transform[5];
        spawnManager.spawnable = new bool[5];
        spawnManager.isAttacking = true;
        Vector2[] enemyPoints = { new Vector2(-6, 0), new Vector2(6, 0), new Vector2(0, 6), new Vector2(-4, -4.5f), new Vector2(4, -4.5f) };
        for (int i = 0; i < 5; i++)
        {
            spawnManager._spawnFrom[i] = new GameObject("EnemySpawnPoint" + i) { transform = { position = enemyPoints[i] } }.transform;
        }
        enemySpawner.SetActive(true);

        // The pool sits where the live Sumi stands at build time.
        GameObject enemyPool = Inactive("EnemySpawnPool", sumi.transform.position);
        EnemySpawnPool pool = enemyPool.AddComponent<EnemySpawnPool>();
        pool.sumi = sumi;
        pool.bulletForPool = enemyPrefab;
        pool.poolCapacity = 10;
        pool.spawnAmnt = 30;
        pool.growth = false;
        enemyPool.SetActive(true);

        GameObject letterPrefab = Engine.Prefab("Letter");
        letterPrefab.tag = "Letter";
        letterPrefab.AddComponent<LetterPickup>();
        letterPrefab.AddComponent<Collider2D>();

        GameObject letterSpawner = Inactive("LetterSpawnManager", Vector2.zero);
        LetterSpawnManager letterManager = letterSpawner.AddComponent<LetterSpawnManager>();
        GameObject letterPool = Inactive("LetterSpawnPool", Vector2.zero);
        LetterSpawnPool letters = letterPool.AddComponent<LetterSpawnPool>();
        letters.currentLetterSpawner = letterManager;
        letters.bulletForPool = letterPrefab;
        letters.poolCapacity = 6;
        letters.spawnAmnt = 30;
        letterPool.SetActive(true);

        // Four points, the first at Sumi's position, so LetterSpawnManager's Random.Range(0, 4)
        // picks index 0 to 3.
        Vector2[] letterPoints = { sumi.transform.position, new Vector2(3, 2), new Vector2(-3, 2), new Vector2(0, -3) };
        letterManager._spawnFrom = new Transform[letterPoints.Length];
        for (int i = 0; i < letterPoints.Length; i++)
        {
            // Inactive until myBulletPool is set, as with the managers.
            GameObject point = Inactive("LetterSpawnPoint" + i, letterPoints[i]);
            point.AddComponent<LetterSpawnPoint>().myBulletPool = letterPool;
            point.SetActive(true);
            letterManager._spawnFrom[i] = point.transform;
        }
        letterManager.isSpawning = true;
        // Activated last, after _spawnFrom is filled, because its FixedUpdate reads
        // _spawnFrom.Length.
        letterSpawner.SetActive(true);

        new GameObject("ExampleClass").AddComponent<ExampleClass>();
    }

    static GameObject Inactive(string name, Vector2 position)
    {
        GameObject made = new GameObject(name);
        // The constructor does not sync, so deactivating here sends no messages.
        made.SetActive(false);
        made.transform.position = position;
        return made;
    }

    static GameObject Child(GameObject parent, string name)
    {
        GameObject child = new GameObject(name);
        // Setting parent syncs the child; under a prefab root it stays inactive in the hierarchy.
        child.transform.parent = parent.transform;
        return child;
    }
}

/*
 * Drives level0 end to end. Level.Start builds the level and returns the player Sumi, Level.Spawn
 * places an enemy holding a given kana, and Program.Enter submits text to the level's InputField
 * as typed input. Entries, pickups and drop requests travel as DelegateDelivery broadcasts, and
 * Engine.Frame advances the scene so spawned objects and moving enemies act. The tests check enemy
 * activity, Sumi's word slots and health, EnemyHealth's status and colors, and the loaded scene
 * name.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The jobs of a level, through level0 as the host builds it and types into it.
/// </summary>
public class LevelTests
{
    [Fact]
    public void Typing_an_enemys_kana_and_Return_defeats_it()
    {
        Level.Start();
        Enemy enemy = Level.Spawn(KanaIndex.KA);

        // Entering the full spelling in one go matches the enemy's kana and deactivates it.
        Program.Enter("ka");

        Assert.False(enemy.gameObject.activeSelf);
    }

    [Fact]
    public void A_wrong_word_leaves_the_enemy_and_starts_its_spelling_again()
    {
        Level.Start();
        Enemy enemy = Level.Spawn(KanaIndex.KA);

        // Each entry is checked on its own: "k" alone does not finish ka, "x" is a mismatch, and
        // the later "a" cannot finish the word because matching started again.
        Program.Enter("k");
        Program.Enter("x");
        Program.Enter("a");

        Assert.True(enemy.gameObject.activeSelf);
        // currNode back at the head of the enemy's chain shows the spelling progress was reset.
        Assert.Same(enemy.myWord.headNode, enemy.currNode);
    }

    [Fact]
    public void A_pooled_enemy_placed_again_after_being_typed_out_is_defeated_by_its_kana_at_once()
    {
        Level.Start();
        EnemySpawnPool pool = Level.Find<EnemySpawnPool>();
        // A capacity of one keeps the pool small, and the enemy under test is the pool's last
        // child.
        pool.poolCapacity = 1;
        pool.KanaPractice();
        Enemy enemy = pool.transform.GetChild(pool.transform.childCount - 1).GetComponent<Enemy>();
        // The enemy is given the kana ku from a fresh alphabet, so the test knows what to type.
        enemy.myWord = new InitializedAlphabet().jAlphabet[(int)KanaIndex.KU];
        // The placement uses the spawn manager's first point, passed in EventInfo.transform.
        DelegateDelivery.EventInfo place = new DelegateDelivery.EventInfo { transform = Level.Find<EnemySpawnManager>()._spawnFrom[0] };
        DelegateDelivery.BroadcastUIEvent(EventType.ENEMY_SPAWNED_EVENT, place);
        // A frame lets the placed enemy start before the word is typed.
        Engine.Frame();
        Program.Enter("ku");
        Assert.False(enemy.gameObject.activeSelf);

        // Broadcasting the same placement again brings the defeated enemy back, and typing ku must
        // defeat it again straight away.
        DelegateDelivery.BroadcastUIEvent(EventType.ENEMY_SPAWNED_EVENT, place);
        Assert.True(enemy.gameObject.activeSelf);
        Program.Enter("ku");

        Assert.False(enemy.gameObject.activeSelf);
    }

    [Fact]
    public void A_blank_entry_is_cleared_and_not_broadcast()
    {
        Level.Start();
        int checks = 0;
        DelegateDelivery.WordValidationCheckEventHandler count = word => checks++;
        DelegateDelivery.WordValidationCheckEvent += count;

        // A single space counts as blank: no check is broadcast, and the field is emptied.
        Program.Enter(" ");
        DelegateDelivery.WordValidationCheckEvent -= count;

        Assert.Equal(0, checks);
        Assert.Equal("", Level.Find<InputField>().text);
    }

    /// <summary>
    /// Picks the letter spawn point at Sumi's position so the pickup touches the player, requires
    /// exactly one pickup, and runs a frame so the contact takes effect.
    /// </summary>
    static LetterPickup SpawnLetterAtPlayer(Sumi sumi)
    {
        Transform atPlayer = Level.All<LetterSpawnPoint>().Select(p => p.transform).First(p => p.position.Equals(sumi.transform.position));
        DelegateDelivery.BroadcastUIEvent(EventType.PICKUP_SPAWNED_EVENT, new DelegateDelivery.EventInfo { transform = atPlayer });
        LetterPickup letter = Assert.Single(Level.All<LetterPickup>());
        Engine.Frame();
        return letter;
    }

    [Fact]
    public void A_letter_touching_the_player_fills_the_first_free_slot_and_leaves_the_field()
    {
        Sumi sumi = Level.Start();
        // Slot 0 holds "k", so the letter goes into slot 1 and the word reads "k" followed by that
        // letter.
        sumi.wordGroup[0].text = "k";

        LetterPickup letter = SpawnLetterAtPlayer(sumi);

        Assert.Equal("k" + letter.value, sumi.GetPlayerWord());
        Assert.False(letter.gameObject.activeSelf);
    }

    [Fact]
    public void With_every_slot_full_a_letter_stays_where_it_is()
    {
        Sumi sumi = Level.Start();
        // All four slots hold "a", leaving nowhere for the letter to go.
        sumi.wordGroup.ForEach(slot => slot.text = "a");

        LetterPickup letter = SpawnLetterAtPlayer(sumi);

        Assert.Equal("aaaa", sumi.GetPlayerWord());
        Assert.True(letter.gameObject.activeSelf);
    }

    [Fact]
    public void A_drop_request_drops_the_last_letter_and_the_word_stops_at_a_free_slot()
    {
        Sumi sumi = Level.Start();
        // With two filled slots, the drop empties slot 1 and reports "a" through
        // PickupDroppedEvent.
        sumi.wordGroup[0].text = "k";
        sumi.wordGroup[1].text = "a";
        string dropped = null;
        DelegateDelivery.PickupDroppedEventHandler drop = letter => dropped = letter;
        DelegateDelivery.PickupDroppedEvent += drop;

        DelegateDelivery.BroadcastUIEvent(EventType.PICKUP_DROP_REQUEST_EVENT);
        DelegateDelivery.PickupDroppedEvent -= drop;

        Assert.Equal("a", dropped);
        Assert.Equal("", sumi.wordGroup[1].text);
        // Filling slot 2 after slot 1 was emptied shows GetPlayerWord stops at the first empty
        // slot, giving "k" and not "ku".
        sumi.wordGroup[2].text = "u";
        Assert.Equal("k", sumi.GetPlayerWord());
    }

    /// <summary>
    /// Two enemies, ka and ki, with the player's word ka.
    /// </summary>
    static (Sumi, EnemyHealth ka, EnemyHealth ki) KaAndKiWithTheWordKa()
    {
        Sumi sumi = Level.Start();
        EnemyHealth ka = Level.Spawn(KanaIndex.KA).GetComponent<EnemyHealth>();
        EnemyHealth ki = Level.Spawn(KanaIndex.KI).GetComponent<EnemyHealth>();
        sumi.wordGroup[0].text = "k";
        sumi.wordGroup[1].text = "a";
        // The frame lets both enemies compare their kana with the word "ka" and set their status.
        Engine.Frame();
        return (sumi, ka, ki);
    }

    [Fact]
    public void The_enemy_whose_kana_is_the_players_word_flees_and_the_others_attack()
    {
        (Sumi _, EnemyHealth ka, EnemyHealth ki) = KaAndKiWithTheWordKa();

        // The matching enemy is FLEEING, shows its flee object, hides its attack object and turns
        // its body blue and its kana text white.
        Assert.Equal(EnemyHealth.enemyStatus.FLEEING, ka.myStatus);
        Assert.True(ka.fleeEnemy.activeSelf);
        Assert.False(ka.attackEnemy.activeSelf);
        Assert.Equal(ka.blue, ka.enemyBodySprite.color);
        Assert.Equal(ka.white, ka.kanaText.color);
        // The enemy that does not match is ATTACKING, shows its attack object and keeps a black
        // body.
        Assert.Equal(EnemyHealth.enemyStatus.ATTACKING, ki.myStatus);
        Assert.True(ki.attackEnemy.activeSelf);
        Assert.Equal(ki.black, ki.enemyBodySprite.color);
    }

    [Fact]
    public void Three_hits_remove_a_fleeing_enemy_and_clear_the_word_while_an_attacking_one_is_only_pushed()
    {
        (Sumi sumi, EnemyHealth ka, EnemyHealth ki) = KaAndKiWithTheWordKa();
        Rigidbody2D kiBody = ki.GetComponent<Rigidbody2D>();
        Vector2 before = kiBody.velocity;

        // Three hits on the attacking ki only push it: it stays active and its velocity changes.
        ki.TakeDamage();
        ki.TakeDamage();
        ki.TakeDamage();
        // Two hits leave ka active and the word intact; the third removes ka and clears Sumi's
        // word.
        ka.TakeDamage();
        ka.TakeDamage();

        Assert.True(ki.gameObject.activeSelf);
        Assert.NotEqual(before, kiBody.velocity);
        Assert.True(ka.gameObject.activeSelf);
        Assert.Equal("ka", sumi.GetPlayerWord());

        ka.TakeDamage();

        Assert.False(ka.gameObject.activeSelf);
        Assert.Equal("", sumi.GetPlayerWord());

        // The pool hands the same enemy out again: it attacks, and takes three hits once more.
        ka.gameObject.SetActive(true);
        // Reactivation resets the status to ATTACKING, and after FLEEING is set again two hits do
        // not remove it, so the hit count starts over too.
        Assert.Equal(EnemyHealth.enemyStatus.ATTACKING, ka.myStatus);
        ka.myStatus = EnemyHealth.enemyStatus.FLEEING;
        ka.TakeDamage();
        ka.TakeDamage();
        Assert.True(ka.gameObject.activeSelf);
    }

    [Fact]
    public void Each_enemy_reaching_the_player_costs_one_health_and_the_third_loads_losePage()
    {
        Sumi sumi = Level.Start();

        // Health goes 2, 1, 0 as each enemy arrives, and each enemy gets up to 500 frames to reach
        // the player and go inactive.
        for (int health = 2; health >= 0; health--)
        {
            Enemy enemy = Level.Spawn(KanaIndex.A);
            for (int frame = 0; frame < 500 && enemy.gameObject.activeSelf; frame++)
            {
                Engine.Frame();
            }
            Assert.False(enemy.gameObject.activeSelf);
            Assert.Equal(health, sumi.health);
        }

        // Reaching zero health loads losePage.
        Assert.Equal("losePage", Engine.Scene);
    }

    [Fact]
    public void VocabPractice_builds_poolCapacity_enemies_for_each_kana_of_the_group()
    {
        Level.Start();
        EnemySpawnPool pool = Level.Find<EnemySpawnPool>();
        // Counting the children first means only VocabPractice's additions are measured.
        int before = pool.transform.childCount;

        // Enemies are built per kana occurrence, so a kana repeated across words, such as ro,
        // counts every time.
        pool.VocabPractice();

        // The 16 words of the Colors group spell 50 kana.
        Assert.Equal(before + 50 * pool.poolCapacity, pool.transform.childCount);
    }
}

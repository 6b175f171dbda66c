/*
 * Checks GameCharacter's facing, flipping, respawning, disabling and player ID rules on a
 * character built fresh for each test by Character. Every test starts from Engine.Reset, so no
 * object carries over between tests. Whether a camera tagged MainCamera exists decides whether the
 * character may turn at all. Each test calls the character's public methods in sequence and reads
 * IsFacingRight, CanFlip, the sprite's flipX and the collider's enabled flag afterwards.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// GameCharacter's facing, flipping, respawn and input rules, on a character woken by the stand-in.
/// </summary>
public class GameCharacterTests
{
    /// <summary>
    /// Builds the body inactive so DirectionOnSpawn and the SpriteRenderer and Collider2D are all
    /// in place before SetActive(true) wakes the character.
    /// </summary>
    static GameCharacter Character(bool mainCamera, GameCharacter.SpawnFacingDirections directionOnSpawn = GameCharacter.SpawnFacingDirections.Default)
    {
        Engine.Reset("");
        if (mainCamera)
        {
            // The tagged camera is the only difference between the two setups: without it the
            // character keeps facing right and ignores Face and Flip.
            new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
        }
        GameObject body = new GameObject("Character");
        body.SetActive(false);
        GameCharacter character = body.AddComponent<GameCharacter>();
        character.DirectionOnSpawn = directionOnSpawn;
        body.AddComponent<SpriteRenderer>();
        body.AddComponent<Collider2D>();
        body.SetActive(true);
        return character;
    }

    [Fact]
    public void With_a_main_camera_DirectionOnSpawn_Left_makes_it_face_left()
    {
        // A character that would face right turns left on spawn, and CanFlip stays true.
        GameCharacter character = Character(true, GameCharacter.SpawnFacingDirections.Left);

        Assert.True(character.CanFlip);
        Assert.False(character.IsFacingRight);
    }

    [Fact]
    public void Without_a_main_camera_nothing_flips()
    {
        // Without the camera, DirectionOnSpawn Left is ignored, and even a forced Flip later
        // leaves it facing right.
        GameCharacter character = Character(false, GameCharacter.SpawnFacingDirections.Left);
        Assert.True(character.IsFacingRight);

        character.Face(GameCharacter.FacingDirections.Left);
        character.Flip(true);

        Assert.True(character.IsFacingRight);
    }

    [Fact]
    public void Flip_turns_the_sprite_with_model_flipping_on_or_when_forced_with_both_model_options_off()
    {
        GameCharacter character = Character(true);
        SpriteRenderer sprite = character.GetComponent<SpriteRenderer>();

        // With default options a plain Flip turns the character and sets the sprite's flipX.
        character.Flip();
        Assert.False(character.IsFacingRight);
        Assert.True(sprite.flipX);

        // With FlipModelOnDirectionChange off and RotateModelOnDirectionChange still off, a plain
        // Flip changes nothing, so the character still faces left.
        character.FlipModelOnDirectionChange = false;
        character.Flip();
        Assert.False(character.IsFacingRight);

        // Forcing turns the character anyway, and flipX follows it back to false.
        character.Flip(true);
        Assert.True(character.IsFacingRight);
        Assert.False(sprite.flipX);

        // With rotation on, the facing changes but flipX stays false, so the sprite is no longer
        // what shows the direction.
        character.RotateModelOnDirectionChange = true;
        character.Flip();
        Assert.False(character.IsFacingRight);
        Assert.False(sprite.flipX);

        // CanFlip false overrides even a forced flip.
        character.CanFlip = false;
        character.Flip(true);
        Assert.False(character.IsFacingRight);
    }

    [Fact]
    public void Face_flips_only_toward_the_other_direction()
    {
        GameCharacter character = Character(true);

        // Facing the current direction changes nothing; only the other direction turns the
        // character.
        character.Face(GameCharacter.FacingDirections.Right);
        Assert.True(character.IsFacingRight);

        character.Face(GameCharacter.FacingDirections.Left);
        Assert.False(character.IsFacingRight);
    }

    [Fact]
    public void RespawnAt_moves_a_disabled_active_character_and_enables_it_and_its_collider()
    {
        GameCharacter character = Character(true);
        Transform spawnPoint = new GameObject("SpawnPoint") { transform = { position = new Vector3(2, 3, 0) } }.transform;
        Collider2D collider = character.GetComponent<Collider2D>();
        // Disabled first, so RespawnAt has the character and collider to turn back on.
        character.Disable();

        character.RespawnAt(spawnPoint, GameCharacter.FacingDirections.Left);

        Assert.Equal(spawnPoint.position, character.transform.position);
        Assert.True(character.enabled);
        Assert.True(collider.enabled);
        Assert.False(character.IsFacingRight);

        // While its game object is inactive the character is not moved, so the position stays at
        // (2, 3, 0).
        character.gameObject.SetActive(false);
        character.RespawnAt(new GameObject("Elsewhere").transform, GameCharacter.FacingDirections.Right);
        Assert.Equal(spawnPoint.position, character.transform.position);
    }

    [Fact]
    public void Disable_turns_off_the_character_and_its_collider()
    {
        GameCharacter character = Character(true);

        character.Disable();

        Assert.False(character.enabled);
        Assert.False(character.GetComponent<Collider2D>().enabled);
    }

    [Fact]
    public void An_AI_character_has_no_input_manager()
    {
        GameCharacter character = Character(true);
        character.SetInputManager(new GameObject("Input").AddComponent<InputManager>());
        Assert.NotNull(character.LinkedInputManager);

        // Setting the player ID to "Player1" drops the input manager linked just before.
        character.SetPlayerID("Player1");

        Assert.Null(character.LinkedInputManager);
    }
}

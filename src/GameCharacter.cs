using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.Events;


/// <summary>
/// Base for player and AI characters: facing direction, link to an InputManager, animator lookup
/// and the death hook from a Health component.
/// </summary>
public class GameCharacter : MonoBehaviour {

    /// the possible types of characters. AI characters use Artificial Intelligence to control their behaviour,
    /// while Players use the InputManager class.
    public enum CharacterTypes {
        Player, 
        AI
    }
    /// the possible facing directions
    public enum FacingDirections { 
        Left, 
        Right 
    }
    public enum SpawnFacingDirections { 
        Default,
        Left, 
        Right 
    }

    /// whether this character is player controlled ot controlled by an AI
    public CharacterTypes CharacterType = CharacterTypes.AI;
    /// the ID of the player in case of a player controller character, allows for multiple inputs
    public string PlayerID = "";

    [Header("Direction")]
    /// the direction the character is facing when spawning
    public GameCharacter.FacingDirections InitialFacingDirection = GameCharacter.FacingDirections.Right;
    /// the direction the character is forced to face on spawn, Default leaves it unchanged
    public SpawnFacingDirections DirectionOnSpawn;
    /// if this is set to true, will use the Mecanim's speed to determine the speed at which the character should transition, otherwise, will use abilities' speed
    public bool UseDefaultMecanim = true;
    /// whether or not the player should flip when it changes direction
    public bool FlipModelOnDirectionChange = true;
    /// the direction to apply when we want to flip the model - this can be changed for characters
    /// that for some reason are set up with a negative scale on their model
    public Vector3 ModelFlipValue = new Vector3(-1f, 1f, 1f);
    /// The direction to apply when the we want to rotate the model
    public Vector3 ModelRotationValue = new Vector3(0, 180f, 0);

    [Header("Animator")] 
    /// if you set this animator, it'll be used instead of the one that it might find on this object
    public Animator CharacterAnimator;

    /// whether or not the model should rotate when the character changes direction
    public bool RotateModelOnDirectionChange = false;
    public float ModelRotationSpeed;

    [Header("Events")]
    public bool SendStateChangeEvents = true;
    public bool SendStateUpdateEvents = true;

    /// If this is true, the character is facing right, otherwise, it's facing left.
    public bool IsFacingRight { get; set; }
    /// The InputManager currently associated with the player, usually the one with the same PlayerID.
    public InputManager LinkedInputManager { get; protected set; }
    /// Animator
    public Animator _animator { get; protected set; }
    /// if this is set to false, you won't be able to flip the character anymore 
    public bool CanFlip { get; set; }
    
    // storage variables
    protected SpriteRenderer _spriteRenderer;
    protected Color _initialColor;
    protected float _originalGravity;
    protected Health _health;
    protected bool _spawnDirectionForced = false;
    protected Vector3 _targetModelRotation;

    /// the list of animator parameters, initialized upon reset (mandatory abilities params)
    public List<string> _animatorParameters { get; set; }

    /// <summary>
    /// Awake runs before OnEnable, so _health is looked up here before OnEnable tries to subscribe.
    /// </summary>
    protected virtual void Awake() {
        Initialization();
    }

    /// <summary>
    /// Grabs useful components, initializes our various abilities.
    /// </summary>
    protected virtual void Initialization() {
        
        // Any value other than Left counts as facing right.
        if (InitialFacingDirection == FacingDirections.Left) {
            IsFacingRight = false;
        } else {
            IsFacingRight = true;
        }
        // Done before the camera check, so the input link is set even in a scene without a main
        // camera.
        SetInputManager();
        // Without a main camera the rest is skipped: no sprite renderer, health or animator is
        // looked up, CanFlip stays false so Face and Flip do nothing, and the spawn direction is
        // not forced.
        if (Camera.main == null) { return; }
        _spriteRenderer = this.gameObject.GetComponent<SpriteRenderer>();            
        _health = this.gameObject.GetComponent<Health>();
        // Must be set before ForceSpawnDirection, since Face returns early while CanFlip is false.
        CanFlip = true;
        AssignAnimator();
        ForceSpawnDirection();
    }

    /// <summary>
    /// Uses a new character animator or finds one on the character
    /// </summary>
    public virtual void AssignAnimator() {
        // An animator assigned in the inspector wins over one on this object. Parameters are
        // initialized only when an animator is found.
        if (CharacterAnimator != null) {
            _animator = CharacterAnimator;
        } else {
            _animator = this.gameObject.GetComponent<Animator>();    
        }

        if (_animator != null) {
            InitializeAnimatorParameters();
        }
    }

    /// <summary>
    /// Determines the Input Manager based on the Character Type
    /// </summary>
    public virtual void SetInputManager() {
        // if this is an AI, we don't set an input manager, it'll be ignored in this case
        if (CharacterType == CharacterTypes.AI) {
            // AI characters always end with no input manager; abilities are still told about it.
            LinkedInputManager = null;
            UpdateInputManagersInAbilities();
            return;
        }

        // if no ID is set for this Character, we do nothing
        if (!string.IsNullOrEmpty(PlayerID)) {
            LinkedInputManager = null;

            InputManager[] foundObjects = UnityEngine.Object.FindObjectsOfType(typeof(InputManager)) as InputManager[];
            foreach (InputManager foundObject in foundObjects) {
            }
        }
        UpdateInputManagersInAbilities();
    }

    /// <summary>
    /// Sets a new input manager associated to this character.
    /// </summary>
    /// <param name="inputManager">Input manager.</param>
    public virtual void SetInputManager(InputManager inputManager) {
        LinkedInputManager = inputManager;
        UpdateInputManagersInAbilities();
    }

    /// <summary>
    /// When the input manager is updated, we pass that update to our abilities
    /// </summary>
    protected virtual void UpdateInputManagersInAbilities() {

    }

    /// <summary>
    /// Resets all the character's input at once, usually used when the controls have been remapped or changed
    /// </summary>
    public virtual void ResetInput() {
    }

    /// <summary>
    /// Sets the character's player ID.
    /// </summary>
    /// <param name="newPlayerID">New player I.</param>
    public virtual void SetPlayerID(string newPlayerID) {
        // Re-runs the lookup so the new ID takes effect immediately.
        PlayerID = newPlayerID;
        SetInputManager();
    }

    protected virtual void Update() {
        EveryFrame();
    }

    protected virtual void EveryFrame() {
        // Status is handled before animators so they see this frame's state.
        HandleCharacterStatus();
        UpdateAnimators();
        
    }

    protected virtual void InitializeAnimatorParameters() {

    }

    protected virtual void UpdateAnimators() {

    }

    /// <summary>
    /// At the character level we only handle the spawning state, ignoring everything else
    /// </summary>
    protected virtual void HandleCharacterStatus() {

    }

    /// <summary>
    /// This method describes every time the character gets frozen
    /// </summary>
    public virtual void Freeze() {

    }

    /// <summary>
    /// This method describes every time the character gets unfrozen
    /// </summary>
    public virtual void UnFreeze() {

    }

    public virtual void RecalculateRays() {
        
    }

    /// <summary>
    /// Call this to make this character disappear and not respawn
    /// </summary>
    public virtual void Disable() {
        // Stops Update on this component and turns off the collider. A Collider2D on the same
        // object is required, since GetComponent returns null without one.
        this.enabled = false;
        this.gameObject.GetComponent<Collider2D>().enabled = false;
    }

    /// <summary>
    /// Call this to respawn the character
    /// </summary>
    public virtual void RespawnAt(Transform spawnPoint, FacingDirections facingDirection) {
        // Does nothing for an inactive object. Facing is set before the move, and Face is still
        // bound by CanFlip.
        if (!this.gameObject.activeInHierarchy) { return; }

        Face(facingDirection);        
        // Undoes Disable: Update runs again and the death hook is back. Needs a Collider2D on this
        // object, as in Disable.
        this.enabled = true;
        this.gameObject.GetComponent<Collider2D>().enabled = true;
        this.transform.position = spawnPoint.position;
    }

    /// <summary>
    /// Flips the character.
    /// </summary>
    /// <param name="IgnoreFlipOnDirectionChange">If set to <c>true</c> ignores flip on direction change.</param>
    public virtual void Flip(bool IgnoreFlipOnDirectionChange = false) {

        // if we're not set to flip the model of the character, we do nothing and exit
        // if for some reason (like a cutscene) you don't want your character to be able to change direction, set CanFlip to false
        if (!FlipModelOnDirectionChange && !RotateModelOnDirectionChange && !IgnoreFlipOnDirectionChange) {
            // Leaves only when neither flipping nor rotating is enabled and the call is not
            // forced. Face always forces.
            return;
        }
        if (!CanFlip) {
            return;
        }

        // The sprite is flipped when flipping the model is on, or when the call is forced with
        // both model options off. With only rotation on, only IsFacingRight toggles.
        if ((FlipModelOnDirectionChange ||
            (!RotateModelOnDirectionChange &&
            IgnoreFlipOnDirectionChange)) &&
            _spriteRenderer != null) {
            _spriteRenderer.flipX = !_spriteRenderer.flipX;            
        }

        IsFacingRight = !IsFacingRight;
    }

    /// <summary>
    /// Forces the spawn direction.
    /// </summary>
    protected virtual void ForceSpawnDirection() {
        // Default keeps the facing from InitialFacingDirection.
        if (DirectionOnSpawn == SpawnFacingDirections.Default)
        { 
            return; 
        }
        // One-shot per instance: once a direction has been forced, later calls do nothing.
        if (_spawnDirectionForced)
        {
            return;
        }
        _spawnDirectionForced = true;
            
        if (DirectionOnSpawn == SpawnFacingDirections.Left){ 
            Face(FacingDirections.Left);
        }
        if (DirectionOnSpawn == SpawnFacingDirections.Right) {
            Face(FacingDirections.Right);
        }
    }

    /// <summary>
    /// Makes the character face the specified direction
    /// </summary>
    /// <param name="facingDirection"> FacingDirection is an enum of Left or Right </param>
    public virtual void Face(GameCharacter.FacingDirections facingDirection) {
        if (!CanFlip) {
            return;
        }
        if (facingDirection == GameCharacter.FacingDirections.Right) {
            if (!IsFacingRight) { 
                Flip(true);      
            }
        } else {
            if (IsFacingRight)
            { 
                Flip(true);                
            }
        }
    }

    /// <summary>
    /// Unity also calls a method named Reset in the editor when the component is added or reset.
    /// </summary>
    public virtual void Reset() {

    }

    protected virtual void OnRevive(){}
    
    /// <summary>
    /// What happens when the character dies
    /// </summary>
    protected virtual void OnDeath() {

    }

    /// <summary>
    /// Paired with the removal in OnDisable so re-enabling never subscribes twice. Without a Health
    /// component there is nothing to subscribe to.
    /// </summary>
    protected virtual void OnEnable() {
        if (_health != null) {
            _health.OnDeath += OnDeath;
        }
    }

    protected virtual void OnDisable() {
        if (_health != null) {
            _health.OnDeath -= OnDeath;
        }
    }
}

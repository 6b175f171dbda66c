/*
 * Relays game events between components through static C# events: listeners attach handlers, and
 * senders call BroadcastUIEvent with an EventType and, for events that carry data, an EventInfo.
 * The switch maps each EventType to one event and unpacks only the EventInfo fields that event
 * takes. Static properties track the current, previous and next DisplayState, and
 * UpdateCurrentDisplayState announces each change with a DISPLAY_STATE_CHANGED_EVENT broadcast.
 * Handlers stay attached until their owners remove them, as Sumi does in OnDisable.
 */
using UnityEngine;

public class DelegateDelivery : MonoBehaviour {

    /// <summary>
    /// Parameterless handlers only signal that something happened. Handlers with parameters receive
    /// the EventInfo fields that BroadcastUIEvent unpacks for them.
    /// </summary>
    public delegate void LetterInputEventHandler();
    public delegate void LetterSpawnEventHandler();
    public delegate void LetterMatchEventHandler();
    public delegate void WordCompletedEventHandler();
    public delegate void WordValidationCheckEventHandler(string word);
    public delegate void WordValidationResetEventHandler();
    public delegate void SyllableCompletedEventHandler();
    public delegate void SyllableMatchEventHandler();
    public delegate void InputResetEventHandler();

    public delegate void GameStateChangedEventHandler(GameState newGameState);
    public delegate void DisplayStateChangedEventHandler(DisplayState newDisplayState);

    public delegate void PlayerHurtEventHandler();
    public delegate void PlayerHealEventHandler();
    public delegate void PlayerResetEventHandler();
    public delegate void PlayerDeadEventHandler();
    public delegate void EnemySpawnedEventHandler(Transform transform, float timeRate);
    public delegate void EnemyRemovedEventHandler();
    public delegate void PickupSpawnedEventHandler(Transform transform, float timeRate);
    public delegate void PickupCollectedEventHandler(string letter);
    public delegate void PickupDroppedEventHandler(string letter);
    public delegate void PickupDropRequestEventHandler();
    public delegate void PickupRemovedEventHandler();
    
    /// <summary>
    /// Static events need no DelegateDelivery instance. Outside this class they can only be joined
    /// or left with += and -=, so every raise goes through BroadcastUIEvent.
    /// </summary>
    public static event GameStateChangedEventHandler GameStateChangedEvent;
    public static event DisplayStateChangedEventHandler DisplayStateChangedEvent;

    public static event PlayerHurtEventHandler PlayerHurtEvent;
    public static event PlayerHealEventHandler PlayerHealEvent;
    public static event PlayerResetEventHandler PlayerResetEvent;
    public static event PlayerDeadEventHandler PlayerDeadEvent;
    public static event EnemySpawnedEventHandler EnemySpawnedEvent;
    public static event EnemyRemovedEventHandler EnemyRemovedEvent;
    public static event PickupSpawnedEventHandler PickupSpawnedEvent;
    public static event PickupCollectedEventHandler PickupCollectedEvent;
    public static event PickupDroppedEventHandler PickupDroppedEvent;
    public static event PickupDropRequestEventHandler PickupDropRequestEvent;
    public static event PickupRemovedEventHandler PickupRemovedEvent;

    public static event LetterInputEventHandler LetterInputEvent;
    public static event LetterSpawnEventHandler LetterSpawnEvent;
    public static event LetterMatchEventHandler LetterMatchEvent;
    public static event WordCompletedEventHandler WordCompletedEvent;
    public static event WordValidationCheckEventHandler WordValidationCheckEvent;
    public static event WordValidationResetEventHandler WordValidationResetEvent;
    public static event SyllableCompletedEventHandler SyllableCompletedEvent;
    public static event SyllableMatchEventHandler SyllableMatchEvent;
    public static event InputResetEventHandler InputResetEvent;
    
    /// <summary>
    /// One payload type serves every event, and each case reads only its own fields: transform and
    /// timeRate for spawns, letter for collected or dropped pickups, word for validation checks,
    /// and GameStateNew or DisplayStateNew for state changes. Unset fields keep their defaults.
    /// </summary>
    public class EventInfo {
        public GameState GameStateNew;
        public DisplayState DisplayStateNew;
        public Transform transform;
        public float timeRate;
        public string word;
        public string letter;
    }

    /// <summary>
    /// CurrentDisplayState starts at UNKNOWN, so the first UpdateCurrentDisplayState call with any
    /// other state passes the equality guard and broadcasts. The private setters mean only this
    /// class moves these states.
    /// </summary>
    public static DisplayState CurrentDisplayState { get; private set; } = DisplayState.UNKNOWN;
    public static DisplayState PreviousDisplayState { get; private set; } = DisplayState.BASEGAME;
    public static DisplayState NextDisplayState { get; private set; } = DisplayState.BASEGAME;

    protected virtual void OnDestroy() {}

    protected virtual void Start() {}
    
    /// <summary>
    /// Previous is captured before the update, then Next is reset to UNKNOWN. From the starting
    /// values (Current UNKNOWN, Next BASEGAME), one call leaves Previous UNKNOWN, Current BASEGAME
    /// after a broadcast, and Next UNKNOWN.
    /// </summary>
    private void UpdateDisplayStatesAtEndOfGamePlay() {
        PreviousDisplayState = CurrentDisplayState;
        UpdateCurrentDisplayState(NextDisplayState);
        NextDisplayState = DisplayState.UNKNOWN;
    }

    //	Triggers broadcasting messages to all registered subscribers via the specified method
    public static void BroadcastUIEvent(EventType eventType, EventInfo info = null) {
        // Each ?.Invoke does nothing when an event has no handlers. Otherwise the handlers run in
        // turn on the caller's thread before this method returns, and an exception in one skips
        // the rest and reaches the caller.
        switch (eventType) {
            case EventType.PLAYER_HURT_EVENT:
                PlayerHurtEvent?.Invoke();
                break;
            case EventType.PLAYER_HEAL_EVENT:
                PlayerHealEvent?.Invoke();
                break;
            case EventType.PLAYER_RESET_EVENT:
                PlayerResetEvent?.Invoke();
                break;
            case EventType.PLAYER_DEAD_EVENT:
                PlayerDeadEvent?.Invoke();
                break;
            case EventType.ENEMY_SPAWNED_EVENT:
                // Data-carrying events are dropped silently when info is null. The parameterless
                // cases ignore info.
                if (info != null) {
                    EnemySpawnedEvent?.Invoke(info.transform, info.timeRate);
                }
                break;
            case EventType.ENEMY_REMOVED_EVENT:
                EnemyRemovedEvent?.Invoke();
                break;
            case EventType.PICKUP_SPAWNED_EVENT:
                if (info != null) {
                    PickupSpawnedEvent?.Invoke(info.transform, info.timeRate);
                }
                break;
            case EventType.PICKUP_REMOVED_EVENT:
                PickupRemovedEvent?.Invoke();
                break;
            case EventType.PICKUP_COLLECTED_EVENT:
                if (info != null) {
                    PickupCollectedEvent?.Invoke(info.letter);
                }
                break;
            case EventType.PICKUP_DROPPED_EVENT:
                if (info != null) {
                    PickupDroppedEvent?.Invoke(info.letter);
                }
                break;
            case EventType.PICKUP_DROP_REQUEST_EVENT:
                PickupDropRequestEvent?.Invoke();
                break;
            case EventType.LETTER_INPUT_EVENT:
                LetterInputEvent?.Invoke();
                break;
            case EventType.LETTER_SPAWN_EVENT:
                LetterSpawnEvent?.Invoke();
                break;
            case EventType.LETTER_MATCH_EVENT:
                LetterMatchEvent?.Invoke();
                break;
            case EventType.WORD_COMPLETED_EVENT:
                WordCompletedEvent?.Invoke();
                break;
            case EventType.WORD_VALIDATION_RESET_EVENT:
                WordValidationResetEvent?.Invoke();
                break;
            case EventType.WORD_VALIDATION_CHECK_EVENT:
                if (info != null) {
                    WordValidationCheckEvent?.Invoke(info.word);
                }
                break;
            case EventType.SYLLABLE_MATCH_EVENT:
                SyllableMatchEvent?.Invoke();
                break;
            case EventType.SYLLABLE_COMPLETED_EVENT:
                SyllableCompletedEvent?.Invoke();
                break;
            case EventType.INPUT_RESET_EVENT:
                InputResetEvent?.Invoke();
                break;
            case EventType.GAME_STATE_CHANGED_EVENT:
                if (info != null) {
                    GameStateChangedEvent?.Invoke(info.GameStateNew);
                }
                break;
            case EventType.DISPLAY_STATE_CHANGED_EVENT:
                if (info != null) {
                    DisplayStateChangedEvent?.Invoke(info.DisplayStateNew);
                }
                break;
            // An EventType with no case here only logs a warning, so a new EventType needs its own
            // case and event before anything receives it.
            default:
                Debug.LogWarningFormat("Unknown event received: {0}", eventType.ToString());
                break;
        }
    }
    
    private void UpdateGameState(GameState newState) {
    }

    /// <summary>
    /// Repeating the current state does nothing and broadcasts nothing. The property is set before
    /// broadcasting, so handlers already read the new value, and the log line follows after every
    /// handler.
    /// </summary>
    private void UpdateCurrentDisplayState(DisplayState newstate) {
        if (newstate == CurrentDisplayState) { return; }

        CurrentDisplayState = newstate;
        BroadcastUIEvent(EventType.DISPLAY_STATE_CHANGED_EVENT, new EventInfo { DisplayStateNew = CurrentDisplayState });
        Debug.Log("---(Display) " + CurrentDisplayState.ToString());
    }
}

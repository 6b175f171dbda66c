/// <summary>
/// The state carried by DISPLAY_STATE_CHANGED_EVENT; UNKNOWN until a real state is set.
/// </summary>
public enum DisplayState {
    UNKNOWN,
    BASEGAME
}

/// <summary>
/// The state carried by GAME_STATE_CHANGED_EVENT. No state is named yet.
/// </summary>
public enum GameState {
}

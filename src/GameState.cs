/// <summary>
/// The game's current state, shared by every script.
/// </summary>
public class GameState
{
    public enum _currentState { none, Setup, Normal, GameStart, Dead, GameRestart }

    public static _currentState m_currentState = _currentState.none;
}

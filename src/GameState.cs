/// <summary>
/// Enum whose single member, none, is its only state.
/// </summary>
public enum GameState
{
	none
}

/// <summary>
/// Kinds of game windows, to open one by kind.
/// </summary>
public enum GameWindow {
    None,
    Shop,
    LevelSelect
}

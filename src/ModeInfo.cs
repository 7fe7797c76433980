/// <summary>
/// The game mode chosen on the mode screen.
/// </summary>
public class ModeInfo {
    public enum GameMode { normal, free, third }

    private static ModeInfo sington;
    public GameMode mode;

    public static ModeInfo GetSington() {
        return sington ?? (sington = new ModeInfo());
    }

    public bool IsInThirdMode { get { return mode == GameMode.third; } }
    public bool IsInFreeMode { get { return mode == GameMode.free; } }
}

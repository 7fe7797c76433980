using GameDataEditor;

/// <summary>
/// The game's single entry point to the player's data.
/// </summary>
public class Main
{
    private static Main single;

    /// <summary>
    /// Creates the single Main on first use, loading the game data once.
    /// </summary>
    public static Main Sington()
    {
        if (single == null)
        {
            single = new Main();
            GDEDataManager.Init("gde_data");
        }
        return single;
    }

    /// <summary>
    /// A freshly loaded UserData record each call; its setters save at once.
    /// </summary>
    public GDEUserDataData GetUserData()
    {
        return GDEDataExtensions.TryGetCustom<GDEUserDataData>(GDEItemKeys.UserData_UserData);
    }

    /// <summary>
    /// Adds amount to the player's coins; the two flags change nothing here.
    /// </summary>
    public static void EarnMoney(int amount, bool flag1, bool flag2)
    {
        Sington().GetUserData().money += amount;
    }

    /// <summary>
    /// After a purchase grants a car, unlocks the items sold with it: all its paints and wheels.
    /// </summary>
    public static void SellUnlockItems(GDECarData car)
    {
        foreach (GDEItemData item in car.paint_list)
            item.isunlock = true;
        foreach (GDEItemData item in car.wheel_list)
            item.isunlock = true;
    }
}

/*
 * Exercises the garage screen through the test host. Tests set the game mode and the saved cars,
 * load the scene and advance the engine loop by chosen times. They then tap cells, tabs and
 * buttons by path and check tween states, fill bars, shown panels, saved user data and log lines.
 * Small helpers read the active car model, which unlock panel and tab are shown, and the tip
 * counters kept in PlayerPrefs. Many checks depend on the timing of delayed UI steps, so the waits
 * passed to EngineLoop.Run are part of what is tested.
 */
using System.Linq;
using System.Text.RegularExpressions;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using State = UITween_OldVersion.UITween.State;
using Mode = ModeInfo.GameMode;

public class GarageTests : ScreenTest
{
    /// <summary>
    /// These message names are sent to the Garage object by Tips, one after another, in this order.
    /// </summary>
    static readonly string[] TipCalls = { "ShowGarege_CarTip1", "ShowGarege_PaintTip1", "ShowGarageTip1", "ShowGarege_PaintTip2" };
    static GDEUserDataData User { get { return Main.Sington().GetUserData(); } }
    static GDECarData Car(string k) { return GDEDataExtensions.TryGetCustom<GDECarData>(k); }
    static GDEItemData Item(string k) { return GDEDataExtensions.TryGetCustom<GDEItemData>(k); }
    static State TweenState(string n) { return Get<UITween_OldVersion.UITween>(n).state; }
    static float Fill(string n) { return Get<Image>(n).fillAmount; }
    /// <summary>
    /// Exactly one car show must be active, or Single throws and fails the test.
    /// </summary>
    static string Model { get { return Garage.single.carShows.Single(s => s.activeSelf).name; } }
    static string[] Roots { get { return new[] { "AvailableUnlock", "UnavailableUnlock", "UnlockMode" }.Where(Shown).ToArray(); } }
    static string[] Chosen { get { return new[] { "VehicleTab", "PaintTab", "WheelTab", "UpgradeTab" }.Where(t => Shown(t + "/Chosen")).ToArray(); } }
    /// <summary>
    /// Packs three counters into decimal digits, one per counter, so 111 means each was raised once
    /// and 0 means none was.
    /// </summary>
    static int Counts { get { return PlayerPrefs.GetInt("GuardTip") + PlayerPrefs.GetInt("GuardPaintTip") * 10 + PlayerPrefs.GetInt("ShowGarageTip1") * 100; } }

    static void Open(Mode mode = Mode.normal)
    {
        ModeInfo.GetSington().mode = mode;
        Host.Load("Garage");
        // 1.1 s is enough for the delayed car cells to appear; OpenListsModeCarsAndSelectsSavedCar
        // shows one still hidden at 0.9 s.
        EngineLoop.Run(1.1f);
    }

    static void Tap(string n, float wait = 0)
    {
        Host.Tap(n);
        EngineLoop.Run(wait);
    }

    static void Tips() { foreach (var m in TipCalls) Find("Garage").SendMessage(m); }

    [Fact]
    public void OpenListsModeCarsAndSelectsSavedCar()
    {
        User.thirdModeCar = "car5";
        // car5_Paint3 is set as the current paint before loading, and opening the garage puts
        // car5_Paint1 back.
        Car("car5").nowpaint = Item("car5_Paint3");
        ModeInfo.GetSington().mode = Mode.third;
        Host.Load("Garage");
        Assert.Equal("car3 car4 car5 car6", string.Join(" ", Garage.single.cars.Select(c => c.Key)));
        Assert.Equal(4, Find("BusSpace").transform.childCount);
        Assert.Equal("ShowBus/car5(Clone)", Model);
        Assert.Equal(new[] { "VehicleTab" }, Chosen);
        Assert.Equal("car5_Paint1", Car("car5").nowpaint.Key);
        EngineLoop.Run(0.9f);
        Assert.False(Shown("Cars/Cell_8_0"));
        EngineLoop.Run(0.2f);
        Assert.True(Shown("Cars/Cell_4_0") && Shown("Cars/Cell_8_0"));
    }

    [Fact]
    public void TappedCarRedrawsPage()
    {
        Open();
        Tap("Cars/Cell_7_1");
        Assert.Equal(0, Garage.single.nowCar);
        EngineLoop.Run(0.25f);
        Assert.Equal("ShowBus/car2(Clone)", Model);
        // Stat bars are fractions of a fixed maximum, 70 for speed and 60 for handling. Present is
        // the car's value now and Full its value when fully upgraded. The level bar at 0.2 is one
        // step of five, since a full upgrade reaches level 5 and a fill of 1.
        Assert.Equal(44 / 70f, Fill("Speed/Present"), 3);
        Assert.Equal(52 / 70f, Fill("Speed/Full"), 3);
        Assert.Equal(35 / 60f, Fill("Handling/Present"), 3);
        Assert.Equal(47 / 60f, Fill("Handling/Full"), 3);
        Assert.Equal(0.2f, Fill("Level/Present"), 3);
        Assert.False(Car("car2").showNewCarFlag);
        Assert.False(Shown("Cars/Cell_7_1/NewCar"));
        Assert.Equal(Item("car2_Paint1").paintcolor, Get<Image>("Paints/Cell_0_0/Icon").color);
        Assert.Equal("Icon/car2_Wheel2", Get<Image>("Wheels/Cell_1_1/Icon").sprite.name);
        Tap("Cars/Cell_5_5", 0.25f);
        Tap("Cars/Cell_3_3", 0.25f);
        Tap("Cars/Cell_1_1", 0.25f);
        // After three more taps the model is car2 again, and the reused cell view Cell_1_1 sits
        // third among the active views.
        Assert.Equal("Cell_1_1", Garage.single.CarControl.scroller.activeCellViews[2].name);
        Assert.Equal("ShowBus/car2(Clone)", Model);
    }

    [Fact]
    public void LockedCarShowsItsUnlockPanel()
    {
        User.normalModeCar = "car4";
        Open();
        Assert.Equal(new[] { "AvailableUnlock" }, Roots);
        Assert.True(Shown("UnlockCoin") && Shown("UnlockWatchAd"));
        Assert.False(Shown("UnlockDollar"));
        Assert.Equal("800", Get<Text>("UnlockPrice").text);
        // While the locked car's page opens, both tweens are still in their Target state. Tapping
        // an unlocked car settles them to Shown and Hidden.
        Assert.Equal(State.Target, TweenState("OilPanel"));
        Assert.Equal(State.Target, TweenState("CarLock"));
        Tap("Cars/Cell_8_2", 0.25f);
        Assert.Equal(State.Shown, TweenState("OilPanel"));
        Assert.Equal(State.Hidden, TweenState("CarLock"));
    }

    [Theory]
    [InlineData(Mode.normal, false, "car2", "UnlockMode", "")]
    [InlineData(Mode.normal, false, "car4", "AvailableUnlock", "")]
    [InlineData(Mode.normal, true, "car2", "UnavailableUnlock", "City Bus Mode")]
    [InlineData(Mode.normal, true, "car4", "AvailableUnlock", "School Bus Mode")]
    [InlineData(Mode.free, false, "car2", "UnlockMode", "City Bus Mode")]
    [InlineData(Mode.free, false, "car4", "UnavailableUnlock", "School Bus Mode")]
    [InlineData(Mode.free, true, "car2", "UnavailableUnlock", "City Bus Mode")]
    [InlineData(Mode.third, false, "car4", "UnavailableUnlock", "School Bus Mode")]
    public void OneUnlockRootByModeThirdUnlockAndSchoolBus(Mode mode, bool thirdOpen, string car, string root, string name)
    {
        // The flag is written straight into the saved data before loading, and all three mode cars
        // are set to the same car, so only mode and flag vary. For example, normal mode with the
        // flag off and car2 shows UnlockMode and an empty mode name.
        GDEDataManager.SetBool("UserData_ThirdModeIsUlock", thirdOpen);
        var user = User;
        user.normalModeCar = user.freeRunModeCar = user.thirdModeCar = car;
        Open(mode);
        Assert.Equal(new[] { root }, Roots);
        Assert.Equal(name, Get<Text>("ModeName").text);
        // A name starting with 'S' expects the school-bus tip, any other name the bus tip, and no
        // name an empty tip.
        Assert.Equal(name == "" ? "" : name[0] == 'S' ? Garage.single.schoolBusModeTip : Garage.single.busModeTip, Get<Text>("ModeTip").text);
    }

    [Fact]
    public void UnlockCarWithCoins()
    {
        User.normalModeCar = "car4";
        Open();
        Tap("UnlockCoin");
        // car4 costs 800, taken from the starting 1000.
        Assert.Equal(200, User.money);
        Assert.True(Car("car4").isunlock);
        Assert.Contains("Sound: Buy", Log);
        Assert.False(Shown("Cars/Cell_9_3/Lock"));
        Assert.Equal(State.Hidden, TweenState("CarLock"));
        Assert.Equal(State.Shown, TweenState("OilPanel"));
    }

    [Fact]
    public void UnlockShortOfCoinsOffersShopAdUnlocksBillingOnlyWhenPaid()
    {
        User.normalModeCar = "car4";
        User.money = 100;
        Open();
        Tap("UnlockCoin");
        Assert.Equal(100, User.money);
        Assert.False(Car("car4").isunlock);
        // With 100 coins against a price of 800, nothing is spent or unlocked. A message is shown
        // instead, and its Yes button opens the shop widget.
        Assert.StartsWith("Not enough coins!", Get<Text>("InfoMessage").text);
        Tap("Yes");
        Assert.Contains("Widget opened: ShopPanle", Log);
        Assert.False(Shown("InfoWindow"));
        Tap("UnlockWatchAd");
        Assert.True(Car("car4").isunlock);
        Tap("Cars/Cell_10_4", 0.25f);
        Tap("UnlockDollar");
        // The dollar unlock only works once Billing.paid is true; before that the car stays
        // locked.
        Assert.Contains("Billing: com.game.car5 not paid", Log);
        Assert.False(Car("car5").isunlock);
        Billing.paid = true;
        Tap("UnlockDollar");
        Assert.True(Car("car5").isunlock);
    }

    [Fact]
    public void UpgradeToMaxHidesUpgrade()
    {
        Open();
        Assert.Equal(State.Shown, TweenState("UpgradeButton"));
        Tap("UpgradeCoin", 0.4f);
        Assert.Equal(5, Car("car1").nowLevel);
        // A single tap takes car1 from level 1 to the maximum level 5 and costs 200 of the 1000
        // coins.
        Assert.Equal(800, User.money);
        Assert.Equal(1f, Fill("Level/Present"));
        Assert.Equal(50 / 70f, Fill("Speed/Present"), 3);
        Assert.Contains("Sound: upgrade", Log);
        Assert.Equal(State.Hidden, TweenState("UpgradeButton"));
        Assert.Equal(State.Hidden, TweenState("UIUpdate"));
    }

    [Fact]
    public void PaintTabPreviewAndUnlockWithCoins()
    {
        Open();
        Tap("PaintTab", 0.4f);
        Assert.Equal(State.Shown, TweenState("PaintBanner"));
        Assert.True(Shown("Paints/Cell_7_2"));
        Tap("Paints/Cell_6_1");
        Assert.Equal("car1_Paint2", Car("car1").nowpaint.Key);
        Assert.Contains("Sound: Paint", Log);
        Assert.Equal("100", Get<Text>("OfferPrice").text);
        Tap("OfferCoin");
        Assert.Equal(900, User.money);
        Assert.True(Item("car1_Paint2").isunlock);
        Assert.False(Shown("UnlockOffer") || Shown("Paints/Cell_6_1/Lock"));
        // Previewing the locked car1_Paint3 and then pressing Play keeps the last unlocked paint,
        // car1_Paint2.
        Tap("Paints/Cell_7_2");
        Tap("Play");
        Assert.Equal("car1_Paint2", Car("car1").nowpaint.Key);
    }

    [Fact]
    public void WheelTabPreviewAndUnlockWithAd()
    {
        Open();
        Tap("WheelTab", 0.4f);
        Assert.Equal(State.Shown, TweenState("WheelBanner"));
        Assert.True(Shown("Wheels/Cell_7_2"));
        Tap("Wheels/Cell_6_1");
        Assert.Equal("car1_Wheel2", Car("car1").nowwheel.Key);
        Assert.Contains("Sound: WheelUpdate", Log);
        Assert.Equal("Do you wanna unlock this wheel?", Get<Text>("OfferMessage").text);
        // Wheels are offered only for an ad, with no coin option.
        Assert.False(Shown("OfferCoin"));
        Tap("OfferWatchAd");
        Assert.True(Item("car1_Wheel2").isunlock);
        Assert.False(Shown("UnlockOffer"));
        Tap("Wheels/Cell_7_2");
        Tap("Play");
        Assert.Equal("car1_Wheel2", Car("car1").nowwheel.Key);
    }

    [Fact]
    public void LockedPreviewPutBackOnPlay()
    {
        Open();
        Tap("PaintTab");
        Tap("Paints/Cell_7_2");
        Tap("WheelTab");
        Tap("Wheels/Cell_7_2");
        // Previewing locked items changes the current paint and wheel at once, and Play restores
        // the first, unlocked ones.
        Assert.Equal("car1_Paint3", Car("car1").nowpaint.Key);
        Assert.Equal("car1_Wheel3", Car("car1").nowwheel.Key);
        Tap("Play");
        Assert.Equal("car1_Paint1", Car("car1").nowpaint.Key);
        Assert.Equal("car1_Wheel1", Car("car1").nowwheel.Key);
    }

    [Fact]
    public void UpgradeAndVehicleTabsSwitchAndCloseOffer()
    {
        Open();
        Tap("PaintTab", 0.4f);
        Tap("Paints/Cell_6_1");
        Assert.True(Shown("UnlockOffer"));
        Tap("UpgradeTab", 0.4f);
        Assert.False(Shown("UnlockOffer"));
        Assert.Equal(State.Shown, TweenState("UpgardeBanner"));
        Assert.Equal(State.Hidden, TweenState("PaintBanner"));
        Assert.Equal(State.Hidden, TweenState("OilPanel"));
        Assert.Equal(new[] { "UpgradeTab" }, Chosen);
        Assert.False(Get<Image>("ShuLine").enabled);
        // With the upgrade tab open, tapping a paint cell does not reopen the offer, and it stays
        // closed after returning to the vehicle tab.
        Tap("Paints/Cell_6_1");
        Tap("VehicleTab", 0.4f);
        Assert.False(Shown("UnlockOffer"));
        Assert.Equal(State.Shown, TweenState("BuyCarBanner"));
        Assert.Equal(State.Hidden, TweenState("UpgardeBanner"));
        Assert.Equal(State.Shown, TweenState("OilPanel"));
        Assert.Equal(new[] { "VehicleTab" }, Chosen);
        Assert.True(Get<Image>("ShuLine").enabled);
    }

    [Fact]
    public void ClaimTipForThreeSecondsRestartedByClick()
    {
        Open();
        // The Claim button hides while its tip shows, so the restart below invokes the button's
        // click directly.
        Tap("Claim", 0.4f);
        Assert.True(Shown("ClaimTips"));
        Assert.False(Shown("Claim"));
        Assert.Equal(State.Shown, TweenState("sprite"));
        EngineLoop.Run(2);
        Garage.single.claimButton.onClick.Invoke();
        // The tip lasts 3 s from the latest click. Restarted at about 2.4 s, it is still shown at
        // 4.4 s and gone 3.1 s after the restart.
        EngineLoop.Run(2);
        Assert.True(Shown("ClaimTips"));
        EngineLoop.Run(1.1f);
        Assert.True(Shown("Claim"));
        Assert.False(Shown("ClaimTips"));
        Tap("Claim");
        // Tapping a car ends the tip at once.
        Tap("Cars/Cell_7_1", 0.25f);
        Assert.True(Shown("Claim"));
        Assert.False(Shown("ClaimTips"));
    }

    [Fact]
    public void PlaySavesCarThenLevelPanelOrFreeRide()
    {
        Open();
        Tap("Cars/Cell_8_2", 0.25f);
        Tap("Play");
        Assert.Equal("car3", User.nowcar);
        // Play saves the car both as the current car and as the car of the current mode, so the
        // free-mode run below leaves normalModeCar as car3.
        Assert.Equal("car3", User.normalModeCar);
        Assert.True(Shown("LevelPanel"));
        Tap("LevelSelect/Back", 0.4f);
        Assert.False(Shown("LevelSelect"));
        Tap("Play");
        Assert.True(Shown("LevelSelect"));
        Open(Mode.free);
        Assert.Equal("ShowBus/car1(Clone)", Model);
        Tap("Cars/Cell_6_0", 0.25f);
        Tap("Play");
        Assert.Equal("car1", User.nowcar);
        Assert.Equal("car1", User.freeRunModeCar);
        Assert.Equal("car3", User.normalModeCar);
        // In normal mode Play opens the level panel, while in free mode it loads the Loading scene
        // and then ingame.
        Assert.Matches("Scene loaded: Loading\\s+Scene loaded: ingame", Log);
    }

    [Fact]
    public void DailyBonusTwoSecondsAfterFirstEntry()
    {
        Host.Load("Garage");
        EngineLoop.Run(0.5f);
        Host.Load("Shop");
        EngineLoop.Run(2);
        Assert.False(Shown("Cell_6_0"));
        Open();
        // The first visit was left after 0.5 s without a bonus. On this visit, 1.1 + 0.8 = 1.9 s
        // shows no daily panel, and it opens by 2.1 s.
        EngineLoop.Run(0.8f);
        Assert.DoesNotContain("DailyPanel", Log);
        EngineLoop.Run(0.2f);
        Assert.Contains("Widget opened: DailyPanel", Log);
    }

    [Fact]
    public void TipsShowAndCount()
    {
        Open();
        Tips();
        Assert.True(new[] { "CarTip1", "PaintTip1", "Tip1", "PaintTip2" }.All(t => Shown("Garege_" + t + "(Clone)")));
        // With no widget open, all four tips show and each counter rises by one.
        Assert.Equal(111, Counts);
    }

    [Fact]
    public void TipsWaitForOpenWidgetsAndDailyBonusOncePerDay()
    {
        Open();
        EngineLoop.Run(1);
        Tips();
        // At 2.1 s the daily panel is open. Only PaintTip2 still shows, and no counter moves.
        Assert.Equal(new[] { "Garege_PaintTip2(Clone)" }, new[] { "CarTip1", "PaintTip1", "Tip1", "PaintTip2" }.Select(t => "Garege_" + t + "(Clone)").Where(Shown));
        Assert.Equal(0, Counts);
        Open();
        EngineLoop.Run(1);
        // The second visit on the same day opens no daily panel, so "DailyPanel" appears once in
        // the log.
        Assert.Single(Regex.Matches(Log, "DailyPanel"));
    }

    [Fact]
    public void PurchaseRewardRefreshesListAndPage()
    {
        User.freeRunModeCar = "car2";
        Open(Mode.free);
        Assert.True(Shown("Cars/Cell_7_1/Lock"));
        // Calling the reward directly with the open garage must unlock car2 and refresh both the
        // car list and the current car's page.
        FirstPurchaseControl.RewardItem(Garage.single, GDEDataExtensions.TryGetCustom<GDEUnLockItemData>("carUnlock2"));
        Assert.False(Shown("Cars/Cell_7_1/Lock"));
        Assert.Equal(State.Hidden, TweenState("CarLock"));
        Assert.Equal(State.Shown, TweenState("OilPanel"));
    }
}

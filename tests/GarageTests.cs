using System.Linq;
using System.Text.RegularExpressions;
using GameDataEditor;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using S = UITween_OldVersion.UITween.State;
using M = ModeInfo.GameMode;

public class GarageTests : ScreenTest
{
    static readonly string[] TipCalls = { "ShowGarege_CarTip1", "ShowGarege_PaintTip1", "ShowGarageTip1", "ShowGarege_PaintTip2" };
    static Garage G { get { return Garage.single; } }
    static GDEUserDataData U { get { return Main.Sington().GetUserData(); } }
    static GDECarData Car(string k) { return GDEDataExtensions.TryGetCustom<GDECarData>(k); }
    static GDEItemData Item(string k) { return GDEDataExtensions.TryGetCustom<GDEItemData>(k); }
    static S St(string n) { return Get<UITween_OldVersion.UITween>(n).state; }
    static float Fill(string n) { return Get<Image>(n).fillAmount; }
    static string Model { get { return G.carShows.Single(s => s.activeSelf).name; } }
    static string[] Roots { get { return new[] { "AvailableUnlock", "UnavailableUnlock", "UnlockMode" }.Where(Shown).ToArray(); } }
    static string[] Chosen { get { return new[] { "VehicleTab", "PaintTab", "WheelTab", "UpgradeTab" }.Where(t => Shown(t + "/Chosen")).ToArray(); } }
    static int Counts { get { return PlayerPrefs.GetInt("GuardTip") + PlayerPrefs.GetInt("GuardPaintTip") * 10 + PlayerPrefs.GetInt("ShowGarageTip1") * 100; } }

    static void Open(M mode = M.normal)
    {
        ModeInfo.GetSington().mode = mode;
        Host.Load("Garage");
        EngineLoop.Run(1.1f);
    }

    static void Tap(string n, float wait = 0)
    {
        Host.Tap(n);
        EngineLoop.Run(wait);
    }

    static void Tips() { foreach (var m in TipCalls) Find("Garage").SendMessage(m); }

    [Fact]
    public void G1_OpenListsModeCarsAndSelectsSavedCar()
    {
        U.thirdModeCar = "car5";
        Car("car5").nowpaint = Item("car5_Paint3");
        ModeInfo.GetSington().mode = M.third;
        Host.Load("Garage");
        Assert.Equal("car3 car4 car5 car6", string.Join(" ", G.cars.Select(c => c.Key)));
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
    public void G2_TappedCarRedrawsPage()
    {
        Open();
        Tap("Cars/Cell_7_1");
        Assert.Equal(0, G.nowCar);
        EngineLoop.Run(0.25f);
        Assert.Equal("ShowBus/car2(Clone)", Model);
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
        Assert.Equal("Cell_1_1", G.CarControl.scroller.activeCellViews[2].name);
        Assert.Equal("ShowBus/car2(Clone)", Model);
    }

    [Fact]
    public void G3_LockedCarShowsItsUnlockPanel()
    {
        U.normalModeCar = "car4";
        Open();
        Assert.Equal(new[] { "AvailableUnlock" }, Roots);
        Assert.True(Shown("UnlockCoin") && Shown("UnlockWatchAd"));
        Assert.False(Shown("UnlockDollar"));
        Assert.Equal("800", Get<Text>("UnlockPrice").text);
        Assert.Equal(S.Target, St("OilPanel"));
        Assert.Equal(S.Target, St("CarLock"));
        Tap("Cars/Cell_8_2", 0.25f);
        Assert.Equal(S.Shown, St("OilPanel"));
        Assert.Equal(S.Hidden, St("CarLock"));
    }

    [Theory]
    [InlineData(M.normal, false, "car2", "UnlockMode", "")]
    [InlineData(M.normal, false, "car4", "AvailableUnlock", "")]
    [InlineData(M.normal, true, "car2", "UnavailableUnlock", "City Bus Mode")]
    [InlineData(M.normal, true, "car4", "AvailableUnlock", "School Bus Mode")]
    [InlineData(M.free, false, "car2", "UnlockMode", "City Bus Mode")]
    [InlineData(M.free, false, "car4", "UnavailableUnlock", "School Bus Mode")]
    [InlineData(M.free, true, "car2", "UnavailableUnlock", "City Bus Mode")]
    [InlineData(M.third, false, "car4", "UnavailableUnlock", "School Bus Mode")]
    public void OneUnlockRootByModeThirdUnlockAndSchoolBus(M mode, bool thirdOpen, string car, string root, string name)
    {
        GDEDataManager.SetBool("UserData_ThirdModeIsUlock", thirdOpen);
        var u = U;
        u.normalModeCar = u.freeRunModeCar = u.thirdModeCar = car;
        Open(mode);
        Assert.Equal(new[] { root }, Roots);
        Assert.Equal(name, Get<Text>("ModeName").text);
        Assert.Equal(name == "" ? "" : name[0] == 'S' ? G.schoolBusModeTip : G.busModeTip, Get<Text>("ModeTip").text);
    }

    [Fact]
    public void G4_UnlockCarWithCoins()
    {
        U.normalModeCar = "car4";
        Open();
        Tap("UnlockCoin");
        Assert.Equal(200, U.money);
        Assert.True(Car("car4").isunlock);
        Assert.Contains("Sound: Buy", Log);
        Assert.False(Shown("Cars/Cell_9_3/Lock"));
        Assert.Equal(S.Hidden, St("CarLock"));
        Assert.Equal(S.Shown, St("OilPanel"));
    }

    [Fact]
    public void UnlockShortOfCoinsOffersShopAdUnlocksBillingOnlyWhenPaid()
    {
        U.normalModeCar = "car4";
        U.money = 100;
        Open();
        Tap("UnlockCoin");
        Assert.Equal(100, U.money);
        Assert.False(Car("car4").isunlock);
        Assert.StartsWith("Not enough coins!", Get<Text>("InfoMessage").text);
        Tap("Yes");
        Assert.Contains("Widget opened: ShopPanle", Log);
        Assert.False(Shown("InfoWindow"));
        Tap("UnlockWatchAd");
        Assert.True(Car("car4").isunlock);
        Tap("Cars/Cell_10_4", 0.25f);
        Tap("UnlockDollar");
        Assert.Contains("Billing: com.game.car5 not paid", Log);
        Assert.False(Car("car5").isunlock);
        Billing.paid = true;
        Tap("UnlockDollar");
        Assert.True(Car("car5").isunlock);
    }

    [Fact]
    public void G5_UpgradeToMaxHidesUpgrade()
    {
        Open();
        Assert.Equal(S.Shown, St("UpgradeButton"));
        Tap("UpgradeCoin", 0.4f);
        Assert.Equal(5, Car("car1").nowLevel);
        Assert.Equal(800, U.money);
        Assert.Equal(1f, Fill("Level/Present"));
        Assert.Equal(50 / 70f, Fill("Speed/Present"), 3);
        Assert.Contains("Sound: upgrade", Log);
        Assert.Equal(S.Hidden, St("UpgradeButton"));
        Assert.Equal(S.Hidden, St("UIUpdate"));
    }

    [Fact]
    public void G6_PaintTabPreviewAndUnlockWithCoins()
    {
        Open();
        Tap("PaintTab", 0.4f);
        Assert.Equal(S.Shown, St("PaintBanner"));
        Assert.True(Shown("Paints/Cell_7_2"));
        Tap("Paints/Cell_6_1");
        Assert.Equal("car1_Paint2", Car("car1").nowpaint.Key);
        Assert.Contains("Sound: Paint", Log);
        Assert.Equal("100", Get<Text>("OfferPrice").text);
        Tap("OfferCoin");
        Assert.Equal(900, U.money);
        Assert.True(Item("car1_Paint2").isunlock);
        Assert.False(Shown("UnlockOffer") || Shown("Paints/Cell_6_1/Lock"));
        Tap("Paints/Cell_7_2");
        Tap("Play");
        Assert.Equal("car1_Paint2", Car("car1").nowpaint.Key);
    }

    [Fact]
    public void G7_WheelTabPreviewAndUnlockWithAd()
    {
        Open();
        Tap("WheelTab", 0.4f);
        Assert.Equal(S.Shown, St("WheelBanner"));
        Assert.True(Shown("Wheels/Cell_7_2"));
        Tap("Wheels/Cell_6_1");
        Assert.Equal("car1_Wheel2", Car("car1").nowwheel.Key);
        Assert.Contains("Sound: WheelUpdate", Log);
        Assert.Equal("Do you wanna unlock this wheel?", Get<Text>("OfferMessage").text);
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
        Assert.Equal("car1_Paint3", Car("car1").nowpaint.Key);
        Assert.Equal("car1_Wheel3", Car("car1").nowwheel.Key);
        Tap("Play");
        Assert.Equal("car1_Paint1", Car("car1").nowpaint.Key);
        Assert.Equal("car1_Wheel1", Car("car1").nowwheel.Key);
    }

    [Fact]
    public void G8_UpgradeAndVehicleTabsSwitchAndCloseOffer()
    {
        Open();
        Tap("PaintTab", 0.4f);
        Tap("Paints/Cell_6_1");
        Assert.True(Shown("UnlockOffer"));
        Tap("UpgradeTab", 0.4f);
        Assert.False(Shown("UnlockOffer"));
        Assert.Equal(S.Shown, St("UpgardeBanner"));
        Assert.Equal(S.Hidden, St("PaintBanner"));
        Assert.Equal(S.Hidden, St("OilPanel"));
        Assert.Equal(new[] { "UpgradeTab" }, Chosen);
        Assert.False(Get<Image>("ShuLine").enabled);
        Tap("Paints/Cell_6_1");
        Tap("VehicleTab", 0.4f);
        Assert.False(Shown("UnlockOffer"));
        Assert.Equal(S.Shown, St("BuyCarBanner"));
        Assert.Equal(S.Hidden, St("UpgardeBanner"));
        Assert.Equal(S.Shown, St("OilPanel"));
        Assert.Equal(new[] { "VehicleTab" }, Chosen);
        Assert.True(Get<Image>("ShuLine").enabled);
    }

    [Fact]
    public void G9_ClaimTipForThreeSecondsRestartedByClick()
    {
        Open();
        Tap("Claim", 0.4f);
        Assert.True(Shown("ClaimTips"));
        Assert.False(Shown("Claim"));
        Assert.Equal(S.Shown, St("sprite"));
        EngineLoop.Run(2);
        G.claimButton.onClick.Invoke();
        EngineLoop.Run(2);
        Assert.True(Shown("ClaimTips"));
        EngineLoop.Run(1.1f);
        Assert.True(Shown("Claim"));
        Assert.False(Shown("ClaimTips"));
        Tap("Claim");
        Tap("Cars/Cell_7_1", 0.25f);
        Assert.True(Shown("Claim"));
        Assert.False(Shown("ClaimTips"));
    }

    [Fact]
    public void G10_PlaySavesCarThenLevelPanelOrFreeRide()
    {
        Open();
        Tap("Cars/Cell_8_2", 0.25f);
        Tap("Play");
        Assert.Equal("car3", U.nowcar);
        Assert.Equal("car3", U.normalModeCar);
        Assert.True(Shown("LevelPanel"));
        Tap("LevelSelect/Back", 0.4f);
        Assert.False(Shown("LevelSelect"));
        Tap("Play");
        Assert.True(Shown("LevelSelect"));
        Open(M.free);
        Assert.Equal("ShowBus/car1(Clone)", Model);
        Tap("Cars/Cell_6_0", 0.25f);
        Tap("Play");
        Assert.Equal("car1", U.nowcar);
        Assert.Equal("car1", U.freeRunModeCar);
        Assert.Equal("car3", U.normalModeCar);
        Assert.Matches("Scene loaded: Loading\\s+Scene loaded: ingame", Log);
    }

    [Fact]
    public void G11_DailyBonusTwoSecondsAfterFirstEntry()
    {
        Host.Load("Garage");
        EngineLoop.Run(0.5f);
        Host.Load("Shop");
        EngineLoop.Run(2);
        Assert.False(Shown("Cell_6_0"));
        Open();
        EngineLoop.Run(0.8f);
        Assert.DoesNotContain("DailyPanel", Log);
        EngineLoop.Run(0.2f);
        Assert.Contains("Widget opened: DailyPanel", Log);
    }

    [Fact]
    public void G12_TipsShowAndCount()
    {
        Open();
        Tips();
        Assert.True(new[] { "CarTip1", "PaintTip1", "Tip1", "PaintTip2" }.All(t => Shown("Garege_" + t + "(Clone)")));
        Assert.Equal(111, Counts);
    }

    [Fact]
    public void TipsWaitForOpenWidgetsAndDailyBonusOncePerDay()
    {
        Open();
        EngineLoop.Run(1);
        Tips();
        Assert.Equal(new[] { "Garege_PaintTip2(Clone)" }, new[] { "CarTip1", "PaintTip1", "Tip1", "PaintTip2" }.Select(t => "Garege_" + t + "(Clone)").Where(Shown));
        Assert.Equal(0, Counts);
        Open();
        EngineLoop.Run(1);
        Assert.Single(Regex.Matches(Log, "DailyPanel"));
    }

    [Fact]
    public void G13_PurchaseRewardRefreshesListAndPage()
    {
        U.freeRunModeCar = "car2";
        Open(M.free);
        Assert.True(Shown("Cars/Cell_7_1/Lock"));
        FirstPurchaseControl.RewardItem(G, GDEDataExtensions.TryGetCustom<GDEUnLockItemData>("carUnlock2"));
        Assert.False(Shown("Cars/Cell_7_1/Lock"));
        Assert.Equal(S.Hidden, St("CarLock"));
        Assert.Equal(S.Shown, St("OilPanel"));
    }
}

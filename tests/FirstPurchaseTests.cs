/*
 * Drives the first-purchase panel through the test host. Tests load the scene, tap buttons by path
 * and read the visible pack labels, prices, pager state, money and log lines. Purchases only take
 * effect once Billing.paid is set, and a vehicle pack reward is checked both alone and with the
 * garage open, where the unlocked car must be refreshed in place.
 */
using System.Linq;
using GameDataEditor;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class FirstPurchaseTests : ScreenTest
{
    /// <summary>
    /// Lists the PackInfo labels of the parent's active children in child order, joined by commas,
    /// so an empty string means no pack is visible.
    /// </summary>
    static string Packs(string parent)
    {
        var t = Find(parent).transform;
        return string.Join(",", Enumerable.Range(0, t.childCount).Select(t.GetChild).Where(c => c.gameObject.activeSelf).Select(c => c.Find("PackInfo").GetComponent<Text>().text));
    }

    static int Money { get { return Main.Sington().GetUserData().money; } }

    [Fact]
    public void OpensPacksInOrder()
    {
        Host.Load("FirstPurchasePanel");
        Assert.Equal("3000 Coins", Packs("Special"));
        Assert.Equal("Vehicle,RemoveAd", Packs("Items"));
        // The price label shows the product id at this point rather than a price.
        Assert.Equal("com.game.car5_first", Get<Text>("Items/PackPrice").text);
        // There are three pages in all: first Vehicle and RemoveAd, then two coin packs, then one,
        // as PagesLeftAndRight walks through.
        Assert.Equal(3, Get<SelectType1>("Pager").maxPage);
        Assert.False(Get<Button>("Left").interactable);
        Assert.True(Get<Button>("Right").interactable);
        Assert.Contains("Analytics: ItemMenu / Show / first purchase / 0", Log);
    }

    [Fact]
    public void PagesLeftAndRight()
    {
        Host.Load("FirstPurchasePanel");
        Host.Tap("Right");
        Assert.Equal("8000 Coins,20000 Coins", Packs("Items"));
        Assert.True(Get<Button>("Left").interactable);
        Host.Tap("Right");
        Assert.Equal("50000 Coins", Packs("Items"));
        Assert.False(Get<Button>("Right").interactable);
        Host.Tap("Left");
        Assert.Equal("8000 Coins,20000 Coins", Packs("Items"));
        Assert.True(Get<Button>("Right").interactable);
    }

    [Fact]
    public void BuysCashPackOncePaid()
    {
        Host.Load("FirstPurchasePanel");
        Host.Tap("Special/Buy");
        // Money starts at 1000, and an unpaid tap leaves it there.
        Assert.Equal(1000, Money);
        Assert.False(Shown("Special/Purchased"));
        Billing.paid = true;
        Host.Tap("Special/Buy");
        // Once paid, the 3000-coin special is added: 1000 + 3000 = 4000.
        Assert.Equal(4000, Money);
        Assert.True(Shown("Special/Purchased"));
        Assert.Contains("Billing: com.game.cash2_first paid", Log);
        Assert.Contains("first purchase -> com.game.cash2 promotion: com.game.cash2_first - purchased", Log);
        Assert.Contains("first purchase Coin Package 3000", Log);
    }

    [Fact]
    public void ButtonFollowsOfferState()
    {
        Host.Load("FirstPurchasePanel");
        EngineLoop.Run(0.6f);
        Assert.True(Shown("FirstPurchaseButton"));
        Billing.paid = true;
        Host.Tap("Special/Buy");
        Assert.False(Shown("FirstPurchaseButton"));

        Host.Load("FirstPurchasePanel");
        // Reloaded after the special was bought, the button is still up at 0.4 s and gone by 0.6
        // s, so the purchased state is applied somewhere between the two. The first load showed it
        // at 0.6 s only because nothing had been bought.
        EngineLoop.Run(0.4f);
        Assert.True(Shown("FirstPurchaseButton"));
        EngineLoop.Run(0.2f);
        Assert.False(Shown("FirstPurchaseButton"));
    }

    [Fact]
    public void VehicleAndRemoveAdPacks()
    {
        Host.Load("FirstPurchasePanel");
        Assert.Equal("com.game.removead", Get<Text>("Items/PackPrice#2").text);
        Billing.paid = true;
        Host.Tap("Items/Buy");
        var car = GDEDataExtensions.TryGetCustom<GDECarData>("car5");
        Assert.True(car.isunlock);
        Assert.True(car.paint_list.All(p => p.isunlock) && car.wheel_list.All(w => w.isunlock));
        // In normal mode the reward reports index 4 for car5, while in third mode the same car is
        // reported at index 2, because the index follows the garage's car list (car3 to car6
        // there).
        Assert.Contains("first purchase Vehicle Index 4", Log);
        Assert.False(GDEDataExtensions.TryGetCustom<GDECarData>("car6").isunlock);
        // The vehicle pack adds no coins.
        Assert.Equal(1000, Money);

        Assert.True(Shown("RemoveAdButton"));
        Host.Tap("Items/Buy#2");
        Assert.False(Shown("RemoveAdButton"));
        Assert.True(Find("Items/Buy#2").transform.parent.Find("Purchased").gameObject.activeSelf);
    }

    [Fact]
    public void VehicleUnlocksInOpenGarageAndRefreshesIt()
    {
        ModeInfo.GetSington().mode = ModeInfo.GameMode.third;
        Host.Load("FirstPurchasePanel");
        SceneManager.sceneBuilder("Garage");
        EngineLoop.Run(0.1f);
        var garage = Get<Garage>("Garage");
        Assert.True(Shown("Cars/Cell_2_2/Lock"));
        Billing.paid = true;
        Host.Tap("Items/Buy");
        Assert.True(garage.cars[2].isunlock);
        Assert.Contains("first purchase Vehicle Index 2", Log);
        Assert.False(Shown("Cars/Cell_2_2/Lock"));
    }

    [Fact]
    public void OutletsOrderOnOnePage()
    {
        SceneManager.LoadScene("FirstPurchasePanel");
        // The flag is set after the scene loads but before the first Step, so the panel is filled
        // with it on. The panel then has a 1000-coin special and two item packs on one page,
        // leaving both arrows disabled.
        Get<FirstPurchaseFill>("Fill").useOutLetsOrder = true;
        EngineLoop.Step();
        Assert.Equal("1000 Coins", Packs("Special"));
        Assert.Equal("3000 Coins,8000 Coins", Packs("Items"));
        Assert.False(Get<Button>("Left").interactable);
        Assert.False(Get<Button>("Right").interactable);
    }
}

/*
 * Tests the shop lists that ItemListCtrl builds from game data. Locked entries are tinted grey
 * with a lock and price, and each list has one selected entry. Buying with coins unlocks an entry
 * and saves the unlock to the data store. With too few coins an info window offers the coin shop,
 * and an ad unlock costs nothing. Tests read the data objects and user money directly to check
 * that screen actions are persisted.
 */
using GameDataEditor;
using UnityEngine;
using Xunit;

public class ShopTests : ScreenTest
{
    /// <summary>
    /// Button tint expected on a locked entry, while unlocked entries stay white.
    /// </summary>
    static readonly Color Grey = new Color(0.5f, 0.5f, 0.5f, 1);

    /// <summary>
    /// Entries are addressed by list name and the child name "ItemListInfo_[i]".
    /// </summary>
    static ItemBuyButton Item(string list, int i) { return Get<ItemBuyButton>(list + "/ItemListInfo_[" + i + "]"); }

    /// <summary>
    /// An entry counts as locked while its carlock overlay is active.
    /// </summary>
    static bool Locked(ItemBuyButton item) { return item.carlock.gameObject.activeSelf; }

    static int Money { get { return Main.Sington().GetUserData().money; } }

    [Fact]
    public void ListsEntriesLockedGreyWithPrice()
    {
        Host.Load("Shop");
        var paint = Item("PaintList", 2);
        // Paint entry 2 is placed at y = -240 in the list.
        Assert.Equal(new Vector2(0, -240), paint.GetComponent<RectTransform>().anchoredPosition);
        Assert.Equal(Grey, paint.button.color);
        Assert.True(Locked(paint));
        Assert.Equal("100", paint.needmoney.text);
        // A paint entry shows its color on the paintColor image; a wheel entry shows an icon
        // sprite there.
        Assert.Equal(new Color(0, 1, 0, 1), paint.paintColor.color);
        Assert.Equal(Color.white, Item("PaintList", 0).button.color);
        Assert.False(Locked(Item("PaintList", 0)));
        Assert.Equal(new Vector2(140, 600), Get<RectTransform>("PaintList").sizeDelta);
        Assert.Equal("Icon/car1_Wheel2", Item("WheelList", 1).paintColor.sprite.name);
        Assert.Equal(6, Get<ItemListCtrl>("CarList").itemlist.Count);
        // Car 0 starts selected. Car 2 is already unlocked, and locked car 4 costs 1500.
        Assert.True(Item("CarList", 0).SelectImage.enabled);
        Assert.False(Locked(Item("CarList", 2)));
        Assert.Equal("1500", Item("CarList", 4).needmoney.text);
    }

    [Fact]
    public void LaterCallRefillsSameEntries()
    {
        Host.Load("Shop");
        GDEDataExtensions.TryGetCustom<GDEItemData>("car1_Paint2").isunlock = true;
        var list = Get<ItemListCtrl>("PaintList");
        var entry = Item("PaintList", 1);
        // Calling CreatList again reuses the existing entry objects and child count and only
        // refreshes their state. Unlocking paint 2 beforehand clears entry 1's lock and grey tint.
        list.CreatList(GDEDataExtensions.TryGetCustom<GDECarData>("car1").paint_list);
        Assert.Equal(6, list.transform.childCount);
        Assert.Same(entry, list.itemlist[1]);
        Assert.False(Locked(entry));
        Assert.Equal(Color.white, entry.button.color);

        var cars = Get<ItemListCtrl>("CarList");
        // After CreateCarList is called again, car entry 0 still shows its selection image.
        cars.CreateCarList(GDEDataExtensions.GetDataList<GDECarData>(), 2);
        Assert.Equal(7, cars.transform.childCount);
        Assert.True(Item("CarList", 0).SelectImage.enabled);
    }

    [Fact]
    public void TapHighlightsAndLockedShowsBuy()
    {
        Host.Load("Shop");
        // Selecting a locked paint shows its price. Selecting the unlocked paint 0 moves the
        // highlight and hides the Buy button.
        Host.Tap("PaintList/ItemListInfo_[1]");
        Assert.True(Item("PaintList", 1).SelectImage.enabled);
        Assert.Equal("100", Get<UnityEngine.UI.Text>("BuyPrice").text);
        Host.Tap("PaintList/ItemListInfo_[0]");
        Assert.True(Item("PaintList", 0).SelectImage.enabled);
        Assert.False(Item("PaintList", 1).SelectImage.enabled);
        Assert.False(Shown("BuyButton"));
    }

    [Fact]
    public void CarTapSelectsIndexLockedCarOffersNoBuy()
    {
        Host.Load("Shop");
        var cars = Get<ItemListCtrl>("CarList");
        Host.Tap("PaintList/ItemListInfo_[1]");
        // A locked car never brings up the Buy button.
        Host.Tap("CarList/ItemListInfo_[4]");
        Assert.False(Shown("BuyButton"));
        Host.Tap("CarList/ItemListInfo_[2]");
        // Tapping an unlocked car moves NowItemIndex to it and clears the old highlight.
        Assert.Equal(2, cars.NowItemIndex);
        Assert.False(Item("CarList", 0).SelectImage.enabled);
        Host.Tap("CarList/ItemListInfo_[1]");
        Assert.Equal(1, cars.NowItemIndex);
        Assert.True(Item("CarList", 1).SelectImage.enabled);
        Assert.False(Shown("BuyButton"));
    }

    [Fact]
    public void BuyWithCoinsUnlocks()
    {
        Host.Load("Shop");
        Host.Tap("PaintList/ItemListInfo_[1]");
        Host.Tap("Buy");
        // The 100 price is taken from the coins, leaving 900.
        Assert.Equal(900, Money);
        var paint = Item("PaintList", 1);
        Assert.False(Locked(paint));
        Assert.Equal(Color.white, paint.button.color);
        // The unlock is written to the item's game data, lock and tint are cleared, and the Buy
        // sound is logged.
        Assert.True(GDEDataExtensions.TryGetCustom<GDEItemData>("car1_Paint2").isunlock);
        Assert.False(Shown("BuyButton"));
        Assert.Contains("Sound: Buy", Log);
    }

    [Fact]
    public void TooFewCoinsOffersShopAdUnlocksFree()
    {
        Host.Load("Shop");
        // With 99 coins, one short of the 100 price, the purchase is refused and nothing changes.
        Main.Sington().GetUserData().money = 99;
        Host.Tap("PaintList/ItemListInfo_[1]");
        Host.Tap("Buy");
        Assert.Equal(99, Money);
        Assert.True(Locked(Item("PaintList", 1)));
        Assert.Equal("Not enough coins!\nDo you want to buy some?", Get<UnityEngine.UI.Text>("InfoMessage").text);
        Assert.False(Shown("ShopWindow"));
        // "Yes" swaps the info window for the coin shop window.
        Host.Tap("Yes");
        Assert.True(Shown("ShopWindow"));
        Assert.False(Shown("InfoWindow"));

        Host.Tap("WheelList/ItemListInfo_[1]");
        // Watching an ad unlocks the selected wheel in game data without spending coins.
        Host.Tap("WatchAd");
        Assert.False(Locked(Item("WheelList", 1)));
        Assert.True(GDEDataExtensions.TryGetCustom<GDEItemData>("car1_Wheel2").isunlock);
        Assert.Equal(99, Money);
    }
}

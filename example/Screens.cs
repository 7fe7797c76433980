/*
 * Builds each game screen as a tree of named GameObjects under a given root, adds the scripts a
 * scene would hold and fills their fields with child objects, hidden templates and button
 * listeners. Small helpers do the repeated work: one makes and parents a node, one puts a single
 * component on a new node, and one adds a button with a click listener. Larger helpers combine
 * these into unlock panels, dialogs, scroll lists, tabs and stat bars. A component added where
 * every object up to the top is active gets Awake and OnEnable inside AddComponent, so it runs
 * those before the builder sets its fields. Objects built under an inactive node wait until that
 * node is shown.
 */
using System.Collections.Generic;
using EnhancedUI.EnhancedScroller;
using GameDataEditor;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Each screen as its scene would hold it: objects, components, the fields a scene sets and buttons wired
/// to what the scene wires. The game's art is missing, so images are blank.
/// </summary>
public static partial class Host
{
    /// <summary>
    /// Calls EngineLoop.Reset, puts ModeInfo's singleton back in normal mode and clears
    /// Billing.paid, so a build that follows starts from those values whatever an earlier one left.
    /// </summary>
    public static void Fresh()
    {
        EngineLoop.Reset();
        ModeInfo.GetSington().mode = ModeInfo.GameMode.normal;
        Billing.paid = false;
    }

    /// <summary>
    /// Turns a mode name into ModeInfo.GameMode with Enum.Parse, which is case sensitive and throws
    /// ArgumentException for a name the enum lacks; "normal", for example, gives GameMode.normal.
    /// </summary>
    static void SetMode(string mode)
    {
        ModeInfo.GetSington().mode = (ModeInfo.GameMode)System.Enum.Parse(typeof(ModeInfo.GameMode), mode);
    }

    /// <summary>
    /// The object is parented before its active flag is set, so with active false it is switched
    /// off in place under its parent; with active true under an inactive parent it is still not
    /// active in the hierarchy.
    /// </summary>
    static GameObject Node(string name, Transform parent, bool active = true)
    {
        var go = new GameObject(name);
        go.transform.SetParent(parent);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Builds a fresh node and puts one component on it; when every object up to the top is active,
    /// the component's Awake and OnEnable run inside AddComponent, before the caller sets any of
    /// its fields.
    /// </summary>
    static T Add<T>(string name, Transform parent) where T : Component, new()
    {
        return Node(name, parent).AddComponent<T>();
    }

    /// <summary>
    /// Returns the button so callers can store it in a script field as well as having it call
    /// onClick.
    /// </summary>
    static Button Wire(string name, Transform parent, UnityAction onClick)
    {
        var button = Add<Button>(name, parent);
        button.onClick.AddListener(onClick);
        return button;
    }

    static Text Label(string name, Transform parent) { return Add<Text>(name, parent); }

    /// <summary>
    /// Sets tweenName to the object's name, so the node "CarLock" gets a tween whose tweenName is
    /// also "CarLock".
    /// </summary>
    static T Tween<T>(string name, Transform parent) where T : UITween_OldVersion.UITween, new()
    {
        var tween = Add<T>(name, parent);
        tween.tweenName = name;
        return tween;
    }

    /// <summary>
    /// Builds the coin, watch-ad and dollar buttons as children wired to the panel's own handlers,
    /// with the price label inside the coin button; names take the given prefix, so "Unlock" yields
    /// UnlockCoin, UnlockPrice, UnlockWatchAd and UnlockDollar.
    /// </summary>
    static UnlockTypePanel UnlockPanel(string name, Transform parent)
    {
        var panel = Add<UnlockTypePanel>(name, parent);
        panel.coinButton = Wire(name + "Coin", panel.transform, panel.OnCoin);
        panel.coinText = Label(name + "Price", panel.coinButton.transform);
        panel.watchAdButton = Wire(name + "WatchAd", panel.transform, panel.OnWatchAd);
        panel.dollarButton = Wire(name + "Dollar", panel.transform, panel.OnDollar);
        return panel;
    }

    /// <summary>
    /// Wires yes and no to the window's own handlers and hides the window last, so it starts closed
    /// after its scripts have been added.
    /// </summary>
    static void Dialog(Transform root)
    {
        var info = Add<InfoWindowsCtrl>("InfoWindow", root);
        info.messageText = Label("InfoMessage", info.transform);
        Wire("Yes", info.transform, info.OnYes);
        Wire("No", info.transform, info.OnNo);
        info.gameObject.SetActive(false);
    }

    /// <summary>
    /// Builds a scroll list: the control with its EnhancedScroller, and one cell view that becomes
    /// cellViewPrefab. The cell gets an Icon image, a Lock node shown by default, a Selected node
    /// hidden by default and a click handler; the cell callback then adds the fields only one list
    /// needs.
    /// </summary>
    static C ScrollList<C, V, D>(string name, Transform parent, Garage garage, System.Action<V> cell)
        where C : ScrollerControlBase<D, V>, new()
        where V : ScrollerElementViewBase<D>, new()
        where D : IGDEData, IGDEPropertyIsunlock, IGDEPropertyIcon, IGDEPropertyUnLockItem
    {
        var control = Add<C>(name, parent);
        control.garage = garage;
        control.scroller = Add<EnhancedScroller>(name + "Scroller", control.transform);
        var view = Add<V>(name + "Cell", control.transform);
        view.view = Add<Image>("Icon", view.transform);
        view.lockObj = Node("Lock", view.transform);
        view.selectedFlag = Node("Selected", view.transform, false);
        view.gameObject.AddComponent<Button>().onClick.AddListener(view.OnClick);
        cell(view);
        // Hidden only after the callback ran, so whatever the callback added was built while the
        // cell was active; the template then stays inactive in its place under the control.
        view.gameObject.SetActive(false);
        control.cellViewPrefab = view;
        return control;
    }

    /// <summary>
    /// A tab is a ThreeStateButton with its own Button on the same object and a Chosen marker that
    /// starts hidden; no click listener is added here.
    /// </summary>
    static ThreeStateButton Tab(string name, Transform parent)
    {
        var tab = Add<ThreeStateButton>(name, parent);
        tab._button = tab.gameObject.AddComponent<Button>();
        tab.choosedFlag = Node("Chosen", tab.transform, false);
        return tab;
    }

    /// <summary>
    /// Returns the single PropertyDisplayer in a one-item list, the form in which the Garage's stat
    /// fields are assigned.
    /// </summary>
    static List<PropertyDisplayer> Bar(string name, Transform parent)
    {
        var bar = Add<PropertyDisplayer>(name, parent);
        bar.presentBar = Add<Image>("Present", bar.transform);
        bar.fullBar = Add<Image>("Full", bar.transform);
        return new List<PropertyDisplayer> { bar };
    }

    /// <summary>
    /// Builds the garage screen: its tweens, the Garage script and everything it refers to, the
    /// unlock offer, the dialog, and the level panel with both level selects.
    /// </summary>
    static void BuildGarage(Transform root)
    {
        Transform carLock = null;
        // Each pass makes a tween under root and looks for a root child named CarLock. On the
        // first pass ("OilPanel") none exists yet, so carLock is null; from the second pass on it
        // finds the CarLock tween, so after the loop carLock is that tween's transform. Find looks
        // only at direct children, which is why the lookup goes through the tween's parent, root.
        foreach (var name in new[] { "OilPanel", "CarLock", "PaintBanner", "WheelBanner", "BuyCarBanner", "UpgardeBanner", "UIUpdate", "sprite" })
            carLock = Tween<milaTor.Widget.UITween>(name, root).transform.parent.Find("CarLock");
        Add<TopBarW>("TopBar", root);
        // The Garage script is added before any of its fields are filled, so when root is active
        // its Awake and OnEnable see them unset.
        var g = Add<Garage>("Garage", root);
        g.busSpace = Node("BusSpace", root).transform;
        g.buyCarButton = Tab("VehicleTab", root);
        g.paintButton = Tab("PaintTab", root);
        g.wheelButton = Tab("WheelTab", root);
        g.upgredeButton = Tab("UpgradeTab", root);
        // Car cells carry two extra nodes, Gift and NewCar, both left active.
        g.CarControl = ScrollList<BuyCarControl, BuyCarItemView, GDECarData>("Cars", root, g, v =>
        {
            v.giftImage = Node("Gift", v.transform);
            v.additionCarFlag = Node("NewCar", v.transform);
        });
        // The paint and wheel lists share CarItemsView and differ only in the type and the strings
        // the callback sets.
        g.paintItemControl = ScrollList<PaintItemControl, CarItemsView, GDEItemData>("Paints", root, g, v => v.type = CarItemsView.ItemType.paint);
        g.wheelControl = ScrollList<WheelItemControl, CarItemsView, GDEItemData>("Wheels", root, g, v =>
        {
            v.type = CarItemsView.ItemType.wheel;
            v.changeDataMessage = "ChangeWheel";
            v.unlockMessage = "Do you wanna unlock this wheel?";
        });
        g.speedPropertys = Bar("Speed", root);
        g.handlePropertys = Bar("Handling", root);
        g.upgradeLevelPropertys = Bar("Level", root);
        // These labels and unlock roots live inside the CarLock tween found by the loop above.
        g.modeInfoText = Label("ModeName", carLock);
        g.modeInfoText2 = Label("ModeTip", carLock);
        g.availableUnlockRoot = Node("AvailableUnlock", carLock);
        g.carUnlockTypePanel = UnlockPanel("Unlock", g.availableUnlockRoot.transform);
        g.unAvailableUnlockRoot = Node("UnavailableUnlock", carLock);
        g.unlockModeRoot = Node("UnlockMode", carLock);
        // The upgrade panel sits inside its own UpgradeButton tween, apart from the unlock panel
        // under AvailableUnlock.
        g.upgradeTypePanel = UnlockPanel("Upgrade", Tween<milaTor.Widget.UITween>("UpgradeButton", root).transform);
        g.unlockAllCars = Add<UnlockAllItems_Cars>("UnlockAllCars", root);
        g.claimButton = Wire("Claim", root, g.ClaimClicked);
        // ClaimTips starts hidden while the Claim button stays visible.
        g.claimTips = Node("ClaimTips", root, false);
        g.ShuLine = Add<Image>("ShuLine", root);
        // Play is wired to the Garage, but its button is kept in no field.
        Wire("Play", root, g.Play);

        // The watch-ad offer reuses UnlockPanel for its buttons, and its close button calls the
        // static WatchAdToUnlockItem.CloseInfo. The whole offer is hidden once built.
        var offer = Add<WatchAdToUnlockItem>("UnlockOffer", root);
        offer.messageText = Label("OfferMessage", offer.transform);
        offer.panel = UnlockPanel("Offer", offer.transform);
        Wire("CloseOffer", offer.transform, WatchAdToUnlockItem.CloseInfo);
        offer.gameObject.SetActive(false);
        Dialog(root);

        // LevelPanel is created inactive before both level selects are built inside it, so their
        // scripts get Awake and OnEnable only when the panel is shown, by which time all fields
        // are set.
        var levels = Add<LevelAndScenePanelControl>("LevelAndScenePanel", root);
        levels.panel = Node("LevelPanel", levels.transform, false);
        BuildLevelSelect(levels.panel.transform, false);
        BuildLevelSelect(levels.panel.transform, true);
    }

    /// <summary>
    /// Builds the same two level selects straight under root, so when root is active their scripts
    /// wake while they are still being built.
    /// </summary>
    static void BuildLevelSelectScreen(Transform root)
    {
        BuildLevelSelect(root, false);
        BuildLevelSelect(root, true);
    }

    /// <summary>
    /// Builds one level select; third picks the object name, ThirdLevelSelect or LevelSelect, and
    /// sets isThirdMode. The level icon and the page header are each built once as a hidden
    /// template held by a LevelListMaker.
    /// </summary>
    static void BuildLevelSelect(Transform parent, bool third)
    {
        var select = Add<LevelSelect>(third ? "ThirdLevelSelect" : "LevelSelect", parent);
        var t = select.transform;
        select.isThirdMode = third;
        select.window = GameWindow.LevelSelect;
        select.WindowAnim = Tween<UITween_OldVersion.UITween>("LevelWindow", t);
        // The window tween starts in the Shown state.
        select.WindowAnim.state = UITween_OldVersion.UITween.State.Shown;
        select.maker = Add<LevelListMaker>("Levels", t);
        // Six levels per page here, the same count given to the pager below as
        // elementsCountPerPage.
        select.maker.countPerPage = 6;
        select.maker.parent = select.maker.transform;
        var icon = Add<LevelIcon>("Level", select.maker.parent);
        icon.gameObject.AddComponent<Image>();
        icon.gameObject.AddComponent<Button>().onClick.AddListener(icon.OnClick);
        icon.levelText = Label("LevelText", icon.transform);
        icon.lockimage = Add<Image>("LockImage", icon.transform);
        icon.star = Add<Image>("Stars", icon.transform);
        // Three Star images under the Stars image, kept in creation order.
        icon.stars = new[] { Add<Image>("Star", icon.star.transform), Add<Image>("Star", icon.star.transform), Add<Image>("Star", icon.star.transform) };
        // Resources.Load gives null when no such sprite asset exists.
        icon.openBg = Resources.Load<Sprite>("LevelOpen");
        icon.gameObject.SetActive(false);
        select.maker.template = icon.gameObject;

        var pager = select.gameObject.AddComponent<SelectType1>();
        pager.elementsCountPerPage = 6;
        pager.content = select.maker.parent;
        // pageSelect and Page are the same pager, whose content is the parent of the level icons.
        select.pageSelect = select.Page = pager;
        // Each side gets one button, calling PageStep with -1 for previous and 1 for next.
        select.prePageButtons = new[] { Wire("PrevPage", t, () => pager.PageStep(-1)) };
        select.nextPageButtons = new[] { Wire("NextPage", t, () => pager.PageStep(1)) };

        select.headerMaker = Add<LevelListMaker>("Headers", t);
        select.headerMaker.parent = select.headerMaker.transform;
        var header = Add<LevelPage>("Header", select.headerMaker.parent);
        header.pageHeader = Label("HeaderText", header.transform);
        header.button = header.gameObject.AddComponent<Button>();
        header.highlight = Node("Highlight", header.transform, false);
        header.gameObject.SetActive(false);
        select.headerMaker.template = header.gameObject;
        // The trail node is created after the header template, so it comes after it among the
        // headers' children.
        select.pageHeaderTrailItem = Node("HeaderTrail", select.headerMaker.parent).transform;

        // One page-hint image under PageHints, with the on and off sprites loaded beside it.
        select.pageHintImage = Add<Image>("PageHint", Node("PageHints", t).transform);
        select.pageActivateSprite = Resources.Load<Sprite>("PageOn");
        select.pageNoActivateSprite = Resources.Load<Sprite>("PageOff");
        Wire("Back", t, select.Back);
    }

    /// <summary>
    /// A Help tween plus a HelpPanel whose Back and Play buttons call the panel's own handlers.
    /// </summary>
    static void BuildHelp(Transform root)
    {
        Tween<UITween_OldVersion.UITween>("Help", root);
        var help = Add<HelpCtrl>("HelpPanel", root);
        Wire("Back", help.transform, help.OnBack);
        Wire("Play", help.transform, help.OnPlay);
    }

    static void BuildLoading(Transform root)
    {
        Add<Loading>("Loading", root);
    }

    /// <summary>
    /// Builds the first-purchase offer: left and right buttons with no listeners here, a fill with
    /// one special slot and two pack items per page, and one pager that both the fill and the
    /// control refer to.
    /// </summary>
    static void BuildFirstPurchase(Transform root)
    {
        var control = Add<FirstPurchaseControl>("FirstPurchase", root);
        var t = control.transform;
        control.leftButton = Add<Button>("Left", t);
        control.rightButton = Add<Button>("Right", t);
        var fill = control.purchaseFill = Add<FirstPurchaseFill>("Fill", t);
        fill.specialItemParent = Node("Special", fill.transform).transform;
        fill.itemParent = Node("Items", fill.transform).transform;
        fill.targetSpecialItemCount = 1;
        fill.elementCountPerPage = 2;
        // The Pack item is built under Items and serves as itemPrefab; its Purchased node starts
        // hidden.
        var pack = fill.itemPrefab = Add<FirstPurchaseItem>("Pack", fill.itemParent);
        pack.infoText = Label("PackInfo", pack.transform);
        pack.priceText = Label("PackPrice", pack.transform);
        pack.purchasedAnimation = Node("Purchased", pack.transform, false);
        Wire("Buy", pack.transform, pack.OnBuy);
        // The pager is a separate node whose content is the Items parent, not the fill itself.
        var pager = Add<SelectType1>("Pager", t);
        pager.content = fill.itemParent;
        fill.pageSelect = control.selectType1 = pager;
        // Two standalone buttons at root, with no fields set.
        Add<FirstPurchaseCheckButton>("FirstPurchaseButton", root);
        Add<PurchaseRemoveAdButton>("RemoveAdButton", root);
    }

    /// <summary>
    /// Builds one shop list with a single Item that becomes copyobj. The item's type is parsed from
    /// the list type's name, so ItemListCtrl.ItemType.car gives ItemBuyButton.ItemType.car, and a
    /// name missing from that enum throws. Each item holds its list and the shared buy button.
    /// </summary>
    static ItemListCtrl ItemList(string name, Transform parent, ItemListCtrl.ItemType type, NewUnlockItem buy)
    {
        var list = Add<ItemListCtrl>(name, parent);
        list.itemType = type;
        // The cast holds because every GameObject here gets a RectTransform as its transform.
        list.plane = (RectTransform)list.transform;
        list.gameObject.AddComponent<Image>();
        list.isScroll = true;
        list.offectDistance = new Vector2(0, -120);
        var item = Add<ItemBuyButton>("Item", list.plane);
        item.type = (ItemBuyButton.ItemType)System.Enum.Parse(typeof(ItemBuyButton.ItemType), type.ToString());
        item.datalist = list;
        item.buyUnlcokButton = buy;
        // The button field holds an Image; the clickable Button is added separately and calls
        // OnClick(true).
        item.button = item.gameObject.AddComponent<Image>();
        item.gameObject.AddComponent<Button>().onClick.AddListener(() => item.OnClick(true));
        item.SelectImage = Add<Image>("Selected", item.transform);
        item.SelectImage.enabled = false;
        item.paintColor = Add<Image>("Swatch", item.transform);
        item.carlock = Add<Image>("Lock", item.transform);
        item.needmoney = Label("Price", item.transform);
        // Unlike the other templates, copyobj is left active.
        list.copyobj = item.gameObject;
        return list;
    }

    /// <summary>
    /// The shop lists of the first car's paints and wheels and of all cars, the buy button, the dialog and
    /// the Shop window that the dialog's yes opens.
    /// </summary>
    static void BuildShop(Transform root)
    {
        // The buy button is wired first and hidden only after the three lists hold it, so every
        // list is filled while it is active.
        var buy = Add<NewUnlockItem>("BuyButton", root);
        buy.priceText = Label("BuyPrice", buy.transform);
        Wire("Buy", buy.transform, buy.OnBuy);
        Wire("WatchAd", buy.transform, buy.OnWatch);
        // The paint and wheel lists come from the car1 entry, and the car list from every
        // GDECarData.
        var car = GDEDataExtensions.TryGetCustom<GDECarData>(GDEItemKeys.Car_car1);
        ItemList("PaintList", root, ItemListCtrl.ItemType.paint, buy).CreatList(car.paint_list);
        ItemList("WheelList", root, ItemListCtrl.ItemType.wheel, buy).CreatList(car.wheel_list);
        ItemList("CarList", root, ItemListCtrl.ItemType.car, buy).CreateCarList(GDEDataExtensions.GetDataList<GDECarData>());
        buy.gameObject.SetActive(false);
        // The shop gets its own dialog, then a hidden ShopWindow whose window is GameWindow.Shop.
        Dialog(root);
        var window = Add<GameWindowInterface>("ShopWindow", root);
        window.window = GameWindow.Shop;
        window.gameObject.SetActive(false);
    }
}

/*
 * Drives the garage screen. Awake builds the list of car records (only school buses in the third
 * mode unless isShowAllOnBusMode is set), spawns one show model per car under busSpace and picks
 * nowCar from a saved key. Start wires the four tab buttons, the three scrollers' drag-end events
 * and five named notifications, then opens the Vehicle tab. Every selection, tab, unlock or
 * upgrade change funnels into FreashPage, which shows only the model at nowCar, sets the lock,
 * unlock-route and upgrade widgets and refills the stat bars. Paint and wheel choices arrive as
 * notifications and are written onto the current car record.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

using DarkTonic.MasterAudio;
using milaTor.Widget;

public class Garage : SDKComponent {
    /// <summary>
    /// Mirrors whether the CarLock tween is in its target state, so FreashPage switches it only
    /// when the shown car's lock state changes.
    /// </summary>
    private bool isnowPageLock;
    public GarageState currentState;
    /// <summary>
    /// Index into both cars and carShows, which Awake fills in the same order so the two stay
    /// aligned.
    /// </summary>
    public int nowCar;
    public Transform busSpace;
    public Transform ccamera;
    public ThreeStateButton paintButton;
    public ThreeStateButton wheelButton;
    public ThreeStateButton upgredeButton;
    public ThreeStateButton buyCarButton;
    public BuyCarControl CarControl;
    public PaintItemControl paintItemControl;
    public WheelItemControl wheelControl;
    public GameObject availableUnlockRoot;
    public GameObject unAvailableUnlockRoot;
    public GameObject unlockModeRoot;
    public Text modeInfoText;
    public Text modeInfoText2;

    public Button claimButton;
    public GameObject claimTips;
    
    public UnlockTypePanel carUnlockTypePanel;
    public UnlockTypePanel upgradeTypePanel;
    public UnlockAllItems_Cars unlockAllCars;


    /// <summary>
    /// When true, Awake preselects the car saved for the current mode through currentModeUseCar;
    /// otherwise it uses the global nowcar key that Play writes.
    /// </summary>
    public bool defaultSelectCurrentModeCar = true;
    /// <summary>
    /// When true, settling the car scroller on a car clears that car's showNewCarFlag.
    /// </summary>
    public bool clearNewCarFlagInClick = true;

    public List<GameDataEditor.GDECarData> cars = new List<GameDataEditor.GDECarData> ();
    public List<GameObject> carShows = new List<GameObject> ();


    public List<PropertyDisplayer> upgradeLevelPropertys = new List<PropertyDisplayer>();

    /// <summary>
    /// Handed to PropertyDisplayer.SetFullValue for the speed bars on every FreashPage, before the
    /// present and level-5 values are filled.
    /// </summary>
    public float fullSpeedValue = 70;
    public List<PropertyDisplayer> speedPropertys = new List<PropertyDisplayer> ();

    public float fullHandleValue = 60;
    public List<PropertyDisplayer> handlePropertys = new List<PropertyDisplayer> ();

    /// <summary>
    /// Set in Awake to the latest instance.
    /// </summary>
    public static Garage single;

    public Image ShuLine;

    /// <summary>
    /// Written into modeInfoText and modeInfoText2 by FreashPage when a locked school bus is shown;
    /// the busMode pair below serves other cars.
    /// </summary>
    public string schoolBusModeName = "School Bus Mode";
    public string schoolBusModeTip = "Only when you unlock the school bus in ";

    public string busModeName = "City Bus Mode";
    public string busModeTip = "Only when you unlock the bus in ";

    /// <summary>
    /// Lets the third mode list every car instead of school buses only.
    /// </summary>
    public bool isShowAllOnBusMode = false;

    /// <summary>
    /// Swaps the claim button for claimTips for three seconds. Killing the tween id first restarts
    /// the timer on repeated clicks instead of stacking callbacks; FreashPage kills the same id and
    /// restores the button whenever a locked car is shown.
    /// </summary>
    public void ClaimClicked() {
        claimTips.SetActive(true);

        claimButton.gameObject.SetActive(false);
       UITween.ShowTween("sprite");

        DOTween.Kill("claimbuttonclose");
        DOVirtual.DelayedCall(3f, ()=>{
            claimTips.SetActive(false);
            claimButton.gameObject.SetActive(true);
        }).SetId("claimbuttonclose").SetLink(gameObject);
    }
    public enum GarageState {
        Vehicle,
        Upgrade,
        Paint,
        Wheel
    }
    /// <summary>
    /// Hiding CarLock here makes isnowPageLock=false match the tween's real state before the first
    /// FreashPage.
    /// </summary>
    public void Awake () {
        UITween.SetTweenHide("CarLock");

        isnowPageLock = false;
        single = this;
        // The third-mode filter is applied while the list is built, so every later index,
        // including nowCar, refers to the filtered list.
        List<string> carNames = GDEDataExtensions.GetKeysList<GameDataEditor.GDECarData> ();
        for (int i = 0; i < carNames.Count; i++) {
            GameDataEditor.GDECarData thisCar;
            carNames [i].TryGetCustom (out thisCar);
            if (ModeInfo.GetSington ().IsInThirdMode&&!isShowAllOnBusMode) {
                if (thisCar.isSchoolBus)
                    cars.Add (thisCar);
            } else {
                cars.Add (thisCar);                
            }
        }

        // Example: with defaultSelectCurrentModeCar true in free mode, the key comes from
        // freeRunModeCar through currentModeUseCar.
        string carKey = defaultSelectCurrentModeCar ? currentModeUseCar : Main.Sington ().GetUserData ().nowcar;

        for (int i=0; i<cars.Count; i++) {
            // Each model is loaded from Resources as ShowBus/ plus the record's toshow name;
            // SetParent with false keeps the prefab's local transform values under busSpace.
            GameObject go = (GameObject)Instantiate (Resources.Load ("ShowBus/" + cars [i].toshow));
            go.transform.SetParent (busSpace, false);
            carShows.Add (go);
            // If no record matches the key, nowCar keeps whatever value it already had.
            if (cars [i].Key == carKey) {
                nowCar = i;
            }
        }
        FreshAllUnlockItem();
    }

    /// <summary>
    /// Pushes the car list to the optional unlock-all panel, skipped when the reference is null;
    /// runs after Awake and at the end of every FreashPage.
    /// </summary>
    private void FreshAllUnlockItem () {
        if(unlockAllCars != null) {
            unlockAllCars.SetDatas(cars);
        }
    }
   
    /// <summary>
    /// BuyCarClick runs before the scroller handlers and observers are attached, and FreashPage
    /// runs once more after the wiring.
    /// </summary>
    void Start () {
        BuyCarClick ();
        NotificationCenter.DefaultCenter.AddObserver (this, "PurchaseRewardEvent");
        NotificationCenter.DefaultCenter.AddObserver (this, "ChangeColor");
        NotificationCenter.DefaultCenter.AddObserver (this, "ChangeWheel");
        NotificationCenter.DefaultCenter.AddObserver (this, "ChangeBoard");
        NotificationCenter.DefaultCenter.AddObserver (this, "FreashPage");

        CarControl.scroller.DragEndEvent += BuyCarDragEnd;
        paintItemControl.scroller.DragEndEvent += PaintDragEnd;
        wheelControl.scroller.DragEndEvent += WheelDragEnd;
        paintButton._button.onClick.AddListener (PaintClick);
        wheelButton._button.onClick.AddListener (WheelClick);
        upgredeButton._button.onClick.AddListener (UpgradeClick);
        buyCarButton._button.onClick.AddListener (BuyCarClick);
        FreashPage ();
        // After two seconds, opens the daily bonus through the top bar when DailyBonusControl
        // reports the first entry of the day.
        DOVirtual.DelayedCall (2f, () => {
            if (DailyBonusControl.TodayIsFirstEnterGame ())
                FindObjectOfType<TopBarW> ().OnDailyClick ();
        }).SetLink (gameObject);
        // The car scroller jumps to nowCar one second after Start rather than in this frame. Both
        // delayed calls die with the garage, so leaving it early neither spends the day nor jumps.
        DOVirtual.DelayedCall (1f, () => {
            CarControl.JumpTo (nowCar);
        }).SetLink (gameObject);
        // Reverts any locked paint or wheel left on the selected car before the player sees it.
        CheckCarSurface ();
    }
    [ContextMenu ("Garege_CarTip1")]
    public void ShowGarege_CarTip1 () {
        // The first tip appears only when the WidgetManager stack is empty, and each showing
        // increments the GuardTip count in PlayerPrefs.
        if (WidgetManager.Instance.nowStackSize==0) {
            Instantiate (Resources.Load ("Garege_CarTip1"));
            PlayerPrefs.SetInt ("GuardTip", PlayerPrefs.GetInt ("GuardTip", 0) + 1);
        }
    }
    [ContextMenu ("Garege_CarTip2")]
    public void ShowGarege_CarTip2 () {
        // Unlike the first tip, this one is instantiated regardless of the widget stack and counts
        // nothing.
        Instantiate (Resources.Load ("Garege_CarTip2"));
    }
    [ContextMenu ("Garege_CarTip3")]
    public void ShowGarege_CarTip3 () {
        Instantiate (Resources.Load ("Garege_CarTip3"));
    }

    [ContextMenu ("Garege_PaintTip1")]
    public void ShowGarege_PaintTip1 () {
        // Same guard as the first car tip, counting showings under GuardPaintTip.
        if (WidgetManager.Instance.nowStackSize == 0) {
            Instantiate (Resources.Load ("Garege_PaintTip1"));
            PlayerPrefs.SetInt ("GuardPaintTip", PlayerPrefs.GetInt ("GuardPaintTip", 0) + 1);
        }
    }
    [ContextMenu ("Garege_PaintTip2")]
    public void ShowGarege_PaintTip2 () {
        Instantiate (Resources.Load ("Garege_PaintTip2"));
    }
    [ContextMenu ("Garege_PaintTip3")]
    public void ShowGarege_PaintTip3 () {
        Instantiate (Resources.Load ("Garege_PaintTip3"));
    }
    [ContextMenu ("Garege_PaintTip4")]
    public void ShowGarege_PaintTip4 () {
        Instantiate (Resources.Load ("Garege_PaintTip4"));
    }

    [ContextMenu ("ShowGarageTip1")]
    public void ShowGarageTip1 () {
        // Same guard again, counting under the ShowGarageTip1 key.
        if (WidgetManager.Instance.nowStackSize == 0) {
            Instantiate (Resources.Load ("Garege_Tip1"));
            PlayerPrefs.SetInt ("ShowGarageTip1", PlayerPrefs.GetInt ("ShowGarageTip1", 0) + 1);
        }
    }
    /// <summary>
    /// Called when the car scroller settles on index i. The car cells are redrawn for the cleared
    /// new-car flag, and the paint and wheel lists reloaded because they belong to the newly
    /// selected car.
    /// </summary>
    public void BuyCarDragEnd (int i) {
        nowCar = i;
        if (clearNewCarFlagInClick)
            GetNowCar ().showNewCarFlag = false;
        
        CarControl.FreshView ();
        paintItemControl.FreshView (true);
        wheelControl.FreshView (true);
        FreashPage ();
    }

    /// <summary>
    /// Treats the paint item the scroller settled on as tapped: the view is retagged as paint and
    /// its OnClick runs. When GetElement returns null the tap is skipped, but the page still
    /// refreshes.
    /// </summary>
    public void PaintDragEnd (int i) {
        CarItemsView itemView = paintItemControl.GetElement (i);
        if (itemView != null) {
            itemView.type = CarItemsView.ItemType.paint;
            itemView.OnClick ();
        }
        FreashPage();
    }

    /// <summary>
    /// Wheel counterpart of PaintDragEnd.
    /// </summary>
    public void WheelDragEnd (int i) {
        CarItemsView itemView = wheelControl.GetElement (i);
        if (itemView != null) {
            itemView.type = CarItemsView.ItemType.wheel;
            itemView.OnClick ();
        }
        FreashPage();
    }

    /// <summary>
    /// Position of the car's current paint in its paint list, falling back to 0 when it is absent.
    /// </summary>
    public int GetNowPaintNumber () {
        return GetElementIndex(cars[nowCar].paint_list, cars[nowCar].nowpaint);
    }

    public int GetNowWheelNumber () {
        return GetElementIndex(cars[nowCar].wheel_list, cars[nowCar].nowwheel);
    }

    /// <summary>
    /// Turns the extension lookup's -1 not-found result into defaultIndex. Example: a paint missing
    /// from paint_list yields 0, so the scroller lands on the first entry instead of -1.
    /// </summary>
    public static int GetElementIndex<T>(List<T> list, T data, int defaultIndex = 0)
        where T : GameDataEditor.IGDEData, new() {
        int index = list.GetElementIndex(data);
        if (index == -1)
            index = defaultIndex;
        return index;
    }

    /// <summary>
    /// Replaces a locked paint or wheel on the current car with temppaint or tempwheel, the last
    /// unlocked choice kept by ChangeColor and ChangeWheel, and jumps the matching scroller there.
    /// FreashPartyBusSurface is posted whether or not anything changed; Play calls this before
    /// leaving so a locked preview is not kept.
    /// </summary>
    public void CheckCarSurface () {
        if (!cars[nowCar].nowpaint.isunlock) {
            cars[nowCar].nowpaint = cars[nowCar].temppaint;
            paintItemControl.JumpTo (GDEDataExtensions.GetElementIndex (cars[nowCar].paint_list, cars[nowCar].nowpaint));
        }

        if (!cars[nowCar].nowwheel.isunlock) {
            cars[nowCar].nowwheel = cars[nowCar].tempwheel;
            wheelControl.JumpTo (GDEDataExtensions.GetElementIndex (cars[nowCar].wheel_list, cars[nowCar].nowwheel));
        }
        NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
    }

    /// <summary>
    /// Taps on the paint already shown do not replay the sound. temppaint follows every unlocked
    /// paint posted, one unlocked while previewed included, so it keeps the last owned choice for
    /// CheckCarSurface to revert to.
    /// </summary>
    void ChangeColor (NotificationCenter.Notification note) {
        if (((CarItemsView)note.sender)._data.isunlock)
            GetNowCar ().temppaint = ((CarItemsView)note.sender)._data;
        if (GetNowCar ().nowpaint != ((CarItemsView)note.sender)._data) {
            MasterAudio.PlaySound ("Paint");

            GetNowCar ().nowpaint = ((CarItemsView)note.sender)._data;
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
        }
    }

    /// <summary>
    /// Same flow as ChangeColor for wheels: an unlocked wheel becomes tempwheel, and a different
    /// wheel becomes nowwheel with the WheelUpdate sound and a surface refresh.
    /// </summary>
    void ChangeWheel (NotificationCenter.Notification note) {
        if (((CarItemsView)note.sender)._data.isunlock)
            GetNowCar ().tempwheel = ((CarItemsView)note.sender)._data;
        if (GetNowCar ().nowwheel != ((CarItemsView)note.sender)._data) {
            MasterAudio.PlaySound ("WheelUpdate");

            GetNowCar ().nowwheel = ((CarItemsView)note.sender)._data;
            NotificationCenter.DefaultCenter.PostNotification(this, "FreashPartyBusSurface");
        }
    }
    /// <summary>
    /// Precondition: nowCar must be a valid index; with an empty cars list the indexer throws.
    /// </summary>
    public GameDataEditor.GDECarData GetNowCar () {
        return cars[nowCar];
    }

    /// <summary>
    /// Hides every show model and re-enables the one at nowCar before updating the widgets.
    /// </summary>
    public void FreashPage () {
        for (int i = 0; i < carShows.Count; i++) {
            carShows[i].gameObject.SetActive(false);
        }
        carShows[nowCar].gameObject.SetActive(true);
        // OilPanel is shown only on the Vehicle tab for an owned car; a locked car there puts it
        // in its target state, and other tabs hide it.
        if (currentState == GarageState.Vehicle) {
            if (cars[nowCar].isunlock) {
                UITween.SetTweenShow("OilPanel");
            } else {
                UITween.SetTweenTarget("OilPanel");
            }
        } else {
            UITween.SetTweenHide("OilPanel");
        }
        if (cars[nowCar].isunlock) {
            if (isnowPageLock) {
                UITween.SetTweenHide("CarLock");
                isnowPageLock=false;
            }
        } else {
            // Viewing a locked car cancels a running claim timer and puts the claim button back.
            DOTween.Kill("claimbuttonclose");
            claimTips.SetActive(false);
            claimButton.gameObject.SetActive(true);
            // Picks the unlock route from the current mode, whether the third mode is unlocked and
            // whether the car is a school bus. Example: free mode, third mode still locked, a city
            // bus: unlockModeRoot shows, the other two roots hide, and the bus-mode texts are set.
            if (ModeInfo.GetSington().IsInFreeMode) {
                availableUnlockRoot.SetActive(false);
                if (Main.Sington().GetUserData().ThirdModeIsUlock) {
                    unAvailableUnlockRoot.SetActive(true);
                    unlockModeRoot.SetActive(false);
                    if (cars[nowCar].isSchoolBus) {
                        modeInfoText.text=schoolBusModeName;
                        modeInfoText2.text=schoolBusModeTip;
                    } else {
                        modeInfoText.text=busModeName;
                        modeInfoText2.text=busModeTip;
                    }                    
                } else {
                    if (cars[nowCar].isSchoolBus) {
                        modeInfoText.text=schoolBusModeName;
                        modeInfoText2.text=schoolBusModeTip;
                        unAvailableUnlockRoot.SetActive(true);
                        unlockModeRoot.SetActive(false);
                    } else {
                        modeInfoText.text=busModeName;
                        modeInfoText2.text=busModeTip;
                        unAvailableUnlockRoot.SetActive(false);
                        unlockModeRoot.SetActive(true);
                    }                    
                }
                
            } else if (ModeInfo.GetSington().IsInThirdMode) {
                unlockModeRoot.SetActive(false);
                if (cars[nowCar].isSchoolBus) {
                    modeInfoText.text=schoolBusModeName;
                    modeInfoText2.text=schoolBusModeTip;
                    availableUnlockRoot.SetActive(false);
                    unAvailableUnlockRoot.SetActive(true);
                    unlockModeRoot.SetActive(false);
                } else {
                    availableUnlockRoot.SetActive(true);
                    unAvailableUnlockRoot.SetActive(false);
                    unlockModeRoot.SetActive(false);
                }

            } else if (Main.Sington().GetUserData().ThirdModeIsUlock) {
                if (cars[nowCar].isSchoolBus) {
                    modeInfoText.text=schoolBusModeName;
                    modeInfoText2.text=schoolBusModeTip;
                    availableUnlockRoot.SetActive(true);
                    unAvailableUnlockRoot.SetActive(false);
                    unlockModeRoot.SetActive(false);
                } else {
                    modeInfoText.text=busModeName;
                    modeInfoText2.text=busModeTip;
                    availableUnlockRoot.SetActive(false);
                    unAvailableUnlockRoot.SetActive(true);
                    unlockModeRoot.SetActive(false);
                }
            } else {
                // Normal mode with the third mode still locked: school buses get
                // availableUnlockRoot, other cars unlockModeRoot, and the texts are not changed.
                unAvailableUnlockRoot.SetActive(false);
                if (cars[nowCar].isSchoolBus) {
                    availableUnlockRoot.SetActive(true);
                    unlockModeRoot.SetActive(false);
                } else {
                    availableUnlockRoot.SetActive(false);
                    unlockModeRoot.SetActive(true);
                }
            }
            
            // UnlockCarSuccess is the callback, so a completed unlock marks the car owned and
            // refreshes this page.
            carUnlockTypePanel.SetUnlockData (GetNowCar (), UnlockCarSuccess);
            if (!isnowPageLock) {
                UITween.SetTweenTarget("CarLock");
                isnowPageLock = true;
            }
            // Posted on every refresh that shows a locked car.
            NotificationCenter.DefaultCenter.PostNotification(this, "ResetCamera");
        }

        // The upgrade button and UIUpdate tweens stay visible only while nowLevel is below
        // maxLevel.
        upgradeTypePanel.SetUnlockType(GetNowCar().upgradeItem, UpgradeVehicleSuccess);
        if (cars[nowCar].nowLevel < cars[nowCar].maxLevel) {
            UITween.ShowTween ("UpgradeButton");
            UITween.ShowTween("UIUpdate");
        } else {
            UITween.HideTween ("UpgradeButton");
            UITween.HideTween ("UIUpdate");
        }
        

        // Stats grow linearly with level, and the bar's reference maximum is fixed at level 5
        // whatever maxLevel is. Example: speed 40, speedAdd 4, nowLevel 2 gives 48 against a full
        // value of 60.
        float presentSpeed = cars[nowCar].speed + cars[nowCar].nowLevel * cars[nowCar].speedAdd;
        float fullSpeed = cars[nowCar].speed + 5 * cars[nowCar].speedAdd;
        PropertyDisplayer.SetFullValue (speedPropertys,fullSpeedValue);
        PropertyDisplayer.Fill(speedPropertys, presentSpeed, fullSpeed);

        float presentHandl = cars[nowCar].handl + cars[nowCar].nowLevel * cars[nowCar].handlAdd;
        float fullHandl = cars[nowCar].handl + 5 * cars[nowCar].handlAdd;
        PropertyDisplayer.SetFullValue (handlePropertys, fullHandleValue);
        PropertyDisplayer.Fill(handlePropertys, presentHandl, fullHandl);

        // The level bar uses maxLevel as its full value and nowLevel as the filled amount.
        PropertyDisplayer.SetFullValue(upgradeLevelPropertys, cars[nowCar].maxLevel);
        PropertyDisplayer.Fill(upgradeLevelPropertys, cars[nowCar].nowLevel);

        FreshAllUnlockItem();
    }



    /// <summary>
    /// Callback from upgradeTypePanel; after the level rises, FreashPage hides the upgrade button
    /// once maxLevel is reached.
    /// </summary>
    void UpgradeVehicleSuccess () {
        cars[nowCar].nowLevel += 1;
        FreashPage ();
        MasterAudio.PlaySound ("upgrade");
    }
    /// <summary>
    /// Notification handler that redraws the car cells and the page without changing nowCar.
    /// </summary>
    public void PurchaseRewardEvent () {
        CarControl.FreshView (false);

        FreashPage();
    }
    /// <summary>
    /// Callback from carUnlockTypePanel; the car is marked owned before FreashPage so the refresh
    /// takes the unlocked branch and hides CarLock.
    /// </summary>
    void UnlockCarSuccess () {
        GetNowCar ().isunlock = true;
        CarControl.FreshView (false);

        FreashPage ();
        MasterAudio.PlaySound ("Buy");
    }
    
    //选择车辆
    public string currentModeUseCar { get {
            if (ModeInfo.GetSington().IsInFreeMode) {
                return Main.Sington().GetUserData().freeRunModeCar;
            } else if (ModeInfo.GetSington().IsInThirdMode) {
                return Main.Sington().GetUserData().thirdModeCar;
            }
            return Main.Sington().GetUserData().normalModeCar;
        } set {
            if (ModeInfo.GetSington().IsInFreeMode) {
                Main.Sington().GetUserData().freeRunModeCar=value;
            } else if (ModeInfo.GetSington().IsInThirdMode) {
                Main.Sington().GetUserData().thirdModeCar=value;
            }else {
                Main.Sington().GetUserData().normalModeCar=value;
            }
        }
    }
    /// <summary>
    /// Saves the selected key as both the global nowcar and the current mode's car, reverts any
    /// locked preview, then loads the ingame scene directly in free mode or opens the level panel
    /// otherwise.
    /// </summary>
    public void Play () {

         Main.Sington ().GetUserData ().nowcar = GetNowCar ().Key;
         currentModeUseCar= GetNowCar ().Key;
        CheckCarSurface ();
        if (ModeInfo.GetSington ().IsInFreeMode) {
            Loading.LoadScene ("ingame", "Loading");
        } else {
            LevelAndScenePanelControl.instance.Show();
        }
    }

    void GoShop () {
        WidgetManager.Instance.Push (WidgetName.ShopPanle, true, false, false, false, true);
    }

    /// <summary>
    /// Switches to the Paint tab, jumps the scroller to the current paint and calls PaintDragEnd
    /// directly so that item is applied as if the scroller had settled there. OilPanel is hidden
    /// after that refresh.
    /// </summary>
    public void PaintClick () {
        currentState = GarageState.Paint;
        UITween.ShowTween ("PaintBanner");
        UITween.HideTween ("WheelBanner");
        UITween.HideTween ("BuyCarBanner");
        UITween.HideTween ("UpgardeBanner");
        paintButton.SetChoosed (true);
        wheelButton.SetChoosed (false);
        upgredeButton.SetChoosed (false);
        buyCarButton.SetChoosed (false);
        int i = GetNowPaintNumber();
        paintItemControl.JumpTo(i);

        PaintDragEnd(i);
        ToogleShuLine(true);
        UITween.SetTweenHide("OilPanel");
    }

    /// <summary>
    /// Tolerates a null ShuLine and writes enabled only when it changes.
    /// </summary>
    void ToogleShuLine(bool flag) {
        if (ShuLine != null) {
            if (ShuLine.enabled != flag) {
                ShuLine.enabled = flag;
            }
        }
    }

    /// <summary>
    /// Wheel counterpart of PaintClick, using the wheel banner, scroller and WheelDragEnd.
    /// </summary>
    public void WheelClick () {
        currentState = GarageState.Wheel;
        UITween.HideTween ("PaintBanner");
        UITween.ShowTween ("WheelBanner");
        UITween.HideTween ("BuyCarBanner");
        UITween.HideTween ("UpgardeBanner");
        paintButton.SetChoosed (false);
        wheelButton.SetChoosed (true);
        upgredeButton.SetChoosed (false);
        buyCarButton.SetChoosed (false);

        int i= GetNowWheelNumber();
        wheelControl.JumpTo(i);

        WheelDragEnd(i);
        ToogleShuLine(true);
        UITween.SetTweenHide("OilPanel");
    }

    /// <summary>
    /// Unlike the other tabs it neither jumps a scroller nor refreshes the page; it closes any open
    /// WatchAdToUnlockItem info and hides ShuLine.
    /// </summary>
    public void UpgradeClick () {
        currentState = GarageState.Upgrade;
        UITween.HideTween ("PaintBanner");
        UITween.HideTween ("WheelBanner");
        UITween.HideTween ("BuyCarBanner");
        UITween.ShowTween ("UpgardeBanner");

        UITween.SetTweenHide("OilPanel");
        paintButton.SetChoosed (false);
        wheelButton.SetChoosed (false);
        upgredeButton.SetChoosed (true);
        buyCarButton.SetChoosed (false);
        WatchAdToUnlockItem.CloseInfo();
        ToogleShuLine(false);
    }
    
    /// <summary>
    /// currentState is set to Vehicle before FreashPage, so the refresh restores OilPanel for an
    /// owned car.
    /// </summary>
    public void BuyCarClick () {

        currentState = GarageState.Vehicle;
        UITween.HideTween ("PaintBanner");
        UITween.HideTween ("WheelBanner");
        UITween.ShowTween ("BuyCarBanner");
        UITween.HideTween ("UpgardeBanner");
        paintButton.SetChoosed (false);
        wheelButton.SetChoosed (false);
        upgredeButton.SetChoosed (false);
        buyCarButton.SetChoosed (true);
        
        ToogleShuLine(true);
        CarControl.FreshView (false);
        FreashPage ();
        
        WatchAdToUnlockItem.CloseInfo();
    }

}

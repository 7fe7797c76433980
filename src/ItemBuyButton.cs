/*
 * One cell of an item list for a wheel, paint or car. LoadData stores the item record and draws it
 * locked or unlocked; a tap reports to the owning ItemListCtrl, then selects, applies or offers to
 * buy the item. Buying with coins or through the ad route marks the record unlocked and redraws
 * the cell.
 */
using UnityEngine;
using UnityEngine.UI;

public class ItemBuyButton : MonoBehaviour {
    public enum ItemType {
        wheel,
        paint,
        car
    }
    /// <summary>
    /// Owning list; CheckSelect and NowItemIndex decide which cell counts as selected.
    /// </summary>
    public ItemListCtrl datalist;
    public int nowIndex;
    public Image SelectImage;
    public Image paintColor;
    public Image button;
    public Image carlock;
    public Text needmoney;
    public GameDataEditor.GDEItemData data;
   
    public ItemType type;
    public NewUnlockItem buyUnlcokButton;
    public void LoadData (GameDataEditor.GDEItemData ndata) {
        data = ndata;
        if (data.isunlock) {
            SetUnLock ();
        } else {
            SetLock ();
        }
    }
	
    /// <summary>
    /// CheckSelect runs first for every tap. An unlocked car needs two taps: the first selects its
    /// index, the second applies it. A locked car is only selected, closing a buy button left open
    /// for another item, while a locked paint or wheel shows the buy button with its coin price and
    /// an ad path.
    /// </summary>
    public void OnClick (bool isSound = true) {
        datalist.CheckSelect (this);
        if (data.isunlock) {
            if (type == ItemType.car) {
                if (datalist.NowItemIndex != nowIndex) {
                    datalist.NowItemIndex = nowIndex;
                } else {
                    ChangeData (this, isSound);
                }
            } else {
                ChangeData (this, isSound);
            }
            buyUnlcokButton.HideButton();
        } else {
            if (type == ItemType.car) {
                if (datalist.NowItemIndex != nowIndex) {
                    datalist.NowItemIndex = nowIndex;
                }
                buyUnlcokButton.HideButton();
            } else {
                buyUnlcokButton.SetMoneyButton(data.money.ToString(), BuyYes, WatchBuyOk);
            }
        }
    }
    /// <summary>
    /// Shared success path for the ad route and BuyYes: unlocks the record, redraws the cell as
    /// owned and closes the buy button.
    /// </summary>
    void WatchBuyOk() {
        data.isunlock = true;
        SetUnLock();
        ChangeData(this, true);

        buyUnlcokButton.HideButton();
        DarkTonic.MasterAudio.MasterAudio.PlaySound("Buy");
    }
    void ChangeData (ItemBuyButton item, bool isSound) {
        switch (type) {
            case ItemType.paint:
                break;
            case ItemType.wheel:
                break;
        }
    }

    /// <summary>
    /// With enough money the price is deducted before unlocking; otherwise an info window offers
    /// the shop. Example: 120 coins against a price of 150 leaves the money unchanged and shows the
    /// prompt.
    /// </summary>
    void BuyYes () {
        if (Main.Sington().GetUserData().money>=data.money) {
            Main.Sington().GetUserData().money -=data.money;
            WatchBuyOk();
        }  else {
            InfoWindowsCtrl.AddInfo(gameObject, "Not enough coins!\nDo you want to buy some?", "GoShop", false);
        }
    }
    void GoShop () {
        GameWindowInterface.OpenWindow(GameWindow.Shop,false);
    }

    /// <summary>
    /// Paint cells show the item colour at full alpha; wheel and car cells show their icon from
    /// Resources/Icon. Every locked cell gets a half-grey button, the lock icon and the price text.
    /// </summary>
    void SetLock () {
        Color mycolor = data.paintcolor;
        if (type == ItemType.paint) {
            mycolor.a = 1;
            paintColor.color = mycolor;
        }

        if (type == ItemType.wheel) {
            mycolor = Color.white * 0.5f;
            mycolor.a = 1;
            paintColor.sprite = Resources.Load<Sprite> ("Icon/" + data.icon);
        }

        if (type == ItemType.car) {
            mycolor = Color.white * 0.5f;
            mycolor.a = 1;
            paintColor.sprite = Resources.Load<Sprite> ("Icon/" + data.icon);
        }

        mycolor = Color.white * 0.5f;
        mycolor.a = 1;
        button.color = mycolor;
        carlock.gameObject.SetActive (true);
        needmoney.text = string.Empty + data.money;
    }

    /// <summary>
    /// Undoes SetLock: paint cells take the item colour, wheel and car cells show their icon in
    /// plain white, and the lock icon is hidden.
    /// </summary>
    void SetUnLock () {
        paintColor.color = data.paintcolor;

        if (type == ItemType.wheel) {
            paintColor.sprite = Resources.Load<Sprite> ("Icon/" + data.icon);
            paintColor.color = Color.white;
        }

        if (type == ItemType.car) {
            paintColor.sprite = Resources.Load<Sprite> ("Icon/" + data.icon);
            paintColor.color = Color.white;
        }

        button.color = Color.white;
        carlock.gameObject.SetActive (false);
    }
}

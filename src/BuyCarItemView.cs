/*
 * Car cell that adds a gift marker when the car's unlock type allows gift unlocking. It also shows
 * a new-car flag, but only for a locked car marked to show it; a click scrolls the cell into
 * place.
 */
using UnityEngine;
using GameDataEditor;

public class BuyCarItemView : ScrollerElementViewBase<GDECarData>
{
	public GameObject giftImage;
    public GameObject additionCarFlag;

    public override void RefreshCellView()
	{
		base.RefreshCellView ();
		if (UnlockTypePanel.GiftUnlockAvailable (_data.unLockItem.unlockType)) {
			giftImage.SetActive (true);
		} else {
			giftImage.SetActive (false);
		}
        // The flag is optional: when it is unassigned, the new-car check is skipped.
        if(additionCarFlag != null) additionCarFlag.SetActive(!_data.isunlock && _data.showNewCarFlag);
	}

	public override void OnClick ()
	{
		OnClick_Jump ();
	}

}

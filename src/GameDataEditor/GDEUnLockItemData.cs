using System.Collections.Generic;
using UnityEngine;

namespace GameDataEditor
{
    /// <summary>
    /// How something is unlocked or sold: the unlock type, what kind of item it gives, its coin
    /// price or pack size, its store purchase id and its place in the purchase lists (-1: not listed).
    /// </summary>
    [System.Serializable]
    public class GDEUnLockItemData : IGDEData
    {
        [SerializeField] private GDEUnlockTypeData _unlockType;
        private static string unlockTypeKey = "unlockType";
        [SerializeField] private GDEItemTypeData _itemType;
        private static string itemTypeKey = "itemType";
        [SerializeField] private int _coin;
        private static string coinKey = "coin";
        [SerializeField] private string _purchaseId;
        private static string purchaseIdKey = "purchaseId";
        [SerializeField] private int _firstPurchaseListOrder;
        private static string firstPurchaseListOrderKey = "firstPurchaseListOrder";
        [SerializeField] private int _outletsPurchaseListOrder;
        private static string outletsPurchaseListOrderKey = "outletsPurchaseListOrder";

        public override void LoadFromDict(string dataKey, Dictionary<string, object> dict)
        {
            _key = dataKey;
            if (dict != null)
            {
                dict.TryGetCustom(unlockTypeKey, out _unlockType);
                dict.TryGetCustom(itemTypeKey, out _itemType);
                dict.TryGetInt(coinKey, out _coin);
                dict.TryGetString(purchaseIdKey, out _purchaseId);
                dict.TryGetInt(firstPurchaseListOrderKey, out _firstPurchaseListOrder);
                dict.TryGetInt(outletsPurchaseListOrderKey, out _outletsPurchaseListOrder);
            }
            LoadFromSavedData(dataKey);
        }

        // Nothing here is changed by the game, so nothing is saved.
        public override void LoadFromSavedData(string dataKey)
        {
            _key = dataKey;
        }

        public GDEUnlockTypeData unlockType { get { return _unlockType; } }
        public GDEItemTypeData itemType { get { return _itemType; } }
        public int coin { get { return _coin; } }
        public string purchaseId { get { return _purchaseId; } }
        public int firstPurchaseListOrder { get { return _firstPurchaseListOrder; } }
        public int outletsPurchaseListOrder { get { return _outletsPurchaseListOrder; } }
    }
}

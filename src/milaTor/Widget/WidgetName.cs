/*
 * Defines the identifiers for the game's widgets and panels, with None as zero and every other
 * member numbered in order from one.
 */
using UnityEngine;

namespace milaTor.Widget
{
    // Name of widgets
    public enum WidgetName
    {
        /// <summary>
        /// A default-initialized WidgetName equals None.
        /// </summary>
        None = 0,

        /// <summary>
        /// TopBar is 1, and each later member is one higher, so inserting or reordering members
        /// renumbers all later ones.
        /// </summary>
        TopBar,
        ShopPanle,
        GoldShopPanel,
        SettingPanel,
        DailyPanel,
        LevelSelectPanel,
        FirstPurchasePanel,
        FirstPurchaseTipPanel,
        StuntPanel,
        SubmitPanel,
        HighScorePanel,
        GeneraLeaderBoardPanel,
        ModesSelectPanel,
        DialogPanel,
        AchievementPanel,
        ScenePanel,
        SpinPrizeWheelPanel,
        OutletsPanel,
        OutletsTipPanel,
        RemoveAdTipPanel,
        PurchaseRemoveAdPanel,
        PhotoPanel,
        SpecialOfferScroll,
        CompositeShops,
        InfoContact,
        UnlockAniamtion,
        PlayerSelect,
        SavemePanel,
        Cover,
        PlayerClaimDialog,
        ChristmasTip,
        /// <summary>
        /// The last member, SettingMenu, is 32.
        /// </summary>
        SettingMenu,
    }
}

/*
 * Exposes the garage's car list as the data source, so the shared scroller shows one purchasable
 * cell per car.
 */
using UnityEngine;
using GameDataEditor;
using System.Collections.Generic;

public class BuyCarControl : ScrollerControlBase<GDECarData, BuyCarItemView>
{
    public override List<GDECarData> targetList
    {
        get
        {
            return garage.cars;
        }
    }
}

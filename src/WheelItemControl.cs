/*
 * Lists the wheels of the garage's current car in the scroller.
 */
using UnityEngine;
using GameDataEditor;
using System.Collections.Generic;

public class WheelItemControl : CarItemsControlBase
{
    public override List<GDEItemData> targetList
    {
        get
        {
            return garage.cars[garage.nowCar].wheel_list;
        }
    }

}

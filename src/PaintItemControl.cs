/*
 * Lists the paints of the garage's current car in the scroller.
 */
using UnityEngine;
using GameDataEditor;
using System.Collections.Generic;

public class PaintItemControl : CarItemsControlBase
{
    public override List<GDEItemData> targetList
    {
        get
        {
            return garage.cars[garage.nowCar].paint_list;
        }
    }

}

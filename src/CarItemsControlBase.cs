/*
 * Base for the wheel and paint scrollers; it binds item data to CarItemsView cells.
 */
using UnityEngine;
using GameDataEditor;

public class CarItemsControlBase : ScrollerControlBase<GDEItemData, CarItemsView>
{
}

using System.Collections.Generic;
using UnityEngine;
using GameDataEditor;

/// <summary>
/// Offer to unlock every car; shown only while a car is still locked.
/// </summary>
public class UnlockAllItems_Cars : MonoBehaviour {
    public void SetDatas(List<GDECarData> cars) {
        gameObject.SetActive(cars.Exists(c => !c.isunlock));
    }
}

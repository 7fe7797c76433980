/*
 * Builds a column or row of item buttons by cloning a hidden template under a panel, placing each
 * clone at a fixed offset from the template's position. The first CreatList call builds the
 * buttons and sets isFreash, so any later call only reloads data into the buttons already made.
 * Car data is first converted into item data, then goes through the same build path and selects a
 * default entry. CheckSelect keeps exactly one button's highlight on, matched by reference.
 */
using System.Collections.Generic;
using DarkTonic.MasterAudio;
using UnityEngine;

public class ItemListCtrl : MonoBehaviour
{
    public RectTransform plane;
    public GameObject copyobj;
    public List<GameObject> list = new List<GameObject>();

    Vector2 startpos;
    public Vector2 offectDistance;
    public int NowItemIndex = -1;
    public bool isScroll;
    /// <summary>
    /// Once true, CreatList and CreateCarList stop cloning and take their refresh paths instead.
    /// </summary>
    public bool isFreash;
    public ItemType itemType;
    public List<ItemBuyButton> itemlist = new List<ItemBuyButton>();

    void Start()
    {
        // The template stays hidden; only its clones are switched on.
        copyobj.SetActive(false);
    }

    /// <summary>
    /// 默认第一次选择
    /// </summary>
    /// <param name="index"></param>
    public void DefaultOnCilic(int index)
    {
        itemlist[index].OnClick(false);
    }
    /// <summary>
    /// 默认选择指定道具
    /// </summary>
    /// <param name="item"></param>
    public void DefaultOnCilic(GameDataEditor.GDEItemData item)
    {
        // If no key matches, index stays 0, so the first button is selected.
        int index = 0;
        for (int i = 0; i < itemlist.Count; i++)
        {
            if (itemlist[i].data.Key == item.Key)
            {
                index = i;
                break;
            }
        }
        Debug.Log("当前选择道具" + itemType.ToString() + "-" + index);
        DefaultOnCilic(index);
    }
    public void CreatList(List<GameDataEditor.GDEItemData> datas)
    {
        if (isFreash)
        {
            // FreashData reloads the button at each data index, so the data list must not be
            // longer than the one first built, or itemlist[i] throws.
            FreashData(datas);
            return;
        }
        Debug.Log(transform.name+"创建列表:"+itemType.ToString());
        list = new List<GameObject>();
        startpos = copyobj.GetComponent<RectTransform>().anchoredPosition;
        //设置滚动
        if (isScroll)
        {
            // The height is the item count times the vertical step, e.g. 5 items with
            // offectDistance.y = -120 gives a 140 by 600 panel.
            plane.sizeDelta = new Vector2(140, datas.Count * Mathf.Abs(offectDistance.y));
            plane.GetComponent<UnityEngine.UI.Image>().enabled = false;
        }
        
        for (int i = 0; i < datas.Count; i++)
        {
            //创建对象
            GameObject go = GameObject.Instantiate(copyobj);
            go.transform.SetParent(plane);
            go.transform.localScale = Vector3.one;
            go.SetActive(true);
            go.name = "ItemListInfo_["+i+"]";
            // Each clone is shifted by i steps from the template, e.g. start (0, 0) and offset (0,
            // -120) put item 2 at (0, -240).
            go.GetComponent<RectTransform>().anchoredPosition = new Vector2(startpos.x + i * offectDistance.x, startpos.y + i * offectDistance.y);

            //设置完成后
            ItemBuyButton item = go.GetComponent<ItemBuyButton>();


            item.nowIndex = i;
            list.Add(go);
            itemlist.Add(item);
            item.LoadData(datas[i]);

        }

        // Marks the list as built, so the next call takes the FreashData path.
        isFreash = true;
    }
    public void FreashData(List<GameDataEditor.GDEItemData> datas)
    {
        isFreash = true;

        //创建初始化信息
        for (int i = 0; i < datas.Count; i++)
        {
            itemlist[i].LoadData(datas[i]);
        }

    }


    /// <summary>
    /// 用车辆数据创建car列表
    /// </summary>
    /// <param name="datas"></param>
    public void CreateCarList(List<GameDataEditor.GDECarData> datas,int index=0)
    {
        if (isFreash)
        {
            FreashCarData();
            return;
        }
        //从车数据创建成道具数据
        List<GameDataEditor.GDEItemData> data = new List<GameDataEditor.GDEItemData>();
        for (int i = 0; i < datas.Count; i++)
        {
            data.Add(CreateItemData(datas[i]));
        }

        CreatList(data);
        //Deafult First Select
        DefaultOnCilic(index);

    }
    public void FreashCarData()
    {
    }

    /// <summary>
    /// 根据车辆数据创建道具数据
    /// </summary>
    /// <param name="data"></param>
    /// <returns></returns>
    public GameDataEditor.GDEItemData CreateItemData(GameDataEditor.GDECarData data)
    {
        // Copies only the key, unlock state and price, reuses the key as the icon name and fixes
        // the paint colour to white.
        GameDataEditor.GDEItemData itemdata = new GameDataEditor.GDEItemData(data.Key);
        itemdata.isunlock = data.isunlock;
        itemdata.money = data.money;
        Debug.Log(data.Key+":"+data.money);
        itemdata.paintcolor = Color.white;
        itemdata.icon = data.Key;
        return itemdata;
    }
    /// <summary>
    /// 切换选中道具
    /// </summary>
    public void CheckSelectItem()
    { 
    }
    public void CheckSelect(ItemBuyButton item)
    {
        for (int i = 0; i < itemlist.Count; i++)
        {
            if (item == itemlist[i])
            {
                // Only the button passed in shows its highlight; every other one is turned off.
                itemlist[i].SelectImage.enabled = true;
            }
            else
            {
                itemlist[i].SelectImage.enabled = false;
            }
        }
    }

    public enum ItemType
    {
        paint,
        wheel,
        car
    }
}

/*
 * A level-select window that runs only when its isThirdMode flag matches the current mode. On
 * Start it filters the LevelData keys down to that mode and works out the page count. It then
 * opens on the page of the last level played in that mode, builds one LevelIcon per key and
 * optionally builds clickable page headers. Update watches Page for page changes and refreshes the
 * arrow buttons and page-hint dots. Opening and closing run through a tween, and the close is held
 * back until the hide animation ends.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UITween_OldVersion;

using GameDataEditor;
using UnityEngine.Events;

public class LevelSelect : GameWindowInterface
{
	public LevelListMaker maker;
	public bool isThirdMode;

	public SelectType1 pageSelect;

	public Button[] prePageButtons;
	public Button[] nextPageButtons;

	public LevelListMaker headerMaker;
	public List<LevelPage> pageHeaders = new List<LevelPage>();

	public Transform pageHeaderTrailItem;
	public string pageHeaderFormat = "{0} - {1}";

	public UITween WindowAnim;
	public string tableName = "LevelData";
	public string containKeys = "school";

	public Image pageHintImage;
	public float offectx = 10;
	public Sprite pageActivateSprite, pageNoActivateSprite;

	private List<Image> pagelist = new List<Image>();
	public SelectType1 Page;

	private int nowPageIndex = 0;

	void Start()
	{
		if (ModeInfo.GetSington().IsInThirdMode != isThirdMode)
		{
			// A window for the other mode skips all setup.
			return;
		}
		List<string> onlyOneModeKeys = new List<string>();
		var allKeys = GDEDataExtensions.GetKeysList(tableName);
		foreach (var key in allKeys)
		{
			// In third mode, keys that do not contain containKeys are kept; otherwise only keys
			// that contain it are kept.
			if (!key.Contains(containKeys) && ModeInfo.GetSington().IsInThirdMode
			    || key.Contains(containKeys) && !ModeInfo.GetSington().IsInThirdMode)
			{
				onlyOneModeKeys.Add(key);
			}
		}

		// For example, 25 keys at 10 per page give ceil(2.5) = 3 pages.
		int count = Mathf.CeilToInt(onlyOneModeKeys.Count / (float) maker.GetPageCountPer());
		pageSelect.maxPage = count;
		//when first in to the page
		pageSelect.nowPage = maker.GetLevelPage(Main.Sington().GetUserData().nowlevel);
		if (!ModeInfo.GetSington().IsInThirdMode)
		{
			pageSelect.nowPage = maker.GetLevelPage(Main.Sington().GetUserData().schoolLevel);
		}
		else
		{
			pageSelect.nowPage = maker.GetLevelPage(Main.Sington().GetUserData().professionLevel);
		}

		UnityEngine.Debug.Log("level keys count :" + onlyOneModeKeys.Count);
		var levels = maker.MakeList(onlyOneModeKeys.Count);
		for (int i = 0; i < levels.Count; i++)
		{
			GameDataEditor.GDELevelDataData data;
			// Icon i is paired with filtered key i, in the order the keys were listed.
			onlyOneModeKeys[i].TryGetCustom(out data);

			var icon = levels[i].GetComponent<LevelIcon>();
			icon.data = data;
			if (!isThirdMode)
			{
				// The key's first 11 characters (5 in third mode) are dropped and the rest parsed
				// as the level number, so keys not in that shape make int.Parse throw.
				icon.level = int.Parse(data.Key.Remove(0, 11));
			}
			else
			{
				icon.level = int.Parse(data.Key.Remove(0, 5));
			}

			icon.starCount = data.nowStars;
			if (!data.isunlock)
			{
				icon.SetLock();
			}
			else
			{
				icon.SetUnLock();
			}
		}
		FreshPageState();

		if (headerMaker != null)
		{
			pageHeaders = headerMaker.MakeList<LevelPage>(pageSelect.maxPage);
			for (int i = 0; i < pageHeaders.Count; i++)
			{
				if (pageHeaders[i].pageHeader != null)
				{
					// With 10 levels per page and 25 levels, header 0 reads "1 - 10" and header 2
					// reads "21 - 25".
					pageHeaders[i].pageHeader.text = string.Format(pageHeaderFormat, i * pageSelect.elementsCountPerPage + 1,
						Mathf.Min((i + 1) * pageSelect.elementsCountPerPage, levels.Count));
				}

				if (pageHeaders[i].button != null)
				{
					var targetIndex = i;//LamDa 表达式引用,所以要中转变量
					pageHeaders[i].button.onClick.AddListener(() =>
					{
						pageSelect.SetAndClampNowPageIndex(targetIndex);
					});
				}
			}
			if (pageHeaderTrailItem != null)
			{
				// Moves the trailing item behind all the generated headers.
				pageHeaderTrailItem.SetAsLastSibling();
			}
			FreshPageHeaderState();
			// After this, page changes keep the matching header highlighted.
			pageSelect.pageChangeEvent.AddListener(FreshPageHeaderState);
		}
	}
	private void FreshPageHeaderState()
	{
		if (pageHeaders.Count == 0)
		{
			return;
		}
		int nowPageIdx = pageSelect.nowPage;
		for (int i = 0; i < pageHeaders.Count; i++)
		{
			pageHeaders[i].ToggleState(i == nowPageIdx);
		}
	}

	override public void OpenWindow()
	{
		// Clearing the listeners stops a close callback that is still pending from firing after
		// the window is reopened.
		WindowAnim.OnOver.RemoveAllListeners();
		base.OpenWindow();
		WindowAnim.SetShow();
		WindowAnim.Show();
	}

	override public void CloseWindow()
	{
		WindowAnim.OnOver.RemoveAllListeners();
		// base.CloseWindow runs only once the hide tween reports that it is over.
		WindowAnim.OnOver.AddListener(() =>
		{
			base.CloseWindow();
		});
		WindowAnim.Hide();
	}

	public void Back()
	{
		CloseWindow();
	}
	//menu pagehint
	public void CreatePageHint()
	{
		pagelist.Add(pageHintImage);
		// The existing image is dot 0, so clones start at 1, each offectx further right; e.g.
		// offectx 10 puts dot 3 at x + 30.
		for (int i = 1; i < Page.maxPage; i++)
		{
			Image img = GameObject.Instantiate(pageHintImage.gameObject).GetComponent<Image>();
			img.transform.parent = pageHintImage.transform.parent;
			Vector3 pos = pageHintImage.GetComponent<RectTransform>().anchoredPosition;
			img.GetComponent<RectTransform>().localScale = Vector3.one;
			pos.x += offectx * i;
			img.GetComponent<RectTransform>().anchoredPosition = pos;
			pagelist.Add(img);
		}

		// nowPageIndex starts at 0 here; Update changes the dots once the page index differs.
		pagelist[nowPageIndex].sprite = pageActivateSprite;
		pagelist[nowPageIndex].SetNativeSize();
	}

	void Update()
	{
		// The arrows, and the page hint dots once made, are refreshed only when the page index
		// changes, not every frame.
		if (nowPageIndex != Page.nowPage)
		{
			nowPageIndex = Page.nowPage;
			FreshPageState();
			for (int i = 0; i < pagelist.Count; i++)
			{
				pagelist[i].sprite = i == nowPageIndex ? pageActivateSprite : pageNoActivateSprite;
				pagelist[i].SetNativeSize();
			}
		}
	}

	public void FreshPageState()
	{
		bool firstPage = pageSelect.nowPage == 0;
		// With one page, both flags are true, so both arrow sets are disabled.
		bool lastPage = pageSelect.nowPage == pageSelect.maxPage - 1;
		SetButtonInteractable(prePageButtons, !firstPage);
		SetButtonInteractable(nextPageButtons, !lastPage);
	}

	static void SetButtonInteractable(Button[] buttons, bool interactable)
	{
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].interactable = interactable;
		}
	}
}

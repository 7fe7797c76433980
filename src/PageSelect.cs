using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Pages the children of content in sibling order, elementsCountPerPage to a page, showing only
/// nowPage's. Children hidden by others (such as a template) are left out. The content follows
/// each frame, so elements made after the page is set, and direct assignment of nowPage, are
/// picked up.
/// </summary>
public class PageSelect : MonoBehaviour {
    public Transform content;
    public int maxPage;
    public int nowPage;
    public int elementsCountPerPage = 4;
    public UnityEvent pageChangeEvent = new UnityEvent();
    List<GameObject> elements = new List<GameObject>();
    int shownPage = -1, shownCount = -1;

    /// <summary>
    /// Rounds up so a partial page counts, e.g. 9 elements at 4 per page give 3 pages.
    /// </summary>
    public void SetMaxPage(int count, int perPage) {
        elementsCountPerPage = perPage;
        maxPage = Mathf.CeilToInt(count / (float)perPage);
    }

    public bool IsPrePageActionAble { get { return nowPage > 0; } }
    public bool IsNextPageActionAble { get { return nowPage < maxPage - 1; } }

    public void PageStep(int step) {
        SetAndClampNowPageIndex(nowPage + step);
    }

    public void SetAndClampNowPageIndex(int index) {
        nowPage = Mathf.Max(Mathf.Min(index, maxPage - 1), 0);
        FreshContent();
    }

    void Update() {
        if (shownPage != nowPage || shownCount != content.childCount) {
            FreshContent();
        }
    }

    void FreshContent() {
        int n = 0;
        for (int i = 0; i < content.childCount; i++) {
            var go = content.GetChild(i).gameObject;
            if (!elements.Contains(go)) {
                if (!go.activeSelf) continue;
                elements.Add(go);
            }
            go.SetActive(n++ / elementsCountPerPage == nowPage);
        }
        shownCount = content.childCount;
        if (shownPage != nowPage) {
            shownPage = nowPage;
            pageChangeEvent.Invoke();
        }
    }
}

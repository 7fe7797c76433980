using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes copies of template under parent in order, and maps level numbers to pages.
/// </summary>
public class LevelListMaker : MonoBehaviour {
    public GameObject template;
    public Transform parent;
    public int countPerPage = 10;

    /// <summary>
    /// The copies are shown and the template hidden.
    /// </summary>
    public List<GameObject> MakeList(int count) {
        var list = new List<GameObject>();
        for (int i = 0; i < count; i++) {
            var go = Instantiate(template, parent);
            go.SetActive(true);
            list.Add(go);
        }
        template.SetActive(false);
        return list;
    }

    public List<T> MakeList<T>(int count) where T : Component {
        return MakeList(count).ConvertAll(go => go.GetComponent<T>());
    }

    public int GetPageCountPer() {
        return countPerPage;
    }

    /// <summary>
    /// Levels count from 1, so at 10 per page levels 1 to 10 are page 0 and level 11 page 1.
    /// </summary>
    public int GetLevelPage(int level) {
        return (level - 1) / countPerPage;
    }
}

/*
 * Shows one level button in either a locked or an unlocked state, with its number and earned
 * stars. Clicking an unlocked icon stores the level in user data for the current mode and loads
 * the matching in-game scene. It then swaps in the opened background and logs the play to
 * analytics.
 */
using DarkTonic.MasterAudio;
using UnityEngine;
using UnityEngine.UI;

public class LevelIcon : MonoBehaviour
{
    public GameDataEditor.GDELevelDataData data;
    public Text levelText;
    public Image lockimage;
    public Image[] stars;
    public Image star;
    public int level;
    public int starCount;
    public bool islock;
    public Sprite openBg;
    public GameObject starBg;
    public bool showLevelTextInlock = true;
    public string levelTextFormat = "Level {0}";

    // Use this for initialization
    void Start()
    {
    }


    // Update is called once per frame
    void Update()
    {
    }

    [ContextMenu("SetLock")]
    public void SetLock()
    {
        islock = true;
        lockimage.enabled = true;
        // Scaling the star group to zero hides it without deactivating it, and SetUnLock restores
        // it to full size.
        star.transform.localScale = Vector3.zero;

        levelText.enabled = showLevelTextInlock;
        // With the default format and level 3, this shows "Level 3".
        levelText.text = string.Format(levelTextFormat,level);
    }

    [ContextMenu("SetUnLock")]
    public void SetUnLock()
    {
        islock = false;
        lockimage.enabled = false;
        star.transform.localScale = Vector3.one;
        levelText.enabled = true;
        levelText.text = string.Format(levelTextFormat, level);
        // For starCount 2 and three star images, the first two turn white and the third gets zero
        // alpha, which makes it invisible.
        for (int i = 0; i < stars.Length; i++)
        {
            if (i < starCount)
            {
                stars[i].color = Color.white;
            }
            else
            {
                stars[i].color = new Color(0.3f, 0.3f, 0.3f, 0f);
            }
        }
    }

    public void OnClick()
    {
        MasterAudio.PlaySound("Menu_Click01");
        if (!islock)
        {
            // nowlevel is set in both modes, and the mode-specific field below is set as well, so
            // LevelSelect can reopen on this level's page.
            Main.Sington().GetUserData().nowlevel = level;

            if (!ModeInfo.GetSington().IsInThirdMode)
            {
                Main.Sington().GetUserData().schoolLevel = level;
            }
            else
            {
                Main.Sington().GetUserData().professionLevel = level;
            }

            if (!ModeInfo.GetSington().IsInThirdMode)
            {
                Loading.LoadScene("ingameSchool", "Loading");
            }
            else
            {
                Loading.LoadScene("ingame", "Loading");

            }



            //换图
            if (openBg != null)
            {
                GetComponent<Image>().sprite = openBg;
                //数字字体
                levelText.gameObject.SetActive(false);
            }

            GoogleAnalyticsV4.instance.LogEvent("PlayLevel", "Level" + level, "money", 0);
        }
    }
}

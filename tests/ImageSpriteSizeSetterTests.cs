/*
 * Tests that ImageSpriteSizeSetter either gives its Image the sprite's native size or scales the
 * sprite down, keeping its aspect ratio, to fit a 96x96 box, never enlarging a smaller sprite. The
 * second test checks that it refits after a sprite change or an outside resize while enabled, and
 * only swaps the sprite while disabled.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class ImageSpriteSizeSetterTests : ScreenTest
{
    static Sprite SpriteOf(int w, int h) { return Sprite.Create(new Texture2D(w, h), new Rect(0, 0, w, h), Vector2.one * 0.5f); }

    ImageSpriteSizeSetter Setter(bool native, Sprite sprite)
    {
        var go = new GameObject("Icon");
        // Keeping the object inactive means the setter's Unity callbacks only run on
        // SetActive(true), after the Image sprite and setNativeSize are already set.
        go.SetActive(false);
        ((RectTransform)go.transform).sizeDelta = new Vector2(96, 96);
        go.AddComponent<Image>().sprite = sprite;
        var setter = go.AddComponent<ImageSpriteSizeSetter>();
        setter.setNativeSize = native;
        go.SetActive(true);
        EngineLoop.Step();
        return setter;
    }

    [Fact]
    public void NativeSizeOrShrunkToFitNeverEnlarged()
    {
        Assert.Equal(new Vector2(200, 50), Setter(true, SpriteOf(200, 50)).rectTransform.sizeDelta);
        // 200x50 into 96x96 scales by 96/200 = 0.48, giving 96x24.
        Assert.Equal(new Vector2(96, 24), Setter(false, SpriteOf(200, 50)).rectTransform.sizeDelta);
        // 40x30 already fits, so it keeps its own size rather than growing to fill the box.
        Assert.Equal(new Vector2(40, 30), Setter(false, SpriteOf(40, 30)).rectTransform.sizeDelta);
    }

    [Fact]
    public void RefitsOnNewSpriteOrResizeAndDisabledOnlySwaps()
    {
        var setter = Setter(false, SpriteOf(200, 50));
        setter.view.sprite = SpriteOf(50, 200);
        EngineLoop.Step();
        // 50x200 scales by 96/200, giving 24x96.
        Assert.Equal(new Vector2(24, 96), setter.rectTransform.sizeDelta);
        setter.rectTransform.sizeDelta = new Vector2(10, 10);
        EngineLoop.Step();
        // The 10x10 resize is undone after one step, so the fit box does not follow the current
        // rect size.
        Assert.Equal(new Vector2(24, 96), setter.rectTransform.sizeDelta);

        setter.enabled = false;
        var big = SpriteOf(300, 300);
        setter.SetSprite(big);
        Assert.Same(big, setter.view.sprite);
        // While disabled, SetSprite changes the sprite but not the size.
        Assert.Equal(new Vector2(24, 96), setter.rectTransform.sizeDelta);
        setter.enabled = true;
        // Re-enabling refits at once, with no Step: 300x300 scales down to 96x96.
        Assert.Equal(new Vector2(96, 96), setter.rectTransform.sizeDelta);
    }
}

/*
 * Fits a UI Image to its sprite. It first resizes the Image to the sprite's native size, then,
 * unless setNativeSize is on, scales it down uniformly to fit inside viewSize, never enlarging it.
 * Update repeats this whenever the sprite changes or the rect drifts from the computed size.
 */
using UnityEngine;
using UnityEngine.UI;
using GameDataEditor;

public class ImageSpriteSizeSetter : MonoBehaviour {

    [SerializeField]
    private Image _view;
    /// <summary>
    /// The Image is looked up lazily on first access; finding it also records the current rect size
    /// as viewSize.
    /// </summary>
    public Image view
    {
        get
        {
            if (_view == null)
            {
                GetTargetComponent();
            }
            return _view;
        }
    }

    public RectTransform rectTransform
    {
        get
        {
            if (view != null)
            {
                return view.rectTransform;
            }
            else
            {
                // Falls back to this object's own transform when there is no Image.
                return transform as RectTransform;
            }
        }
    }
    /// <summary>
    /// When true, the Image simply keeps the sprite's native size.
    /// </summary>
    public bool setNativeSize = true;

    [ReadOnly]
    [SerializeField]
    private Sprite preSprite;

    [ReadOnly]
    [SerializeField]
    private Vector2 targetSize = Vector2.one * 100;

    [ReadOnly]
    [SerializeField]
    private Vector3 sizeScale = Vector2.one;

    [ReadOnly]
    [SerializeField]
    private Vector2 sourceSize = Vector2.one * 100;
    /// <summary>
    /// The bounding box the sprite is fitted into; UpdateViewSizeize overwrites it with the Image's
    /// current rect size.
    /// </summary>
    public Vector2 viewSize = new Vector2(96,96);
    void Reset()
    {
        GetTargetComponent();
    }

    void GetTargetComponent()
    {
        _view = GetComponent<Image>();
        if (_view != null)
        {
            UpdateViewSizeize();
        }
    }
    public void OnEnable()
    {
        // The size is recalculated every time the component is enabled.
        CaculateSize();
    }

	void Awake () {
		
	}
	
	void Start () {
		
	}

    void Update()
    {
        if (view != null)
        {
            // A changed sprite always triggers a recalculation.
            if (preSprite != view.sprite)
            {
                CaculateSize();
            }
            else if (!setNativeSize)
            {
                Vector2 size = view.rectTransform.rect.size;
                // Sizes are compared as truncated integers, so a sub-pixel difference does not
                // trigger a recalculation.
                if((int)size.x != (int)targetSize.x || (int)size.y != (int)targetSize.y)
                {
                    CaculateSize();
                }
            }
        }
    }

    public void SetSprite(Sprite targetSprite)
    {
        view.sprite = targetSprite;
        // While the component is disabled, only the sprite is swapped; OnEnable or Update resizes
        // the Image later.
        if (enabled)
        {
            CaculateSize();
        }
    }

    [ContextMenu("CaculateSize")]
    public void CaculateSize()
    {
        if (view == null)
        {
            return;
        }
        preSprite = view.sprite;
        // Native size comes first, so the measured rect below is the sprite's own size.
        view.SetNativeSize();
        if (!setNativeSize)
        {
            sourceSize = view.rectTransform.rect.size;
            sizeScale = new Vector3(viewSize.x / sourceSize.x, viewSize.y / sourceSize.y, 0);
            // The minimum with 1 blocks enlargement: a 200x100 sprite in a 96x96 box gives scales
            // 0.48 and 0.96, and 0.48 is used; a 50x40 sprite gives scales of 1.92 and 2.4, which
            // are capped at 1.
            float scaleNum = Mathf.Min(1, sizeScale.x, sizeScale.y);
            sizeScale.z = scaleNum;
            // Rounded up, so 200x100 at 0.48 becomes 96x48.
            targetSize = new Vector2(Mathf.CeilToInt(sourceSize.x * scaleNum), Mathf.CeilToInt(sourceSize.y * scaleNum));
            view.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, targetSize.x);
            view.rectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, targetSize.y);
        }
    }
    [ContextMenu("UpdateViewSizeize")]
    public void UpdateViewSizeize()
    {
        if (view == null)
        {
            return;
        }
        viewSize = view.rectTransform.rect.size;
    }
}

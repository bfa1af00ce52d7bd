// Stand-in for the Unity engine (UnityEngine.UI): the UI components Graphic, Image, Text and Button.
// Nothing is drawn: they keep what the scripts set; a Button's onClick is run by whoever clicks it.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public abstract class Graphic : Behaviour
    {
        public Color color = Color.white;

        /// <summary>The RectTransform of this UI object.</summary>
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Image : Graphic
    {
        [System.NonSerialized] Sprite overrideSpriteValue;
        float fill = 1f;

        public Sprite sprite;

        /// <summary>Shown instead of sprite while set; reads back the sprite shown.</summary>
        public Sprite overrideSprite
        {
            get { return overrideSpriteValue != null ? overrideSpriteValue : sprite; }
            set { overrideSpriteValue = value; }
        }

        /// <summary>Part shown of a filled image, kept in 0..1.</summary>
        public float fillAmount { get { return fill; } set { fill = Mathf.Clamp01(value); } }

        /// <summary>Sizes the image to the pixel size of the sprite it shows.</summary>
        public void SetNativeSize()
        {
            Sprite s = overrideSprite;
            if (s != null) rectTransform.sizeDelta = s.rect.size;
        }
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }
}

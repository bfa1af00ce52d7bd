// Stand-in for the Unity engine (UnityEngine.UI): the UI components Graphic, Image, Text, Selectable
// and Button. Nothing is drawn: they keep what the scripts set; a Button's click runs its onClick.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    [RequireComponent(typeof(RectTransform))]
    public abstract class Graphic : Behaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;

        /// <summary>The RectTransform of this UI object.</summary>
        public RectTransform rectTransform { get { return transform as RectTransform; } }
    }

    public class Image : Graphic
    {
        public enum Type { Simple, Sliced, Tiled, Filled }

        [NonSerialized] Sprite overrideSpriteValue;
        float fill = 1f;

        public Sprite sprite;
        public Type type;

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
            if (s != null && rectTransform != null) rectTransform.sizeDelta = s.rect.size;
        }
    }

    public class Text : Graphic
    {
        public string text = "";
        public int fontSize = 14;
        public Font font;
    }

    public class Selectable : Behaviour
    {
        public bool interactable = true;

        /// <summary>Interactable, and no enclosing CanvasGroup forbids it.</summary>
        public bool IsInteractable()
        {
            if (!interactable) return false;
            for (Transform t = transform; t != null; t = t.parent)
            {
                CanvasGroup g = t.GetComponent<CanvasGroup>();
                if (g != null && g.enabled && !g.interactable) return false;
            }
            return true;
        }
    }

    public class Button : Selectable, IPointerClickHandler
    {
        [Serializable]
        public class ButtonClickedEvent : UnityEvent
        {
        }

        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>A click on an active, enabled and interactable button runs onClick.</summary>
        public void OnPointerClick(PointerEventData eventData)
        {
            if (enabled && gameObject.activeInHierarchy && IsInteractable()) onClick.Invoke();
        }
    }
}

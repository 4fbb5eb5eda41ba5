// Plain stand-in of the Unity engine for this project: UI components that hold what is set on them
// (no rendering, no layout), button events and the drag and drop handlers.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (var call in listeners.ToList()) call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
    }

    public sealed class Image : Graphic
    {
        public Sprite sprite;
    }

    public sealed class Text : Graphic
    {
        public string text = "";
        public Font font;
        public int fontSize = 14;
        public TextAnchor alignment;
        public FontStyle fontStyle;
    }

    public sealed class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    public sealed class Toggle : MonoBehaviour
    {
        /// <summary>
        /// A plain field, where setting Unity's isOn raises onValueChanged.
        /// </summary>
        public bool isOn;
    }

    public sealed class Dropdown : MonoBehaviour
    {
        public int value;
    }

    public sealed class Slider : MonoBehaviour
    {
        /// <summary>
        /// A plain field, where Unity clamps a set value to the slider's range and raises
        /// onValueChanged.
        /// </summary>
        public float value;
    }

    public sealed class GraphicRaycaster : Behaviour { }

    public sealed class CanvasScaler : Behaviour
    {
        public enum ScaleMode { ScaleWithScreenSize }
        public enum ScreenMatchMode { MatchWidthOrHeight }

        public ScaleMode uiScaleMode;
        public Vector2 referenceResolution { get; set; }
        public ScreenMatchMode screenMatchMode;
    }

    public sealed class GridLayoutGroup : Behaviour
    {
        public enum Corner { UpperLeft }
        public enum Axis { Horizontal }
        public enum Constraint { Flexible }

        public Vector2 cellSize, spacing;
        public Corner startCorner;
        public Axis startAxis;
        public TextAnchor childAlignment;
        public Constraint constraint;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData { }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler { void OnDrop(PointerEventData eventData); }
}

// Stand-in for Unity's UI and event system (UnityEngine.UI, UnityEngine.EventSystems), which
// can't run here: only the types and members that this project calls.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI {
    public class Text : MonoBehaviour {
        public string text = "";
        public int fontSize = 14;
    }

    public class Image : MonoBehaviour {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public class Button : MonoBehaviour, IPointerClickHandler {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
        public void OnPointerClick(PointerEventData eventData) {
            if (interactable && gameObject.activeInHierarchy) {
                onClick.Invoke();
            }
        }
    }

    public class Dropdown : MonoBehaviour {
        public class DropdownEvent : UnityEvent<int> {
        }
        public DropdownEvent onValueChanged = new DropdownEvent();
        private int current;
        public int value {
            get { return current; }
            set {
                if (value != current) {
                    current = value;
                    onValueChanged.Invoke(value);
                }
            }
        }
    }

    public class Slider : MonoBehaviour {
        /// <summary>
        /// In this stub, value is a plain field, so setting it neither clamps it to a range nor
        /// raises a change event, unlike Unity's Slider.
        /// </summary>
        public float value;
    }
}

namespace UnityEngine.EventSystems {
    public class PointerEventData {
    }

    public interface IPointerDownHandler {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler {
        void OnPointerUp(PointerEventData eventData);
    }

    public interface IPointerClickHandler {
        void OnPointerClick(PointerEventData eventData);
    }
}

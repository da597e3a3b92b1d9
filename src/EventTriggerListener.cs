using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace talsario.WelrirexUI {
    /// <summary>
    /// Reports a pointer's press and release on its GameObject.
    /// </summary>
    public class EventTriggerListener : MonoBehaviour, IPointerDownHandler, IPointerUpHandler {
        public Action<GameObject> onDown, onUp;

        public void OnPointerDown(PointerEventData eventData) {
            onDown?.Invoke(gameObject);
        }
        public void OnPointerUp(PointerEventData eventData) {
            onUp?.Invoke(gameObject);
        }
    }
}

using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace talsario.WelrirexUI {
    /// <summary>
    /// Slides UI panels; made on first use and kept across scenes.
    /// </summary>
    public class UIAnimation : MonoBehaviour {
        private static UIAnimation instance;
        // The running move of each target; a new move of the same target replaces it.
        private Dictionary<RectTransform, IEnumerator> moves = new Dictionary<RectTransform, IEnumerator>();

        public static UIAnimation Instance {
            get {
                if (instance == null) {
                    GameObject go = new GameObject("UIAnimation");
                    DontDestroyOnLoad(go);
                    instance = go.AddComponent<UIAnimation>();
                }
                return instance;
            }
        }
        // After delay seconds the target shows and moves over time seconds, then hides if asked.
        public void TransformPosition(RectTransform target, Vector3 from, Vector3 to, float time, float delay, bool hide = false) {
            if (moves.ContainsKey(target)) {
                StopCoroutine(moves[target]);
            }
            moves[target] = Move(target, from, to, time, delay, hide);
            StartCoroutine(moves[target]);
        }
        IEnumerator Move(RectTransform target, Vector3 from, Vector3 to, float time, float delay, bool hide) {
            for (float t = 0; t < delay; t += Time.deltaTime) {
                yield return null;
            }
            target.gameObject.SetActive(true);
            for (float t = 0; t < time; t += Time.deltaTime) {
                target.localPosition = Vector3.Lerp(from, to, t / time);
                yield return null;
            }
            target.localPosition = to;
            if (hide) {
                target.gameObject.SetActive(false);
            }
        }
    }
}

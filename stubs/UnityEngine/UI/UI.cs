// Stand-in for the engine's UI (UnityEngine.UI) and events (UnityEngine.Events): Text, Image and
// Button keep their values; nothing is drawn. A fade records the alpha asked for.
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) { listeners.Add(call); }

        public void Invoke()
        {
            foreach (UnityAction a in listeners.ToArray())
            {
                try { a(); }
                catch (System.Exception e) { Engine.Log(e, "a listener"); }
            }
        }
    }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        /// <summary>The alpha the last fade went to.</summary>
        public float crossFadeAlpha = 1f;

        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) { crossFadeAlpha = alpha; }
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
        public float fillAmount = 1f;
    }

    public class Button : MonoBehaviour
    {
        public class ButtonClickedEvent : UnityEvent { }

        public bool interactable = true;
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>The host's tap: an active, interactable button calls its listeners.</summary>
        public void Press()
        {
            if (interactable && isActiveAndEnabled) onClick.Invoke();
        }
    }
}

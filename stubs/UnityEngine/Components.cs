// Stand-in for the engine's built-in components and assets (UnityEngine): Camera, Animator,
// ParticleSystem, AudioSource, Collider, Texture, Sprite, RuntimeAnimatorController. Nothing is
// drawn, animated or heard: each records what was asked so the screen and tests can read it.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        /// <summary>The Camera of the object tagged "MainCamera".</summary>
        public static Camera main
        {
            get
            {
                GameObject go = GameObject.FindGameObjectWithTag("MainCamera");
                return go == null ? null : go.GetComponent<Camera>();
            }
        }
    }

    public class Animator : Behaviour
    {
        public string lastTrigger;
        public List<string> triggers = new List<string>();

        public void SetTrigger(string name)
        {
            lastTrigger = name;
            triggers.Add(name);
        }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying;
        public void Play() { isPlaying = true; }
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying;

        public void Play() { isPlaying = true; }
    }

    public class Collider : Component { }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class RuntimeAnimatorController : Object { }
}

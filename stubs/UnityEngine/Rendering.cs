// Stands in for the Unity engine's renderer, camera, screen, animator and audio: nothing is drawn or heard, the state is kept.
namespace UnityEngine
{
    /// <summary>A blank placeholder for an art asset: a name and a size in world units.</summary>
    public class Sprite
    {
        public string name;
        public Bounds bounds;

        public Sprite(string name, float width, float height)
        {
            this.name = name;
            bounds = new Bounds(new Vector3(width, height, 0));
        }
    }

    public class SpriteRenderer : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    public static class Screen
    {
        public static int width { get { return 1080; } }
        public static int height { get { return 1920; } }
    }

    /// <summary>An orthographic camera looking down the z axis.</summary>
    public class Camera : Behaviour
    {
        public float orthographicSize = 5;

        public static Camera main { get { return Engine.MainCamera(); } }

        public Vector3 ScreenToWorldPoint(Vector3 screenPoint)
        {
            float worldHeight = orthographicSize * 2;
            float worldWidth = worldHeight / Screen.height * Screen.width;
            Vector3 centre = transform.position;
            return new Vector3(centre.x + (screenPoint.x / Screen.width - 0.5f) * worldWidth,
                centre.y + (screenPoint.y / Screen.height - 0.5f) * worldHeight,
                centre.z + screenPoint.z);
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string state;

        internal AnimatorStateInfo(string state) { this.state = state; }

        public bool IsName(string name) { return state == name; }
    }

    /// <summary>
    /// Plays named states. A transition given by the host (as an animator-controller asset would
    /// hold it) moves to the next state after its time, while the animator is enabled.
    /// </summary>
    public class Animator : Behaviour
    {
        readonly System.Collections.Generic.Dictionary<string, string> next = new System.Collections.Generic.Dictionary<string, string>();
        readonly System.Collections.Generic.Dictionary<string, float> after = new System.Collections.Generic.Dictionary<string, float>();
        float stateTime;

        public string state { get; private set; } = "";

        public void Play(string stateName)
        {
            if (state != stateName)
            {
                state = stateName;
                stateTime = 0;
            }
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(state);
        }

        public void AddTransition(string from, string to, float seconds)
        {
            next[from] = to;
            after[from] = seconds;
        }

        internal void Advance(float deltaTime)
        {
            if (!enabled || !next.ContainsKey(state))
            {
                return;
            }
            stateTime += deltaTime;
            if (stateTime >= after[state])
            {
                state = next[state];
                stateTime = 0;
            }
        }
    }

    /// <summary>A silent sound.</summary>
    public class AudioClip
    {
        public string name;

        public AudioClip(string name) { this.name = name; }
    }

    /// <summary>Silent.</summary>
    public class AudioSource : Behaviour
    {
        public void PlayOneShot(AudioClip clip, float volumeScale) { }
        public void Play() { }
        public void Stop() { }
    }
}

// Stand-in for the engine's sound, animation, particles and renderers: no sound is made and nothing
// is drawn; what a person would hear goes to Engine.Log, and the states keep their timing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length = 1f;
    }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        public bool mute;
        public float volume = 1f;
        public float minDistance = 1f;
        [NonSerialized] float playingUntil = -1f;

        public bool isPlaying { get { return Time.time < playingUntil; } }

        public void Play()
        {
            if (clip == null || !enabled || !gameObject.activeInHierarchy) return;
            playingUntil = Time.time + clip.length;
            if (!mute) Heard(clip);
        }

        /// <summary>
        /// volumeScale is ignored in this stub, unlike Unity, where it scales the shot's volume.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip != null && !mute && enabled && gameObject.activeInHierarchy) Heard(clip);
        }

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            if (clip != null) Heard(clip);
        }

        static void Heard(AudioClip clip)
        {
            if (AudioListener.volume > 0f) Engine.Log.Add("sound " + clip.name);
        }
    }

    public static class AudioListener
    {
        public static float volume = 1f;
    }

    public enum WrapMode { Default = 0, Once = 1, Loop = 2 }

    public class AnimationClip : Object
    {
        public float length = 1f;
    }

    public class AnimationState
    {
        public WrapMode wrapMode;
        public int layer;
        public float speed = 1f;
        internal float length = 1f, startedAt;
        internal bool playing;

        internal bool IsPlaying { get { return playing && (wrapMode != WrapMode.Once || Time.time - startedAt < length / Mathf.Max(speed, 1e-3f)); } }
    }

    public class Animation : Behaviour
    {
        // The clips the animation holds; a state named after one of them takes its length.
        public AnimationClip[] clips = new AnimationClip[0];
        [NonSerialized] Dictionary<string, AnimationState> states;

        /// <summary>
        /// An unknown name gets a new state in this stub, unlike Unity, where the indexer gives
        /// null.
        /// </summary>
        public AnimationState this[string name]
        {
            get
            {
                if (states == null) states = new Dictionary<string, AnimationState>();
                if (!states.TryGetValue(name, out AnimationState state))
                {
                    state = states[name] = new AnimationState();
                    foreach (AnimationClip c in clips) if (c != null && c.name == name) state.length = c.length;
                }
                return state;
            }
        }

        public bool Play(string animation)
        {
            AnimationState state = this[animation];
            bool running = state.IsPlaying;
            foreach (AnimationState other in states.Values) if (other.layer == state.layer && other != state) other.playing = false;
            // A clip already running goes on; it is not rewound.
            if (!running) { state.playing = true; state.startedAt = Time.time; }
            // This stub returns true even when no clip has the name; Unity returns false then.
            return true;
        }

        /// <summary>
        /// There is no blend in this stub: fadeLength is ignored, while Unity fades over that many
        /// seconds.
        /// </summary>
        public void CrossFade(string animation, float fadeLength) { Play(animation); }
        public void Stop(string name) { this[name].playing = false; }
        public bool IsPlaying(string name) { return this[name].IsPlaying; }
    }

    public class ParticleEmitter : Component
    {
        public bool emit = true;
    }

    public class Renderer : Component
    {
        public bool enabled = true;
    }
}

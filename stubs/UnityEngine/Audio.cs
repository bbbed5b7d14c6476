// Stand-in for the Unity engine's audio: nothing is heard. Play() prints what would sound, and a
// source plays for its clip's length over its pitch in scene time. Clips are read from
// Resources/<name>.wav beside the build output.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public enum AudioRolloffMode
    {
        Linear = 1
    }

    public class AudioSource : Behaviour
    {
        public bool loop;
        public bool playOnAwake = true;
        public float spatialBlend;
        public float minDistance = 1;
        public float maxDistance = 500;
        public AudioRolloffMode rolloffMode;
        public float dopplerLevel = 1;
        public float volume = 1;
        public float reverbZoneMix = 1;
        public float pitch = 1;
        public AudioClip clip;

        double endTime;

        public bool isPlaying => Scene.time < endTime;

        public void Play()
        {
            if (!clip)
            {
                return;
            }
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "play {0} pitch {1:0.###} volume {2:0.###} at {3}", clip.name, pitch, volume, transform.position));
            endTime = Scene.time + clip.length / pitch;
        }
    }

    public enum AudioReverbPreset
    {
        User = 27
    }

    public class AudioReverbZone : Behaviour
    {
        public AudioReverbPreset reverbPreset;
        public float minDistance = 10;
        public float maxDistance = 15;
        public int room;
        public float decayHFRatio;
        public float decayTime;
        public int reverb;
        public float reverbDelay;
        public int reflections;
        public float reflectionsDelay;
        public float diffusion;
        public float density;
    }

    public static class Resources
    {
        static readonly Dictionary<string, AudioClip> loaded = new Dictionary<string, AudioClip>();

        // The same clip for the same name every time; null where there is no file.
        public static Object Load(string path)
        {
            if (!loaded.TryGetValue(path, out AudioClip clip))
            {
                string file = Path.Combine(AppContext.BaseDirectory, "Resources", path + ".wav");
                clip = File.Exists(file) ? new AudioClip { name = path, length = Length(File.ReadAllBytes(file)) } : null;
                loaded[path] = clip;
            }
            return clip;
        }

        // Seconds of sound in a RIFF WAVE file: the data chunk's size over the format's bytes per second.
        static float Length(byte[] wave)
        {
            int bytesPerSecond = 0;
            for (int at = 12; at + 8 <= wave.Length; at += 8 + (BitConverter.ToInt32(wave, at + 4) + 1) / 2 * 2)
            {
                string chunk = Encoding.ASCII.GetString(wave, at, 4);
                if (chunk == "fmt ")
                {
                    bytesPerSecond = BitConverter.ToInt32(wave, at + 16);
                }
                else if (chunk == "data")
                {
                    return (float)BitConverter.ToInt32(wave, at + 4) / bytesPerSecond;
                }
            }
            return 0;
        }
    }
}

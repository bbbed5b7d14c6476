/*
 * Sweeps the settings of an AudioReverbZone on this object, slowly and without end. Start takes
 * the zone, switches it to the User preset and widens its distances. After that, every Update
 * writes the fields below to the zone. Four settings ping-pong between bounds: each adds a fixed
 * step every frame and flips the step's sign at either end. The other settings are rewritten
 * unchanged. Steps are per frame, not per second, so the sweep runs faster at higher frame rates.
 */
using UnityEngine;

public class reverbAnimator: MonoBehaviour
{

    // from: https://docs.unity3d.com/Manual/class-AudioReverbZone.html

    public AudioReverbZone reverbZone;

    // set start values
    int incRoom = 1;
    int rzRoom = -1000; // Room effect level (at mid frequencies) (-10000 - 0, NB Room LF is automatic 0, -10000 - 0. 

    float incDecayHFRatio = 0.001f;
    float rzDecayHFRatio = 0.12f; // Ratio of high frequency decay time relative to the decayTime parameter (0.1 - 2.0)

    float incDecayTime = 0.005f;
    float rzDecayTime = 0.12f; // Reverberation decay time at mid frequencies (0.1 - 15).

    int incReverb = 1;
    int rzReverb = -2000; // Reverberation effect level (at mid frequencies) (-10000 - 2000).

    float incReverbDelay = 0.0001f;
    float rzReverbDelay = 0.001f; // Late reverberation delay time relative to first reflection in seconds (0.0 - 0.1



    int incReflections = 1;
    int rzReflections = -10000; // Reflections effect level (at early delay time) (-10000 - 1000).

    float incReflectionsDelay = 0.0001f;
    float rzReflectionsDelay = 0.1f;// set delay. Reflections delay time (0.0 - 0.3).

    float incDiffusion = 0.01f; 
    float rzDiffusion = 0.1f;   // Reverberation diffusion (echo density) (0.0 to 100.0 as a percentage)

    float incDensity = 0.05f;
    float rzDensity = 50f;      // Reverberation density (modal density) (0.0 - 100.0 as a percentage)

    // Start is called before the first frame update

    void Start()
    {
        // Needs an AudioReverbZone on the same object; without one, reverbZone is null and the
        // first property write throws.
        reverbZone = GetComponent<AudioReverbZone>();

        reverbZone.enabled = true;
        // The User preset makes the zone use the values written each frame instead of a built-in
        // preset's.
        reverbZone.reverbPreset = AudioReverbPreset.User;
        // A full-effect radius of 10000 keeps the listener in the zone's full reverb across a very
        // large space.
        reverbZone.minDistance = 10000f;
        reverbZone.maxDistance = 20000f;
    }

    // Update is called once per frame
    void Update()
    {
        reverbZone.room = rzRoom;

        
        // make them go up incrementally according to the above stats values.
        
        rzDecayHFRatio += incDecayHFRatio;
                // The lower bound of 0.11 sits just under the start of 0.12, so the first frame
                // does not flip. From 0.12 at +0.001 a frame, the ratio reaches 2 after about 1880
                // frames and then heads back.
                if (rzDecayHFRatio <= 0.11f) incDecayHFRatio *= -1;
                if (rzDecayHFRatio >= 2) incDecayHFRatio *= -1;
                reverbZone.decayHFRatio = rzDecayHFRatio;  

        // Example: from 0.12 at +0.005 a frame, decay time reaches 15 after about 2976 frames,
        // roughly 50 seconds at 60 fps.
        rzDecayTime += incDecayTime;
                if (rzDecayTime <= 0.11f) incDecayTime *= -1;
                if (rzDecayTime >= 15) incDecayTime *= -1;
                reverbZone.decayTime = rzDecayTime;
        
        rzReverb += incReverb;
                // to make sound drop end value so that it isn't audible when one is heading off into deep space.

                if (rzReverb <= -2001 ) incReverb *= -1; // so starts at -2000, and hence does not make any noise. This with -1000 for Room is quiet.
                // The value that triggers a flip is still written this frame. Reverb therefore
                // swings over -2001 to 2000, taking about 4000 frames each way.
                if (rzReverb >= 2000 ) incReverb *= -1;
                reverbZone.reverb = rzReverb;       // note that it takes a while for the Decay stuff to take effect.
                reverbZone.reverbDelay = rzReverbDelay;



        rzReflections += incReflections;
                // Reflections start at this lower bound but are already raised to -9999 before the
                // check, so they climb first, taking about 11000 frames to reach 1000.
                if (rzReflections <= -10000) incReflections *= -1;
                if (rzReflections >= 1000) incReflections *= -1;
                reverbZone.reflections = rzReflections;
                reverbZone.reflectionsDelay = rzReflectionsDelay;

        reverbZone.diffusion = rzDiffusion;
                // from docs: Reverberation diffusion (echo density) (0.0 to 100.0 as a percentage)

        reverbZone.density = rzDensity;
                        // Reverberation density (modal density) (0.0 to 100.0 as a percentage)    
    }
}

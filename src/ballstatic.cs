/*
 * Turns each object into a sound-making target. Start loads clips from Resources, sorts them into
 * low, mid and high pools, adds a fully 3D AudioSource, and picks pitch, scale and clip from the
 * name of the parent transform. A collision with an object tagged ball or Player calls playHit,
 * which plays the clip once and hides the object while it sounds. endOfSoundSwitch passes that
 * state to Update, which restores the object and draws a new clip after playback stops. Pressing J
 * switches between random continuous pitches and a just-ratio table. Start must run first because
 * it creates m_audio, and the object needs a parent.
 */
using UnityEngine;

public class ballstatic : MonoBehaviour
{

    /// <summary>
    /// Clip pools filled in Start; chooseClip draws one clip at random from the pool that matches
    /// the parent's name, so each array's length sets its draw range.
    /// </summary>
    AudioClip[] lowSounds = new AudioClip[17];
    AudioClip[] midSounds = new AudioClip[25];
    AudioClip[] highSounds = new AudioClip[26];
    AudioClip[] chords = new AudioClip[38];

    /// <summary>
    /// Pitch multiplier tables; AudioSource.pitch scales playback speed, so 2 sounds an octave
    /// higher and 0.5 an octave lower.
    /// </summary>
    float[] justPitches = new float[12];
    float[] octavesAndFifthsPitches = new float[12];
    float[] thirdsAndSixthsPitches = new float[12];
    float[] octavesThirdsAndSixthsPitches = new float[18];

    /// <summary>
    /// Created in Start with AddComponent, so any source assigned here in the Inspector is
    /// replaced.
    /// </summary>
    public AudioSource m_audio;

    /// <summary>
    /// Each of these is overwritten by Resources.Load in Start; the number in a field name does not
    /// always match the resource it gets, for example stella30 holds stella low 1.
    /// </summary>
    public AudioClip stella1;
    public AudioClip stella2;
    public AudioClip stella3;
    public AudioClip stella4;
    public AudioClip stella5;
    public AudioClip stella6;
    public AudioClip stella7;
    public AudioClip stella8;
    public AudioClip stella9;
    public AudioClip stella10;
    public AudioClip stella11;
    public AudioClip stella12;
    public AudioClip stella13;
    public AudioClip stella14;
    public AudioClip stella15;
    public AudioClip stella16;
    public AudioClip stella17;
    public AudioClip stella18;
    public AudioClip stella19;
    public AudioClip stella20;
    public AudioClip stella21;
    public AudioClip stella22;
    public AudioClip stella23;
    public AudioClip stella24;
    public AudioClip stella25;
    public AudioClip stella26;
    public AudioClip stella27;
    public AudioClip stella28;
    public AudioClip stella29;
    public AudioClip stella30;
    public AudioClip stella31;
    public AudioClip stella32;
    public AudioClip stella33;
    public AudioClip stella34;
    public AudioClip stella35;
    public AudioClip stella36;
    public AudioClip stella37;
    public AudioClip stella38;
    public AudioClip stella39;
    public AudioClip stella40;
    public AudioClip stella41;
    public AudioClip stella42;
    public AudioClip stella43;
    public AudioClip stella44;
    public AudioClip stella45;
    public AudioClip stella46;
    public AudioClip stella47;
    public AudioClip stella48;
    public AudioClip stella49;
    public AudioClip stella50;
    public AudioClip stella51;
    public AudioClip stella52;
    public AudioClip stella53;
    public AudioClip stella54;
    public AudioClip stella55;
    public AudioClip stella56;
    public AudioClip stella57;
    public AudioClip stella58;
    public AudioClip stella59;
    public AudioClip stella60;
    public AudioClip stella61;
    public AudioClip stella62;
    public AudioClip stella63;
    public AudioClip stella64;
    public AudioClip stella65;
    public AudioClip stella66;
    public AudioClip stella67;
    public AudioClip stella68;
    public AudioClip stella69;

    public AudioClip stella70;
    public AudioClip stella71;
    public AudioClip stella72;
    public AudioClip stella73;
    public AudioClip stella74;
    public AudioClip stella75;
    public AudioClip stella76;
    public AudioClip stella77;
    public AudioClip stella78;
    public AudioClip stella79;
    public AudioClip stella80;
    public AudioClip stella81;
    public AudioClip stella82;
    public AudioClip stella83;

    public AudioClip stella84;

    private bool pitchSwitch = false;     //False is for standard temperament and true is for just intonation

    private static float hitFadeSpeed = 0.01f;

    /// <summary>
    /// Set by playHit when a hit starts a sound and cleared by Update once the sound has ended and
    /// the object is restored; it keeps Update from re-enabling an object that was never hit.
    /// </summary>
    private bool endOfSoundSwitch = false;

    /// <summary>
    /// Optional prefab spawned at the hit position for objects that are not under FloorBuilder; if
    /// it is left null, no effect is created.
    /// </summary>
    public GameObject particle;

   

    private Vector3 worldPos;

    private float newRed, newGreen, newBlue;

    Vector3 myPos;

    /// <summary>
    /// Uniform scale chosen in Start from the parent's name and written to localScale.
    /// </summary>
    float xScale;
    float yScale;
    float zScale;
    // Start is called before the first frame update
    void Start()
    {

        // This always logs microtonal mode, because only the J key in Update sets pitchSwitch to
        // true, and Update runs after Start.
        if (pitchSwitch)
        {
            Debug.Log("Now in Just Intonation mode.");
        }
        else
        {
            Debug.Log("Now in Microtonal mode.");
        }

        myPos = transform.position;

        // Resources.Load returns null for a missing resource, so a missing name leaves a null
        // entry in its pool that a later draw can pick.
        stella1 = (AudioClip)Resources.Load("stella1");
        stella2 = (AudioClip)Resources.Load("stella2");
        stella3 = (AudioClip)Resources.Load("stella3");
        stella4 = (AudioClip)Resources.Load("stella4");
        stella5 = (AudioClip)Resources.Load("stella5");
        stella6 = (AudioClip)Resources.Load("stella6");
        stella7 = (AudioClip)Resources.Load("stella7");
        stella8 = (AudioClip)Resources.Load("stella8");
        stella9 = (AudioClip)Resources.Load("stella9");
        stella10 = (AudioClip)Resources.Load("stella10");
        stella11 = (AudioClip)Resources.Load("stella11");
        stella12 = (AudioClip)Resources.Load("stella12");
        stella13 = (AudioClip)Resources.Load("stella13");
        stella14 = (AudioClip)Resources.Load("stella14");
        stella15 = (AudioClip)Resources.Load("stella15");
        stella16 = (AudioClip)Resources.Load("stella16");
        stella17 = (AudioClip)Resources.Load("stella17");
        stella18 = (AudioClip)Resources.Load("stella18");
        stella19 = (AudioClip)Resources.Load("stella19");
        stella20 = (AudioClip)Resources.Load("stella20");
        stella21 = (AudioClip)Resources.Load("stella21");
        stella22 = (AudioClip)Resources.Load("stella22");
        stella23 = (AudioClip)Resources.Load("stella23");
        stella24 = (AudioClip)Resources.Load("stella24");
        stella25 = (AudioClip)Resources.Load("stella25");
        stella26 = (AudioClip)Resources.Load("stella26");
        stella27 = (AudioClip)Resources.Load("stella27");
        stella28 =  (AudioClip)Resources.Load("stella28");

        

        // stella30 to stella39 hold the ten low clips; they go into lowSounds together with
        // stella77 to stella83.
        stella30 =  (AudioClip)Resources.Load("stella low 1");
        stella31 =  (AudioClip)Resources.Load("stella low 2");
        stella32 =  (AudioClip)Resources.Load("stella low 3");
        stella33 =  (AudioClip)Resources.Load("stella low 4");
        stella34 =  (AudioClip)Resources.Load("stella low 5");
        stella35 =  (AudioClip)Resources.Load("stella low 6");
        stella36 =  (AudioClip)Resources.Load("stella low 7");
        stella37 =  (AudioClip)Resources.Load("stella low 8");
        stella38 =  (AudioClip)Resources.Load("stella low 9");
        stella39 =  (AudioClip)Resources.Load("stella low 10");
        stella40 = (AudioClip)Resources.Load("stella mid 1");
        stella41 = (AudioClip)Resources.Load("stella mid 2");
        stella42 = (AudioClip)Resources.Load("stella mid 3");
        stella43 = (AudioClip)Resources.Load("stella mid 4");
        stella44 = (AudioClip)Resources.Load("stella mid 5");
        stella45 = (AudioClip)Resources.Load("stella mid 6");
        stella46 = (AudioClip)Resources.Load("stella mid 7");
        stella47 = (AudioClip)Resources.Load("stella mid 8");
        stella48 = (AudioClip)Resources.Load("stella mid 9");

        // Chord clips come from two name families and are loaded into stella49 to stella62.
        stella49 = (AudioClip)Resources.Load("stella_chord1");
        stella50 = (AudioClip)Resources.Load("stella_chord2");
        stella51 = (AudioClip)Resources.Load("stella_chord3");
        stella52 = (AudioClip)Resources.Load("stella_chord4");
        stella53 = (AudioClip)Resources.Load("stella_chord5");
        stella54 = (AudioClip)Resources.Load("stella_chord6");
        stella55 = (AudioClip)Resources.Load("stella_chord7");
        stella56 = (AudioClip)Resources.Load("stella_chord8");

        stella57 = (AudioClip)Resources.Load("stella chords 1");
        stella58 = (AudioClip)Resources.Load("stella chords 2");
        stella59 = (AudioClip)Resources.Load("stella chords 3");
        stella60 = (AudioClip)Resources.Load("stella chords 4");
        stella61 = (AudioClip)Resources.Load("stella chords 5");
        stella62 = (AudioClip)Resources.Load("stella chords 6");

        stella63 = (AudioClip)Resources.Load("stella high 1");
        stella64 = (AudioClip)Resources.Load("stella high 2");
        stella65 = (AudioClip)Resources.Load("stella high 3");
        stella66 = (AudioClip)Resources.Load("stella high 4");
        stella67 = (AudioClip)Resources.Load("stella high 5");
        stella68 = (AudioClip)Resources.Load("stella high 6");
        stella69 = (AudioClip)Resources.Load("stella high 7");

        stella70 = (AudioClip)Resources.Load("stella-1");
        stella71 = (AudioClip)Resources.Load("stella-2");
        stella72 = (AudioClip)Resources.Load("stella-3");
        stella73 = (AudioClip)Resources.Load("stella-4");
        stella74 = (AudioClip)Resources.Load("stella-5");
        stella75 = (AudioClip)Resources.Load("stella-6");
        stella76 = (AudioClip)Resources.Load("stella-7");
        stella77 = (AudioClip)Resources.Load("stella-01");
        stella78 = (AudioClip)Resources.Load("stella-02");
        stella79 = (AudioClip)Resources.Load("stella-03");
        stella80 = (AudioClip)Resources.Load("stella-04");
        stella81 = (AudioClip)Resources.Load("stella-05");
        stella82 = (AudioClip)Resources.Load("stella-06");
        stella83 = (AudioClip)Resources.Load("stella-07");

        // This pad clip is the only clip chooseClip gives to objects under FloorBuilder.
        stella84 = (AudioClip)Resources.Load("stella_pad_c#4");





        //chords


        chords[0] = stella49;
        chords[1] = stella50;
        chords[2] = stella51;
        chords[3] = stella52;
        chords[4] = stella53;
        chords[5] = stella54;
        chords[6] = stella55;
        chords[7] = stella56;
        chords[8] = stella49;
        chords[9] = stella50;
        chords[10] = stella51;
        chords[11] = stella52;
        chords[12] = stella53;
        chords[13] = stella54;
        chords[14] = stella55;
        chords[15] = stella56;
        chords[16] = stella49;
        chords[17] = stella50;
        chords[18] = stella51;
        chords[19] = stella52;
        chords[20] = stella53;
        chords[21] = stella54;
        chords[22] = stella55;
        chords[23] = stella56;
        chords[24] = stella49;
        chords[25] = stella50;
        chords[26] = stella51;
        chords[27] = stella52;
        chords[28] = stella53;
        chords[29] = stella54;
        chords[30] = stella55;
        chords[31] = stella56;
        chords[32] = stella57;
        chords[33] = stella58;
        chords[34] = stella59;
        chords[35] = stella60;
        chords[36] = stella61;
        chords[37] = stella62;


        //low sounds
        lowSounds[0] = stella30;                //"Stella low1"
        lowSounds[1] = stella31;                //"Stella low2"
        lowSounds[2] = stella32;                //"Stella low 3"
        lowSounds[3] = stella33;                //"Stella low 4"
        lowSounds[4] = stella34;                //"Stella low 5"
        lowSounds[5] = stella35;                //"Stella low 6"
        lowSounds[6] = stella36;                //"Stella low 7"
        lowSounds[7] = stella37;                //"Stella low 8"
        lowSounds[8] = stella38;                //"Stella low 9"
        lowSounds[9] = stella39;                //"Stella low 10"
        lowSounds[10]=stella77;                //"Stella -01"
        lowSounds[11] = stella78;              //"Stella -02"
        lowSounds[12] = stella79;              //"Stella -03"
        lowSounds[13] = stella80;              //"Stella -04"
        lowSounds[14] = stella81;              //"Stella -05"
        lowSounds[15] = stella82;              //"Stella -06"
        lowSounds[16] = stella83;              //"Stella -07"

        //mid sounds
        midSounds[0] = stella1;     //"Stella 1"
        midSounds[1] = stella2;     //"Stella 2"
        midSounds[2] = stella3;     //"Stella 3"
        midSounds[3] = stella4;     //"Stella 4"
        midSounds[4] = stella5;     //"Stella 5"
        midSounds[5] = stella6;     //"Stella 6"
        midSounds[6] = stella7;     //"Stella 7"
        midSounds[7] = stella8;     //"Stella 8"
        midSounds[8] = stella9;     //"Stella 9"
        midSounds[9] = stella40;    //"Stella mid 1"
        midSounds[10] = stella41;   //"Stella mid 2"
        midSounds[11] = stella42;   //"Stella mid 3"
        midSounds[12] = stella43;   //"Stella mid 4"
        midSounds[13] = stella44;   //"Stella mid 5"
        midSounds[14] = stella45;   //"Stella mid 6"
        midSounds[15] = stella46;   //"Stella mid 7"
        midSounds[16] = stella47;   //"Stella mid 8"
        midSounds[17] = stella48;   //"Stella mid 9"
        midSounds[18] = stella70;  //"Stella -1"
        midSounds[19] =  stella71;  //"Stella -2"
        midSounds[20] =  stella72;  //"Stella -3"
        midSounds[21] =  stella73;  //"Stella -4"
        midSounds[22] =  stella74;  //"Stella -5"
        midSounds[23] =  stella75;  //"Stella -6"
        midSounds[24] =  stella76;  //"Stella -7"
       

        //high sounds
        highSounds[0] = stella10;   //Stella 10
        highSounds[1] = stella11;   //Stella 11
        highSounds[2] = stella12;   //Stella 12
        highSounds[3] = stella13;   //Stella 13
        highSounds[4] = stella14;   //Stella 14
        highSounds[5] = stella15;   //Stella 15
        highSounds[6] = stella16;   //Stella 16
        highSounds[7] = stella17;   //Stella 17
        highSounds[8] = stella18;   //Stella 18
        highSounds[9] = stella19;   //Stella 19
        highSounds[10] = stella20;  //Stella 20
        highSounds[11] = stella21;  //Stella 21
        highSounds[12] = stella22;  //Stella 22
        highSounds[13] = stella23;  //Stella 23
        highSounds[14] = stella24;  //Stella 24
        highSounds[15] = stella25;  //Stella 25
        highSounds[16] = stella26;  //Stella 26
        highSounds[17] = stella27;  //Stella 27
        highSounds[18] = stella28;  //Stella 28
        highSounds[19] = stella63;  //"StellaHigh1"
        highSounds[20] = stella64;  //"StellaHigh2"
        highSounds[21] = stella65;  //"StellaHigh3"
        highSounds[22] = stella66;  //"StellaHigh4"
        highSounds[23] = stella67;  //"StellaHigh5"
        highSounds[24] = stella68; //"StellaHigh6"
        highSounds[25] = stella69; //"StellaHigh7"

        

        //just pitches for chords
        justPitches[0] = 0.5f;              //multiply "do"
        justPitches[1] = 0.625f;            //multiply "mi"
        justPitches[2] = 0.75f;             //multiply "so"
        justPitches[3] = 0.83335f;          //multiply "ti"
        justPitches[4] = 1f;                //"do"
        justPitches[5] = 1.25f;             //"mi"
        justPitches[6] = 1.5f;              //"so"
        justPitches[7] = 1.6667f;           //"ti"
        justPitches[8] = 2f;                //"do"
        justPitches[9] = 2.5f;              //"mi"
        justPitches[10] = 3f;               //"so"
        justPitches[11] = 3.3334f;          //"ti"

        //octaves and fifths
        octavesAndFifthsPitches[0] = 0.125f;
        octavesAndFifthsPitches[1] = 0.1875f;
        octavesAndFifthsPitches[2] = 0.25f;
        octavesAndFifthsPitches[3] = 0.375f;
        octavesAndFifthsPitches[4] = 0.5f;
        octavesAndFifthsPitches[5] = 0.75f;
        octavesAndFifthsPitches[6] = 1f;
        octavesAndFifthsPitches[7] = 1.5f;
        octavesAndFifthsPitches[8] = 2f;
        octavesAndFifthsPitches[9] = 3f;
        octavesAndFifthsPitches[10] = 4f;
        octavesAndFifthsPitches[11] = 6f;

        //thirds and sixths
        thirdsAndSixthsPitches[0] = 0.15625f;
        thirdsAndSixthsPitches[1] = 0.2083375f;
        thirdsAndSixthsPitches[2] = 0.3125f;
        thirdsAndSixthsPitches[3] = 0.416675f;
        thirdsAndSixthsPitches[4] = 0.625f;
        thirdsAndSixthsPitches[5] = 0.83335f;
        thirdsAndSixthsPitches[6] = 1.25f;
        thirdsAndSixthsPitches[7] = 1.6667f;
        thirdsAndSixthsPitches[8] = 2.5f;
        thirdsAndSixthsPitches[9] = 3.3334f;
        thirdsAndSixthsPitches[10] = 5f;
        thirdsAndSixthsPitches[11] = 6.6668f;

       // octaves, thirds, and sixths
       octavesThirdsAndSixthsPitches[0] = 0.125f;
        octavesThirdsAndSixthsPitches[1] = 0.15625f;
        octavesThirdsAndSixthsPitches[2] = 0.2083375f;
        octavesThirdsAndSixthsPitches[3] = 0.25f;
        octavesThirdsAndSixthsPitches[4] = 0.3125f;
        octavesThirdsAndSixthsPitches[5] = 0.416675f;
        octavesThirdsAndSixthsPitches[6] = 0.5f;
        octavesThirdsAndSixthsPitches[7] = 0.625f;
        octavesThirdsAndSixthsPitches[8] = 0.83335f;
        octavesThirdsAndSixthsPitches[9] = 1f;
        octavesThirdsAndSixthsPitches[10] = 1.25f;
        octavesThirdsAndSixthsPitches[11] = 1.6667f;
        octavesThirdsAndSixthsPitches[12] = 2f;
        octavesThirdsAndSixthsPitches[13] = 2.5f;
        octavesThirdsAndSixthsPitches[14] = 3.3334f;
        octavesThirdsAndSixthsPitches[15] = 4f;
        octavesThirdsAndSixthsPitches[16] = 5f;
        octavesThirdsAndSixthsPitches[17] = 6.6668f;

        m_audio = gameObject.AddComponent<AudioSource>(); //Add an audio source component to the gameobject that this script is attached to
        m_audio.loop = false;  //This sets the audio to not loop automatically
        m_audio.playOnAwake = false;  //This makes sure the audio does not play automatically when the scene loads
        // spatialBlend 1 makes the source fully 3D; with linear rolloff it plays at full volume
        // within 5 units and fades to silence at 1500, and dopplerLevel 0 keeps movement from
        // bending the pitch.
        m_audio.spatialBlend = 1f;
        m_audio.maxDistance = 1500f;
        m_audio.minDistance = 5f;
        m_audio.rolloffMode = AudioRolloffMode.Linear;
        m_audio.dopplerLevel = 0f;
        m_audio.volume = 0.15f;
        m_audio.reverbZoneMix = 1;
        // Builder10 to Builder40, the parents that draw from lowSounds, get no reverb-zone mix;
        // every other parent keeps 1.
        if (transform.parent.name == "Builder10" || transform.parent.name == "Builder20" || transform.parent.name == "Builder30" || transform.parent.name == "Builder40")
        {
            m_audio.reverbZoneMix = 0;
        }
        // The default pitch is a continuous random value from 0.75 to 1.5; the blocks below can
        // replace it, and the FloorBuilder check comes last, so it wins in either mode.
        m_audio.pitch = Random.Range(0.75f, 1.5f);

        if (pitchSwitch)
        {
            // Random.Range with int bounds excludes the upper bound, so 0 to Length can pick any
            // of the 12 entries.
            m_audio.pitch = justPitches[Random.Range(0, justPitches.Length)];
        }
        if (transform.parent.name == "FloorBuilder")
        {

            // Range(6, 14) with ints gives indices 6 to 13, which limits FloorBuilder pitches to
            // the range 0.5 through 2.5.
            m_audio.pitch = octavesThirdsAndSixthsPitches[Random.Range(6, 14)];

        }

        // Smaller builder numbers get larger objects, from 0.85 for Builder110 up to 1.5 for
        // Builder10; FloorBuilder gets 20 and any unlisted parent gets 1.
        if (transform.parent.name == "Builder110")
        {
            xScale = yScale = zScale = .85f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder100")
        {
            xScale = yScale = zScale = .9f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder90")
        {
            xScale = yScale = zScale = 1f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder80")
        {
            xScale = yScale = zScale = 1.1f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder70")
        {
            xScale = yScale = zScale = 1.15f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder70")
        {
            xScale = yScale = zScale = 1.2f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder60")
        {
            xScale = yScale = zScale = 1.25f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder50")
        {
            xScale = yScale = zScale = 1.3f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder40")
        {
            xScale = yScale = zScale = 1.35f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder30")
        {
            xScale = yScale = zScale = 1.4f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder20")
        {
            xScale = yScale = zScale = 1.45f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "Builder10")
        {
            xScale = yScale = zScale = 1.5f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else if (transform.parent.name == "FloorBuilder")
        {
            xScale = yScale = zScale = 20f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }
        else
        {
            xScale = yScale = zScale = 1f;
            transform.localScale = new Vector3(xScale, yScale, zScale);
        }

       // Runs last, so m_audio already exists when a clip is assigned.
       chooseClip();

   }

    /// <summary>
    /// Assigns a clip by parent name: Builder10 to 40 draw from lowSounds, 50 to 80 from midSounds,
    /// 90 to 110 from highSounds, and FloorBuilder gets stella84; any other parent keeps its
    /// current clip, which on the first call is none.
    /// </summary>
    void chooseClip()
    {
       if(transform.parent.name == "Builder10" || transform.parent.name == "Builder20" || transform.parent.name == "Builder30" || transform.parent.name == "Builder40")
        {
            // Each draw is uniform over the whole pool; Random.Range(0, 17) gives 0 to 16, so the
            // same clip can come up again on the next reset.
            m_audio.clip = lowSounds[Random.Range(0, lowSounds.Length)];
        }
       else if(transform.parent.name == "Builder50" || transform.parent.name == "Builder60" || transform.parent.name == "Builder70" || transform.parent.name == "Builder80")
        {
            m_audio.clip = midSounds[Random.Range(0, midSounds.Length)];
        }
       else if (transform.parent.name == "Builder90" || transform.parent.name == "Builder100" || transform.parent.name == "Builder110")
        {
            m_audio.clip = highSounds[Random.Range(0, highSounds.Length)];
        }
        else if(transform.parent.name == "FloorBuilder")
        {
            m_audio.clip = stella84;
            // Volume follows the assigned clip; since stella84 is assigned just above, the
            // stella84 branch sets 0.01 whenever that clip loaded.
            if (m_audio.clip == stella57 || m_audio.clip == stella61 || m_audio.clip == stella62 )
            {
                m_audio.volume = 0.015f;
            }
            else if (m_audio.clip == stella58 || m_audio.clip == stella59 || m_audio.clip == stella60)
            {
                m_audio.volume = 0.025f;
            }
            else if (m_audio.clip == stella84)
            {
                m_audio.volume = 0.01f;
            }
            else
            {
                m_audio.volume = 0.1f;
            }
                
        }
           

    }

    void OnCollisionEnter(Collision other)
    {
        // Only objects tagged ball or Player start a sound; this if guards the single playHit call
        // below it.
        if (other.gameObject.tag == "ball" || other.gameObject.tag == "Player")

            playHit();
    }

    // Update is called once per frame
    void Update()
    {
            // J toggles pitchSwitch for this instance; every enabled instance reads the same key,
            // so they all switch in the same frame.
            if (Input.GetKeyUp(KeyCode.J))
            {
                if (!pitchSwitch)
                {

                    pitchSwitch = true;
                    Debug.Log("now in just intonation mode");

                }
                else
                {
                    pitchSwitch = false;
                    Debug.Log("now in microtonal mode");
                }
                // FloorBuilder objects keep the pitch chosen in Start; others pick a new pitch,
                // first a continuous value and then, in just mode, a table entry that replaces it.
                if (transform.parent.name != "FloorBuilder")
                {
                    m_audio.pitch = Random.Range(0.75f, 1.5f);
                    if (pitchSwitch)
                    {
                        m_audio.pitch = justPitches[Random.Range(0, justPitches.Length)];
                    }
                }
            }

        if (transform.parent.name != "FloorBuilder")
        {
            // Tumbles the object by a fresh random 0.75 to 1.5 degrees per second about each axis,
            // scaled by deltaTime so the speed does not depend on frame rate.
            transform.Rotate(Random.Range(0.75f, 1.5f) * Time.deltaTime, Random.Range(0.75f, 1.5f) * Time.deltaTime, Random.Range(0.75f, 1.5f) * Time.deltaTime);

            // Restores the object once its sound has stopped: rendering and collisions come back
            // and a new clip is drawn for the next hit, but the pitch is not changed here.
            if (!m_audio.isPlaying && endOfSoundSwitch)
            {
                GetComponent<MeshRenderer>().enabled = true;
                GetComponent<BoxCollider>().enabled = true;
                chooseClip();
               
                endOfSoundSwitch = false;
            }
        }
        else if (transform.parent.name == "FloorBuilder")
        {
            // Same restore as above, without the tumbling rotation.
            if (!m_audio.isPlaying && endOfSoundSwitch)
            {
                GetComponent<MeshRenderer>().enabled = true;
                GetComponent<BoxCollider>().enabled = true;
                chooseClip();

                endOfSoundSwitch = false;
            }
        }






    }

    /// <summary>
    /// Ignores hits while a sound is already playing, so one hit gives one playback. The object
    /// stays hidden with its collider off for the length of the sound until Update brings it back.
    /// Needs MeshRenderer and BoxCollider components on the same object.
    /// </summary>
    public void playHit()
    {
        if (!m_audio.isPlaying)
        {
            m_audio.Play();
            if (transform.parent.name != "FloorBuilder")
            {
                endOfSoundSwitch = true;
                GetComponent<MeshRenderer>().enabled = false;
                GetComponent<BoxCollider>().enabled = false;

                // Unity's object truth check skips the effect when no prefab is assigned.
                if (particle)
                {
                    Instantiate(particle, transform.position, Quaternion.identity);
                }
            }
            else if(transform.parent.name == "FloorBuilder")
            {
                endOfSoundSwitch = true;
                GetComponent<MeshRenderer>().enabled = false;
                GetComponent<BoxCollider>().enabled = false;
            }
        }
    }
}

/*
 * Drives the game's music and sound from the stage number on metaManager and, during stage 2, from
 * the scene and level number on runManager. Start builds one AudioSource per clip on this object,
 * and Update then runs one stage routine each frame. The hellway sources form a small state
 * machine tracked in musicPhase: intros play once, loops repeat, and a phase only moves on when
 * its clip stops, either at its natural end or after its loop flag is cleared so the current pass
 * finishes. Scene changes duck or restore the volumes, and stage 5 plays one last clip before the
 * application quits.
 */
using UnityEngine;

public class DJ : MonoBehaviour
{

    [SerializeField] private ScenesHolder metaManager;
    [SerializeField] private RunManager runManager;

    [SerializeField] private AudioClip fireLoopAC;    
    [SerializeField] private AudioClip ambientLoopAC;
    [SerializeField] private AudioClip youWonAC;
    [SerializeField] private AudioClip gameOverAC;
    [SerializeField] private AudioClip hellwayLayer1Tier1IntroAC;
    [SerializeField] private AudioClip hellwayLayer1Tier1LoopAC;
    [SerializeField] private AudioClip hellwayLayer1Tier2LoopAC;
    [SerializeField] private AudioClip hellwayLayer2Tier3IntroAC;
    [SerializeField] private AudioClip hellwayLayer2Tier3LoopAC;
    [SerializeField] private AudioClip degreeOfHardnessAC;

    private AudioSource fireLoopAS;    
    private AudioSource ambientLoopAS;
    private AudioSource youWonAS;
    private AudioSource gameOverAS;
    private AudioSource hellwayLayer1Tier1IntroAS;
    private AudioSource hellwayLayer1Tier1LoopAS;
    private AudioSource hellwayLayer1Tier2LoopAS;
    private AudioSource hellwayLayer2Tier3IntroAS;
    private AudioSource hellwayLayer2Tier3LoopAS;
    private AudioSource degreeOfHardnessAS;

    private bool volumeIsDecreased;
    /// <summary>
    /// Cleared on the first frame at stage 1, so the stage 1 reset of the sources runs only once
    /// while this component exists.
    /// </summary>
    private bool iHaveKey = true;
    /// <summary>
    /// Makes sure the stage 5 clip is started only once; after that, the quit check at the end of
    /// Update is the only stage 5 logic.
    /// </summary>
    private bool iHaveKeyForDegreeOfHardness = true;

    /// <summary>
    /// Where the hellway music is in its progression; the Tier3 clips come from layer 2, and the
    /// Tier2 loop plays under them.
    /// </summary>
    private enum MusicPhase
    { 
        None = 0,
        Tier1Intro,
        Tier1Loop,
        Tier2Loop,
        Tier3Intro,
        Tier3Loop
    }

    private MusicPhase musicPhase;
    
    /// <summary>
    /// time counts seconds since a win or loss stinger started, and timestamp is the 4 second
    /// window in which justPlayed blocks a replay.
    /// </summary>
    private float time;
    private float timestamp = 4f;
    private bool justPlayed;


    /// <summary>
    /// Unity calls Start before the first Update, so every source exists by the time Update reads
    /// it.
    /// </summary>
    private void Start()
    {
        fireLoopAS = transform.gameObject.AddComponent<AudioSource>();
        fireLoopAS.clip = fireLoopAC;
        fireLoopAS.playOnAwake = false;
        fireLoopAS.loop = true;
        fireLoopAS.volume = 1f;

        ambientLoopAS = transform.gameObject.AddComponent<AudioSource>();
        ambientLoopAS.clip = ambientLoopAC;
        ambientLoopAS.playOnAwake = false;
        ambientLoopAS.loop = true;
        ambientLoopAS.volume = 1f;


        youWonAS = transform.gameObject.AddComponent<AudioSource>();
        youWonAS.clip = youWonAC;
        youWonAS.playOnAwake = false;
        youWonAS.loop = false;
        youWonAS.volume = 1f;

        gameOverAS = transform.gameObject.AddComponent<AudioSource>();
        gameOverAS.clip = gameOverAC;
        gameOverAS.playOnAwake = false;
        gameOverAS.loop = false;
        gameOverAS.volume = 1f;

        hellwayLayer1Tier1IntroAS = transform.gameObject.AddComponent<AudioSource>();
        hellwayLayer1Tier1IntroAS.clip = hellwayLayer1Tier1IntroAC;
        hellwayLayer1Tier1IntroAS.playOnAwake = false;
        hellwayLayer1Tier1IntroAS.loop = false;
        hellwayLayer1Tier1IntroAS.volume = 0f;

        hellwayLayer1Tier1LoopAS = transform.gameObject.AddComponent<AudioSource>();
        hellwayLayer1Tier1LoopAS.clip = hellwayLayer1Tier1LoopAC;
        hellwayLayer1Tier1LoopAS.playOnAwake = false;
        hellwayLayer1Tier1LoopAS.loop = true;
        hellwayLayer1Tier1LoopAS.volume = 0f;

        hellwayLayer1Tier2LoopAS = transform.gameObject.AddComponent<AudioSource>();
        hellwayLayer1Tier2LoopAS.clip = hellwayLayer1Tier2LoopAC;
        hellwayLayer1Tier2LoopAS.playOnAwake = false;
        hellwayLayer1Tier2LoopAS.loop = true;
        hellwayLayer1Tier2LoopAS.volume = 0f;

        hellwayLayer2Tier3IntroAS = transform.gameObject.AddComponent<AudioSource>();
        hellwayLayer2Tier3IntroAS.clip = hellwayLayer2Tier3IntroAC;
        hellwayLayer2Tier3IntroAS.playOnAwake = false;
        hellwayLayer2Tier3IntroAS.loop = false;
        hellwayLayer2Tier3IntroAS.volume = 0f;

        hellwayLayer2Tier3LoopAS = transform.gameObject.AddComponent<AudioSource>();
        hellwayLayer2Tier3LoopAS.clip = hellwayLayer2Tier3LoopAC;
        hellwayLayer2Tier3LoopAS.playOnAwake = false;
        hellwayLayer2Tier3LoopAS.loop = true;
        hellwayLayer2Tier3LoopAS.volume = 0f;


        // Only the clip is set here; looping is turned off when the clip is played at stage 5.
        degreeOfHardnessAS = transform.gameObject.AddComponent<AudioSource>();
        degreeOfHardnessAS.clip = degreeOfHardnessAC;


        // These five start at volume 0 and keep playing silently until the first stage 1 frame
        // stops them, rewinds them and sets them to full volume.
        hellwayLayer1Tier1IntroAS.Play();
        hellwayLayer1Tier1LoopAS.Play();
        hellwayLayer1Tier2LoopAS.Play();
        hellwayLayer2Tier3IntroAS.Play();
        hellwayLayer2Tier3LoopAS.Play();


        musicPhase = MusicPhase.None;
        volumeIsDecreased = false;
    }


    private void Update()
    {
        // Stinger cooldown: time grows by the frame time until it passes 4 seconds, then
        // justPlayed clears and the counter resets. At 60 frames per second this takes roughly 240
        // frames.
        if (justPlayed)
        {
            if (time > timestamp)
            {
                justPlayed = false;
                time = 0;
                timestamp = 4f;
            }
            else 
            {
                time += Time.deltaTime;
            }
        }

        // One-time stage 1 entry: all hellway sources are stopped, rewound and set back to full
        // volume, so TutorialUpdate starts the intro from its beginning. The fire and ambient
        // loops start at half volume.
        if (iHaveKey && metaManager.currentStageNum == 1)
        {
            hellwayLayer1Tier1IntroAS.Stop();
            hellwayLayer1Tier1LoopAS.Stop();
            hellwayLayer1Tier2LoopAS.Stop();
            hellwayLayer2Tier3IntroAS.Stop();
            hellwayLayer2Tier3LoopAS.Stop();

            hellwayLayer1Tier1IntroAS.volume = 1f;
            hellwayLayer1Tier1LoopAS.volume = 1f;
            hellwayLayer1Tier2LoopAS.volume = 1f;
            hellwayLayer2Tier3IntroAS.volume = 1f;
            hellwayLayer2Tier3LoopAS.volume = 1f;

            hellwayLayer1Tier1IntroAS.time = 0;
            hellwayLayer1Tier1LoopAS.time = 0;
            hellwayLayer1Tier2LoopAS.time = 0;
            hellwayLayer2Tier3IntroAS.time = 0;
            hellwayLayer2Tier3LoopAS.time = 0;

            fireLoopAS.Play();
            ambientLoopAS.Play();

            fireLoopAS.volume = 0.5f;
            ambientLoopAS.volume = 0.5f;

            iHaveKey = false;
        }

        // Only one stage routine runs per frame; stage numbers other than 1, 2, 3 and 5 change
        // nothing here.
        if (metaManager.currentStageNum == 1)
        {
            TutorialUpdate();
        }
        else if (metaManager.currentStageNum == 2)
        {
            UpdateVolume();
            GameUpdateMusicPhase();
        }
        else if (metaManager.currentStageNum == 3)
        {
            // Stage 3 stops every source except the stage 5 clip, and musicPhase keeps its value.
            fireLoopAS.Stop();
            ambientLoopAS.Stop();
            youWonAS.Stop();
            gameOverAS.Stop();
            hellwayLayer1Tier1IntroAS.Stop();
            hellwayLayer1Tier1LoopAS.Stop();
            hellwayLayer1Tier2LoopAS.Stop();
            hellwayLayer2Tier3IntroAS.Stop();
            hellwayLayer2Tier3LoopAS.Stop();
        }
        else if (iHaveKeyForDegreeOfHardness && metaManager.currentStageNum == 5 && !degreeOfHardnessAS.isPlaying)
        {
            degreeOfHardnessAS.loop = false;
            degreeOfHardnessAS.Play();

            iHaveKeyForDegreeOfHardness = false;
        }

        // This runs after the branch above, so in the frame the stage 5 clip is started the test
        // happens only after Play has been called. Once that clip has stopped, the application
        // quits.
        if (metaManager.currentStageNum == 5 && !degreeOfHardnessAS.isPlaying)
        {
            Application.Quit();
        }
    }


    /// <summary>
    /// Plays the win or loss stinger only when that clip is not already playing and the 4 second
    /// cooldown is over. Then it sets the mix: the listed scenes get full volume, and every other
    /// scene, including YouWon and GameOver, gets ducked music with fire and ambient silenced.
    /// </summary>
    private void UpdateVolume()
    {
        if (runManager.scene == RunManager.Scene.YouWon && !youWonAS.isPlaying && !justPlayed)
        {
            youWonAS.Play();
            justPlayed = true;
        }
        else if (runManager.scene == RunManager.Scene.GameOver && !gameOverAS.isPlaying && !justPlayed)
        {
            gameOverAS.Play();
            justPlayed = true;
        }

        if (runManager.scene == RunManager.Scene.Round ||
            runManager.scene == RunManager.Scene.Shop ||
            runManager.scene == RunManager.Scene.PreYouWon ||
            runManager.scene == RunManager.Scene.PreGameOver ||
            runManager.scene == RunManager.Scene.Reward)
        {
            IncreaseVolume();
        }
        else
        {
            DecreaseVolume();
        }
    }


    /// <summary>
    /// Sets absolute levels instead of scaling them, so calling it every frame gives the same
    /// result each time: music at 0.25, fire and ambient at 0. IncreaseVolume restores music to 1
    /// and the two loops to 0.5.
    /// </summary>
    private void DecreaseVolume()
    {
        fireLoopAS.volume = 0;
        ambientLoopAS.volume = 0;
        hellwayLayer1Tier1IntroAS.volume = 0.25f;
        hellwayLayer1Tier1LoopAS.volume = 0.25f;
        hellwayLayer1Tier2LoopAS.volume = 0.25f;
        hellwayLayer2Tier3IntroAS.volume = 0.25f;
        hellwayLayer2Tier3LoopAS.volume = 0.25f;
        volumeIsDecreased = true;
    }



    private void IncreaseVolume()
    {
        fireLoopAS.volume = 0.5f;
        ambientLoopAS.volume = 0.5f;
        hellwayLayer1Tier1IntroAS.volume = 1f;
        hellwayLayer1Tier1LoopAS.volume = 1f;
        hellwayLayer1Tier2LoopAS.volume = 1f;
        hellwayLayer2Tier3IntroAS.volume = 1f;
        hellwayLayer2Tier3LoopAS.volume = 1f;
        volumeIsDecreased = false;
    }


    /// <summary>
    /// Stage 1 progression: the first call starts the intro, later calls wait for it to end and
    /// then start the Tier1 loop. That loop stays until the stage changes, and any other phase is
    /// left as it is.
    /// </summary>
    private void TutorialUpdate()
    {
        switch (musicPhase)
        {
            case MusicPhase.None:
                musicPhase = MusicPhase.Tier1Intro;
                hellwayLayer1Tier1IntroAS.Play();
                break;
            case MusicPhase.Tier1Intro:
                if (!hellwayLayer1Tier1IntroAS.isPlaying) SwitchToTier1Loop();
                break;
            case MusicPhase.Tier1Loop:
                break;
        }
    }


    /// <summary>
    /// Maps runManager.levelNumber to a target phase: levels 1 to 3 aim for the Tier1 loop, 4 to 8
    /// for the Tier2 loop and 9 for the Tier3 loop. Any other level number leaves the music
    /// unchanged. Because this runs every frame, each target is reached in steps, and a step is
    /// taken only when the current clip ends.
    /// </summary>
    private void GameUpdateMusicPhase()
    {

        switch (runManager.levelNumber)
        {                   
            case 1:
            case 2:
            case 3:
                if (musicPhase != MusicPhase.Tier1Loop)
                {
                    TrySwitchToTier1Loop();
                }
                break;
            case 4:
            case 5:
            case 6:
            case 7:
            case 8:
                // Tier2 is reached through Tier1. Once the Tier1 loop is playing, its loop flag is
                // cleared so it stops at the end of the current pass, and that stop starts Tier2.
                // Example at level 4 from None: Tier1Intro first, then Tier1Loop when the intro
                // ends, then Tier2Loop after one pass of the loop.
                if (musicPhase != MusicPhase.Tier2Loop)
                {
                    TrySwitchToTier1Loop();
                    if (musicPhase == MusicPhase.Tier1Loop)
                    {
                        hellwayLayer1Tier1LoopAS.loop = false;
                        if (!hellwayLayer1Tier1LoopAS.isPlaying)
                        {
                            SwitchToTier2Loop();
                        }
                    }
                }
                break;
            case 9:
                if (musicPhase != MusicPhase.Tier3Loop)
                {
                    TrySwitchToTier3Loop();
                }
                break;
        }
    }


    /// <summary>
    /// From any phase other than Tier1Intro or Tier1Loop, including a Tier3 phase after the level
    /// drops, this restarts the intro and stops the other hellway sources. An intro that is already
    /// playing is left alone, and the loop starts only when it ends.
    /// </summary>
    private void TrySwitchToTier1Loop()
    {
        if (musicPhase == MusicPhase.Tier1Loop)
        {
            return;
        }
        else if (musicPhase == MusicPhase.Tier1Intro && !hellwayLayer1Tier1IntroAS.isPlaying)
        {
            SwitchToTier1Loop();
        }
        else
        {
            SwitchToTier1Intro();
        }
    }


    /// <summary>
    /// Outside Tier3Intro, this clears the Tier2 loop flag and waits for that clip to end. If the
    /// Tier2 loop is not playing at all, the Tier3 intro starts in the same frame. In Tier3Intro,
    /// it waits for the intro to end and then moves to the Tier3 loop.
    /// </summary>
    private void TrySwitchToTier3Loop()
    {
        if (musicPhase == MusicPhase.Tier3Intro)
        {
            if (!hellwayLayer2Tier3IntroAS.isPlaying)
            {
                SwitchToTier3Loop();
            }
        }
        else
        {
            hellwayLayer1Tier2LoopAS.loop = false;
            if (!hellwayLayer1Tier2LoopAS.isPlaying)
            {
                SwitchToTier3Intro();
            }
        }
    }


    private void SwitchToTier1Intro()
    {
        musicPhase = MusicPhase.Tier1Intro;
        if (!hellwayLayer1Tier1IntroAS.isPlaying)
        {
            hellwayLayer1Tier1IntroAS.Play();
        }
        if (hellwayLayer1Tier1LoopAS.isPlaying) hellwayLayer1Tier1LoopAS.Stop();
        if (hellwayLayer1Tier2LoopAS.isPlaying) hellwayLayer1Tier2LoopAS.Stop();
        if (hellwayLayer2Tier3IntroAS.isPlaying) hellwayLayer2Tier3IntroAS.Stop();
        if (hellwayLayer2Tier3LoopAS.isPlaying) hellwayLayer2Tier3LoopAS.Stop();
    }

    
    /// <summary>
    /// Sets loop back to true because GameUpdateMusicPhase clears it while waiting to move to
    /// Tier2.
    /// </summary>
    private void SwitchToTier1Loop()
    {
        musicPhase = MusicPhase.Tier1Loop;
        hellwayLayer1Tier1LoopAS.loop = true;
        hellwayLayer1Tier1LoopAS.Play();
    }


    private void SwitchToTier2Loop()
    {
        musicPhase = MusicPhase.Tier2Loop;
        hellwayLayer1Tier2LoopAS.loop = true;
        hellwayLayer1Tier2LoopAS.Play();
    }

    
    /// <summary>
    /// Plays the Tier2 loop, looping again, under the Tier3 intro, and stops the Tier1 sources and
    /// the Tier3 loop.
    /// </summary>
    private void SwitchToTier3Intro()
    {
        musicPhase = MusicPhase.Tier3Intro;    
        if (hellwayLayer1Tier1IntroAS.isPlaying) hellwayLayer1Tier1IntroAS.Stop();
        if (hellwayLayer1Tier1LoopAS.isPlaying) hellwayLayer1Tier1LoopAS.Stop();
        if (!hellwayLayer1Tier2LoopAS.isPlaying) hellwayLayer1Tier2LoopAS.Play();
        hellwayLayer1Tier2LoopAS.loop = true;

        if (!hellwayLayer2Tier3IntroAS.isPlaying)
        {
            hellwayLayer2Tier3IntroAS.Play();
        }
        if (hellwayLayer2Tier3LoopAS.isPlaying) hellwayLayer2Tier3LoopAS.Stop();
    }


    private void SwitchToTier3Loop() {
        musicPhase = MusicPhase.Tier3Loop;
        if (hellwayLayer1Tier1IntroAS.isPlaying) hellwayLayer1Tier1IntroAS.Stop();
        if (hellwayLayer1Tier1LoopAS.isPlaying) hellwayLayer1Tier1LoopAS.Stop();
        if (hellwayLayer1Tier2LoopAS.isPlaying) hellwayLayer1Tier2LoopAS.Stop();

        // The Tier2 loop is stopped and rewound to 0 and then played right after the Tier3 loop,
        // so both loops start in the same frame, Tier2 from its beginning.
        hellwayLayer1Tier2LoopAS.loop = true;
        hellwayLayer1Tier2LoopAS.time = 0;
        if (hellwayLayer2Tier3IntroAS.isPlaying) hellwayLayer2Tier3IntroAS.Stop();
        if (!hellwayLayer2Tier3LoopAS.isPlaying)
        {
            hellwayLayer2Tier3LoopAS.Play();
        }
        hellwayLayer1Tier2LoopAS.Play();
    }
    
    
}

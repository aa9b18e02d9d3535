/*
 * Plays the video two seconds after start. When the video ends or Exit is called, it pauses
 * playback, swaps Canvas1 for Canvas2 and shows an ad if one is ready. The isDone flag marks that
 * point, so a later ad failure can leave the scene. Escape returns to "First" unless an ad is
 * showing.
 */
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.UI;
using OmniVirt;

public class ExitInGame : MonoBehaviour
{
    public VideoPlayer video;
    bool isDone;
    public VRAd vrAd;

    public GameObject Canvas1;
    public GameObject Canvas2;
    void Start()
    {
        vrAd = new VRAd(1412);
        vrAd.AdStatusChanged += OnAdStatusChanged;
        vrAd.Unload();
        vrAd.LoadAd();

        // Invoke finds VideoStart by its string name, so renaming that method would silently stop
        // the delayed start.
        Invoke("VideoStart", 2);
    }

    void VideoStart()
    {
        video.Play();
    }
    void Update()
    {
        // exit from game
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (vrAd.IsShowing()){return;}
            Application.LoadLevel("First");
        }
    }

    void OnEnable()
    {
        // The handler is added in OnEnable and removed in OnDisable, so a disabled component
        // ignores the video ending.
        video.loopPointReached += loopPointReached;
    }

    void OnDisable()
    {
        video.loopPointReached -= loopPointReached;
    }

    void loopPointReached(VideoPlayer v)
    {
        isDone = true;
        video.Pause();

        Canvas1.SetActive(false);
        Canvas2.SetActive(true);

        if (vrAd.IsReady())
        {
            vrAd.Show(true);
        }
        else if (!vrAd.IsReady())
        {
            // With no ready ad, a finished video reloads "Video", while Exit in the same case goes
            // to "First".
            Application.LoadLevel("Video");
        }
    }

    public void Exit()
    {
        isDone = true;
        Canvas1.SetActive(false);
        Canvas2.SetActive(true);

        video.Pause();

        if (vrAd.IsReady())
        {
            vrAd.Show(true);
        }
        else if (!vrAd.IsReady())
        {
            Application.LoadLevel("First");
        }
    }

    /// <summary>
    /// A failure before the video has ended or been exited does nothing, so playback continues; a
    /// completed ad always leaves to the start scene.
    /// </summary>
    void OnAdStatusChanged()
    {
        if (vrAd.IsFailed() && isDone == true)
        {
            Application.LoadLevel("First");
        }

        if (vrAd.IsCompleted())
        {
            Application.LoadLevel("First");
        }
    }

    public void ExitOnError()
    {
        Application.LoadLevel("Video");
    }
}

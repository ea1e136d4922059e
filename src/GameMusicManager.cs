/*
 * Plays background music in a loop. PlayOneMusic starts a random track. Update notices when
 * playback stops, waits three seconds of Time.time, then plays the next track in order, or the
 * game-over clip once PlayGameOverInSeconds has set its flag. SetGameMusic mutes or unmutes from
 * the saved setting.
 */
using UnityEngine;

public class GameMusicManager : MonoBehaviour
{
    //背景音乐
    public AudioClip[] audios;
    AudioSource audioSource;
    int musicIndex;

    int interval;
    float time_current;
    float time_previous;

    /// <summary>
    /// Marks that the current silence has already started a countdown, so Update does not restart
    /// it every frame.
    /// </summary>
    bool musicEndMark;
    bool isPlayGameOverMusic;
    // Start is called before the first frame update
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        PlayOneMusic();

    }
    public void PlayOneMusic()
    {
        // Clearing interval cancels any countdown still pending from Update.
        interval = 0;
        musicEndMark = false;
        time_current = Time.time;
        time_previous = time_current;

        //随机音乐
        musicIndex = Random.Range(0, audios.Length - 3);
        audioSource.clip = audios[musicIndex];
        audioSource.Play();
    }
    public void PlayOneMusicInSeconds()
    {
        Invoke("PlayOneMusic", 3f);
    }
    public void PlayBattleMusic()
    {
        audioSource.clip = audios[8];
        audioSource.Play();
    }
    public void PlayGameOverInSeconds()
    {
        // Only sets a flag, so the game-over clip starts three seconds after the current track
        // ends. The flag is never cleared here, so every later gap plays that clip again.
        isPlayGameOverMusic = true;
    }



    public void SetGameMusic()
    {
        // audioSource is assigned in Start, which may not have run yet when GameDataManager calls
        // this. Settings other than 0 or 1 leave mute unchanged.
        if (audioSource != null)
        {
            int gameMusicStatus = GameDataManager.GetGameData<int>("setting_music");
            if (gameMusicStatus == 0)
            {//静音关闭
                audioSource.mute = false;
            }
            else if (gameMusicStatus == 1)
            {//静音开启
                audioSource.mute = true;
            }
        }
    }


    // Update is called once per frame
    void Update()
    {
        if (audioSource.isPlaying == false && musicEndMark == false)
        {
            interval = 3;
            time_previous = Time.time;
            musicEndMark = true;
        }

        if (interval > 0)
        {
            time_current = Time.time;
            // Steps the countdown once per whole second elapsed. For example, interval 3 reaches 0
            // about three seconds after the track stopped.
            if ((Mathf.Abs(time_current - time_previous) >= 1))
            {
                time_previous = time_current;
                interval = interval - 1;
                if (interval <= 0)
                {
                    if (isPlayGameOverMusic == false)
                    {
                        //自动切歌
                        musicIndex = musicIndex + 1;
                        // Wraps back to 0 after index audios.Length - 4, the same range
                        // PlayOneMusic draws from.
                        if (musicIndex > (audios.Length - 4))
                        {
                            musicIndex = 0;
                        }

                        GetComponent<AudioSource>().clip = audios[musicIndex];
                        GetComponent<AudioSource>().Play();
                        musicEndMark = false;
                    }
                    else if (isPlayGameOverMusic == true)
                    {//游戏结束音乐
                        GetComponent<AudioSource>().clip = audios[7];
                        GetComponent<AudioSource>().Play();
                        musicEndMark = false;
                    }

                }
            }
        }

    }
}

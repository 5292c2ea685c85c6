/*
 * Plays short sound effects through a pool of audio sources and background music through one
 * dedicated AudioSource, keeping both volumes in PlayerPrefs. Init must run before any other
 * member, because the pool and the music source are created there. Effects are controlled by the
 * global AudioListener volume. Music ignores it, so each volume setting leaves the other alone. A
 * music change runs as a coroutine: it loads the clip asynchronously, fades out any playing track,
 * and then starts the new clip.
 */
using UnityEngine;
using UnityEngineExt;
using System.Collections;
using static LookupTable.StringTable;

//音频播放控制
public static class AudioManager
{
    private static AudioSourcePool m_SoundPool;
    private static AudioSource m_BGMSource;
    /// <summary>
    /// Declared before the path fields, so static initialization in textual order has set it before
    /// each of them prepends it.
    /// </summary>
    private static string m_AudioDir = GetString(52084);//路径需要变更就去这里改

    #region shortname
    public static string A = m_AudioDir + GetString(52116);
    public static string E = m_AudioDir + GetString(52122);
    public static string I = m_AudioDir + GetString(19754);
    public static string O = m_AudioDir + GetString(52128);
    public static string U = m_AudioDir + GetString(52134);
    public static string Coin = m_AudioDir + GetString(52140);
    public static string Correct = m_AudioDir + GetString(52152);
    public static string LevelClear = m_AudioDir + GetString(52170);
    public static string Start = m_AudioDir + GetString(52194);
    public static string Buy = m_AudioDir + GetString(52208);
    public static string Star = m_AudioDir + GetString(52218);
    public static string Switch = m_AudioDir + GetString(52230);
    public static string Throw = m_AudioDir + GetString(52246);
    public static string Wrong = m_AudioDir + GetString(52260);
    public static string Hint = m_AudioDir + GetString(52274);
    public static string Snapshot = m_AudioDir + GetString(52286);
    public static string Popup = m_AudioDir + GetString(52306);
    public static string Result = m_AudioDir + GetString(52320);
    public static string ChapterClear = m_AudioDir + GetString(52336);
    public static string Progress = m_AudioDir + GetString(52364);
    #endregion

    //初始化
    public static void Init()
    {
        // Creates a pool of 20 sources hosted on Manager.GO, which is what PlaySound and StopSound
        // go through.
        m_SoundPool = new AudioSourcePool(20, false, Manager.GO);
        m_BGMSource = Manager.AddComponent<AudioSource>();
        m_BGMSource.spatialBlend = 0;
        m_BGMSource.volume = PlayerPrefs.GetFloat(GetString(52024), 1);
        // Without this, changing SoundEffectVolume, which sets AudioListener.volume, would also
        // scale the music.
        m_BGMSource.ignoreListenerVolume = true;
        AudioListener.volume = PlayerPrefs.GetFloat(GetString(52058),1);
    }

    //播放音效
    public static int PlaySound(string soundPath, bool loop = false)
    {
        // The returned id is the only handle StopSound accepts for ending this sound, which
        // matters most for looped sounds.
        return m_SoundPool.Play(soundPath, loop);
    }

    //根据ID结束音效（由PlaySound返回值获得）
    public static void StopSound(int id, float fadetime = 0)
    {
        m_SoundPool.Stop(id,fadetime);
    }

    //播放背景音乐
    public static void PlayBackgroundMusic(string soundPath, bool loop = false)
    {
        // Each call starts its own coroutine, so overlapping calls may fade the same source
        // together.
        Manager.StartCoroutine(SwitchBackgroundMusic(soundPath,loop));
    }

    //加载背景音乐，淡出当前音乐后切换
    private static IEnumerator SwitchBackgroundMusic(string soundPath, bool loop)
    {
        ResourceRequest request = Resources.LoadAsync(soundPath);

        // The current track keeps playing at full volume until loading finishes, and only then
        // starts to fade.
        yield return request;

        if (m_BGMSource.isPlaying)
        {
            float fadeTime = 0.3f;
            float endTime = Time.time + fadeTime;
            float volume = m_BGMSource.volume;

            while (Time.time <= endTime)
            {
                // The factor falls from 1 to 0 over 0.3 s; starting at volume 0.8 with 0.15 s left
                // gives 0.8 × 0.5 = 0.4.
                m_BGMSource.volume = Mathf.Lerp(0, volume, (endTime - Time.time) / fadeTime);
                yield return new WaitForEndOfFrame();
            }

            m_BGMSource.Stop();
            // Restores the user's music volume, not the level this fade began from, which an
            // earlier fade still running may have lowered; the next clip plays at that volume
            // rather than at zero.
            m_BGMSource.volume = PlayerPrefs.GetFloat(GetString(52024), 1);
        }

        // The "as" cast gives null if the loaded asset is absent or is not an AudioClip.
        m_BGMSource.clip = request.asset as AudioClip;
        m_BGMSource.loop = loop;
        m_BGMSource.Play();
    }

    //背景音乐音量
    public static float BackgroundMusicVolume
    {
        get { return m_BGMSource.volume; }

        set
        {
            // An input of 1.4 is stored as 1, so the saved value stays within 0–1.
            value = Mathf.Clamp01(value);
            m_BGMSource.volume = value;
            PlayerPrefs.SetFloat(GetString(52024), value);
        }
    }

    //音效音量
    public static float SoundEffectVolume
    {
        get { return AudioListener.volume; }

        set
        {
            value = Mathf.Clamp01(value);
            AudioListener.volume = value;
            PlayerPrefs.SetFloat(GetString(52058), value);
        }
    }
}

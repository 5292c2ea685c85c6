using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace UnityEngineExt
{
    /// <summary>
    /// A fixed pool of AudioSources on one object for sound effects. Each Play takes a free source
    /// (or, when all are busy, the one started longest ago) and returns an id for Stop.
    /// </summary>
    public class AudioSourcePool
    {
        private AudioSource[] m_sources;
        /// <summary>
        /// The id of the sound each source last started.
        /// </summary>
        private int[] m_ids;
        private int m_lastId;

        /// <summary>
        /// Adds size AudioSources to host; spatial makes them 3D sounds, else 2D.
        /// </summary>
        public AudioSourcePool(int size, bool spatial, GameObject host)
        {
            m_sources = new AudioSource[size];
            m_ids = new int[size];
            for (int i = 0; i < size; i++)
            {
                m_sources[i] = host.AddComponent<AudioSource>();
                m_sources[i].spatialBlend = spatial ? 1 : 0;
            }
        }

        /// <summary>
        /// Plays the clip at the Resources path and returns its id, or -1 when there is no such clip.
        /// </summary>
        public int Play(string resourcePath, bool loop)
        {
            AudioClip clip = Resources.Load<AudioClip>(resourcePath);
            if (clip == null)
            {
                return -1;
            }
            int index = 0;
            for (int i = 0; i < m_sources.Length; i++)
            {
                if (!m_sources[i].isPlaying)
                {
                    index = i;
                    break;
                }
                if (m_ids[i] < m_ids[index])
                {
                    index = i;
                }
            }
            AudioSource source = m_sources[index];
            source.Stop();
            source.volume = 1;
            source.clip = clip;
            source.loop = loop;
            source.Play();
            m_lastId++;
            m_ids[index] = m_lastId;
            return m_lastId;
        }

        /// <summary>
        /// Stops the sound with this id, fading it out over fadeTime seconds; nothing happens when
        /// that sound's source has since been reused.
        /// </summary>
        public void Stop(int id, float fadeTime)
        {
            for (int i = 0; i < m_sources.Length; i++)
            {
                if (m_ids[i] == id)
                {
                    if (fadeTime <= 0)
                    {
                        m_sources[i].Stop();
                    }
                    else
                    {
                        Manager.StartCoroutine(FadeOut(i, id, fadeTime));
                    }
                    return;
                }
            }
        }

        private IEnumerator FadeOut(int index, int id, float fadeTime)
        {
            AudioSource source = m_sources[index];
            float volume = source.volume;
            float endTime = Time.time + fadeTime;
            while (Time.time < endTime && m_ids[index] == id)
            {
                source.volume = Mathf.Lerp(0, volume, (endTime - Time.time) / fadeTime);
                yield return null;
            }
            // A source reused during the fade belongs to the new sound.
            if (m_ids[index] == id)
            {
                source.Stop();
                source.volume = volume;
            }
        }
    }
}

/*
 * Central audio player with three sources on one lazily created object: one for effects and button
 * sounds, one looping background source, and one for connection sounds. Most play methods check
 * the music preference first and load their clips by resource path. The connection-failure and
 * input-mode prompts are throttled through a shared static timestamp. IsMusicOn mutes or unmutes
 * the effects and background sources.
 */
using System;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public class SourceManager : MonoBehaviour
    {
        AudioSource m_AudioSource;
        AudioSource m_BgAudioSource;
        AudioSource m_ConnectAudioSource;
        private static SourceManager mInstance;
        public static SourceManager Instance
        {
            get
            {
                // Unity's null check also treats a destroyed instance as null, so a new object is
                // built once the old one is gone.
                if (mInstance == null)
				{
                    var obj = new GameObject("SourceManager");

                    // The AudioSource is attached before SourceManager so that Awake, which runs
                    // as the component is added, finds it as the effects source.
                    GameObjectTool.GetOrAddComponent<AudioSource>(obj);
                    mInstance = GameObjectTool.GetOrAddComponent<SourceManager>(obj);
                }
                return mInstance;
			}
		}
        void Awake()
        {
            m_AudioSource = GetComponent<AudioSource>();
            m_BgAudioSource = gameObject.AddComponent<AudioSource>();
            m_ConnectAudioSource = gameObject.AddComponent<AudioSource>();
            // Both timestamps start at creation, so the throttled sounds are held back for their
            // first interval after the manager appears.
            lastPlayConnectSuceedTm = System.DateTime.Now;
            lastPlayDisconnectedTm = System.DateTime.Now;
        }
        void OnDestroy()
        {
        }
        public void PlayBgAudio(AudioClip ac)
        {
            // With music disabled the clip isn't assigned or played at all, whereas EventIsMusicOn
            // only mutes.
            if (!PlayerPrefsTool.MusicState) return;
            m_BgAudioSource.clip = ac;
            m_BgAudioSource.loop = true;
            m_BgAudioSource.Play();
        }
        public void StopBgAudio()
        {
            m_BgAudioSource.Stop();
        }

        public void EventIsMusicOn(bool value)
        {
            m_BgAudioSource.mute = !value;
        }
        public void PlayAudio(AudioClip ac)
        {
            if (!PlayerPrefsTool.MusicState) return;
            m_AudioSource.PlayOneShot(ac);
        }
        public void StopAudio()
        {
            // Stops everything playing on the effects source, one-shots included.
            m_AudioSource.Stop();
        }
        public void PlayButtonAudio()
        {
            if (!PlayerPrefsTool.MusicState) return;
            AudioClip ac = ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath($"Audio/button", "mp3"));
            m_AudioSource.PlayOneShot(ac);
        }
        public void PlayConnectSuceed()
        {
            if (!PlayerPrefsTool.MusicState) return;
            AudioClip ac = ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath($"Audio/Connectsuccess", "mp3"));
            m_ConnectAudioSource.PlayOneShot(ac);
        }
        static DateTime lastPlayDisconnectedTm;
        static DateTime lastPlayConnectSuceedTm;
        public void PlayDisconnected()
        {
            if (!PlayerPrefsTool.MusicState) return;
            var subTick = DateTime.Now - lastPlayDisconnectedTm;
            // Integer division truncates to whole seconds, so more than 5 means at least 6 s have
            // passed: 5.9 s gives 5 and the sound is skipped.
            if(subTick.Ticks/TimeSpan.TicksPerSecond > 5)
            {
                AudioClip ac = ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath($"Audio/Disconnected", "mp3"));
                m_ConnectAudioSource.PlayOneShot(ac);
                lastPlayDisconnectedTm = System.DateTime.Now;
            }
        }
        public void PlayConnectedFail()
        {
            if (!PlayerPrefsTool.MusicState) return;
            // This uses the disconnect timestamp, so when a disconnect sound and a failure sound
            // fall within 6 s of each other, only the first plays.
            var subTick = DateTime.Now - lastPlayDisconnectedTm;
            if (subTick.Ticks / TimeSpan.TicksPerSecond > 5)
            {
                AudioClip ac = ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath($"Audio/ConnectFaild_bluetooth", "mp3"));
                m_ConnectAudioSource.PlayOneShot(ac);
                lastPlayDisconnectedTm = System.DateTime.Now;
            }
        }
        /// <summary>
        /// Plays whatever the music preference; the code string becomes part of the clip file name.
        /// </summary>
        public void PlayBInputVoice(string inputCode0x)
        {
            AudioClip ac = ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath($"Audio/BInputVoice/biv_{inputCode0x}", "mp3"));
            m_AudioSource.PlayOneShot(ac);
        }

        /// <summary>
        /// 播放切换输入方式的提示音
        /// </summary>
        /// <param name="v">
        /// 1-关闭键盘输入
        /// 2-关闭语音输入
        /// 3-打开键盘输入
        /// 4-打开语音输入
        /// </param>
        public void PlayChangeInputControl(int v)
        {
            if (!PlayerPrefsTool.MusicState) return;
            var subTick = DateTime.Now - lastPlayDisconnectedTm;
            // Uses the same timestamp as the disconnect sounds, with a shorter gap of at least 2
            // whole seconds, and updates it, so this prompt also holds back the next disconnect
            // sound.
            if (subTick.Ticks / TimeSpan.TicksPerSecond > 1)
            {
                string path = "";
				// A value other than 1 to 4 leaves the path empty.
				switch(v)
				{
                    case 1:
                        path = "Audio/close_keyboard";
                        break;
                    case 2:
                        path = "Audio/close_voice";
                        break;
                    case 3:
                        path = "Audio/open_keyboard";
                        break;
                    case 4:
                        path = "Audio/open_voice";
                        break;
				}
                AudioClip ac = ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath(path, "mp3"));
                m_AudioSource.PlayOneShot(ac);
                lastPlayDisconnectedTm = System.DateTime.Now;
            }
        }

        public void IsMusicOn(bool value)
        {
            // The connection source isn't muted here.
            m_AudioSource.mute = !value;
            EventIsMusicOn(value);
        }
    }
}

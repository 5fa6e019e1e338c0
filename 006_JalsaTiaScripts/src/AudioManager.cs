/*
 * Plays the app's voice prompts and background music through three AudioSource components that
 * Awake adds to this object: one for prompts, one special one-shot channel, and one looping
 * background channel. A 0–10 volume level and an effect flag are kept in PlayerPrefs and applied
 * to all three sources. Most prompt methods build an Audio/ resource path, load an mp3 clip
 * through ResTool and hand it to PlayAudioWithAC. That method starts the clip on the main source
 * and arms a timer for the clip's length. Pending timers are kept by clip name so StopAudio can
 * cancel the current one.
 */
using UnityEngine;
namespace JalsaTia.Scripts
{
    /// <summary>
    /// Awake creates the sources and the timer dictionary that the other members use; IsPlaying and
    /// StopAudio test for a missing main source, while the remaining members assume it exists.
    /// </summary>
    public class AudioManager : VSingleton<AudioManager>
    {
        /// <summary>
        /// PlayerPrefs key under which SoundValue is stored as an int.
        /// </summary>
        const string SOUND_VALUE = "SOUND_VALUE";
        /// <summary>
        /// PlayerPrefs key under which EffectSound is stored as an int.
        /// </summary>
        const string EFFECT_SOUND = "EFFECT_SOUND";
        /// <summary>
        /// Volume level on a 0–10 scale. Each source gets SoundValue / 10, so 10 gives full volume
        /// 1.0 and 4 gives 0.4. It defaults to 10 when nothing is stored.
        /// </summary>
        ushort SoundValue;
        /// <summary>
        /// Effect flag: when it is 0, the recognition, training-count, shopping and mistake prompts
        /// return without playing. Other prompts ignore it. It defaults to 1.
        /// </summary>
        ushort EffectSound;
        /// <summary>
        /// Main prompt channel. PlayAudioWithAC, StopAudio and IsPlaying all work on this one, so
        /// each new prompt replaces whatever clip it was playing.
        /// </summary>
        AudioSource m_AudioSource;
        /// <summary>
        /// Second one-shot channel, used only by PlaySpecialAudioWithAC. It has no mute check and
        /// no timer, so StopAudio and IsPlaying do not see it.
        /// </summary>
        AudioSource m_SpecialAudioSource;
        /// <summary>
        /// Looping background channel; EventIsMusicOn mutes only this one.
        /// </summary>
        AudioSource m_BgAudioSource;
        /// <summary>
        /// Pending length timers keyed by clip name. PlayAudioWithAC adds entries; they are removed
        /// when the timer fires or when StopAudio cancels the current clip's timer.
        /// </summary>
        XDictionary<string, TimeoutInfo> mTimeoutInfoDict;
        /// <summary>
        /// True only while the main channel is playing; the special and background channels are not
        /// considered.
        /// </summary>
        public bool IsPlaying
        {
            get
            {
                return m_AudioSource != null && m_AudioSource.isPlaying;
            }
        }
        public ushort GetSoundValue()
        {
            return SoundValue;
        }
        public ushort GetEffectSound()
        {
            return EffectSound;
        }
        /// <summary>
        /// Applies and persists each value only when it differs from the current one. A volume
        /// change goes to all three channels at once: soundValue 7 sets volume 0.7 on each source
        /// and writes 7 under SOUND_VALUE. An unchanged effectSound writes nothing.
        /// </summary>
        public void SetParam(ushort soundValue, ushort effectSound)
        {
            Logger.Log(string.Format("SetParam soundValue:{0},effectSound:{1},SoundValue:{2}", soundValue, effectSound, SoundValue));
            if (soundValue != SoundValue)
            {
                // Dividing by 10f keeps the fraction, so soundValue 3 gives 0.3 rather than
                // integer 0.
                float volume = soundValue / 10f;
                Logger.Log(string.Format("SetParam volume:{0}", volume));
                m_AudioSource.volume = volume;
                m_SpecialAudioSource.volume = volume;
                m_BgAudioSource.volume = volume;
                SoundValue = soundValue;
                PlayerPrefs.SetInt(SOUND_VALUE, SoundValue);
            }
            if (effectSound != EffectSound)
            {
                EffectSound = effectSound;
                PlayerPrefs.SetInt(EFFECT_SOUND, EffectSound);
            }
        }
        /// <summary>
        /// Adds three fresh AudioSource components to this GameObject and sets their volume from
        /// the stored level. This way the channels start at the persisted volume before any prompt
        /// plays.
        /// </summary>
        void Awake()
        {
            m_AudioSource = gameObject.AddComponent<AudioSource>();
            m_SpecialAudioSource = gameObject.AddComponent<AudioSource>();
            m_BgAudioSource = gameObject.AddComponent<AudioSource>();
            // Stored values come back as int and are narrowed to ushort; SetParam is the method
            // that writes them.
            SoundValue = (ushort)PlayerPrefs.GetInt(SOUND_VALUE, 10);
            EffectSound = (ushort)PlayerPrefs.GetInt(EFFECT_SOUND, 1);
            float volume = SoundValue / 10f;
            m_AudioSource.volume = volume;
            m_SpecialAudioSource.volume = volume;
            m_BgAudioSource.volume = volume;
            mTimeoutInfoDict = new XDictionary<string, TimeoutInfo>();
        }
        //背景音
        public void PlayBgAudio(AudioClip ac)
        {
            // Background music is skipped while the global music switch is off. Nothing is
            // remembered, so it must be started again after the switch turns back on.
            if (!PlayerPrefsTool.MusicState)
                return;
            m_BgAudioSource.clip = ac;
            // Looping keeps the clip repeating until StopBgAudio runs or another PlayBgAudio call
            // replaces the clip.
            m_BgAudioSource.loop = true;
            m_BgAudioSource.Play();
        }
        public void StopBgAudio()
        {
            m_BgAudioSource.Stop();
        }
        public void EventIsMusicOn(bool value)
        {
            // Mutes or unmutes the background channel without stopping it, so playback keeps
            // advancing while muted; the prompt channels are unaffected.
            m_BgAudioSource.mute = !value;
        }
        public void PlayAudio(AudioClip ac)
        {
            // Repeats the switch check that PlayAudioWithAC also makes; returning here also skips
            // PlayAudioWithAC's log line.
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ac);
        }
        /// <summary>
        /// Stops the main channel and passes the timer registered under the current clip's name to
        /// StopNoCallBack, then drops that entry. Timers stored under other clip names are left in
        /// place.
        /// </summary>
        public void StopAudio()
        {
            Logger.Log("StopAudio");
            // A null clip means nothing has been assigned to the main channel yet, so there is no
            // name to look up.
            if (m_AudioSource==null|| m_AudioSource.clip==null)
            {
                Logger.Log("m_AudioSource == null || m_AudioSource.clip==null");
                return;
            }
            var acName = m_AudioSource.clip.name;
            if (mTimeoutInfoDict.ContainsKey(acName))
            {
                Logger.Log("StopAudio acName:"+ acName);
                var target = mTimeoutInfoDict[acName];
                // A null entry is still removed from the dictionary, just without the
                // StopNoCallBack call.
                if(target!=null)
                    target.StopNoCallBack();
                mTimeoutInfoDict.Remove(acName);
            }
            m_AudioSource.Stop();
        }
        /// <summary>
        /// One-shot player for the main channel. When the music switch is off and ignoreMute is
        /// false, completeCallback runs at once, so a caller waiting on it still moves on. A null
        /// clip is logged and then neither played nor followed by the callback. Otherwise the clip
        /// plays once, and a timer of ac.length seconds stands in for end-of-clip detection.
        /// </summary>
        public void PlayAudioWithAC(AudioClip ac, System.Action completeCallback = null, bool ignoreMute = false)
        {
            if (!ignoreMute && !PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                    completeCallback();
                return;
            }
            if (ac == null)
            {
                Logger.LogError("PlayAudioWithAC ac==null");
                return;
            }
            Logger.Log("PlayAudioWithAC ac:" + ac.name);
            m_AudioSource.clip = ac;
            // loop is reset because the main channel is shared; a non-looping clip makes the
            // length-based timer line up with the real end of playback.
            m_AudioSource.loop = false;
            m_AudioSource.Play();
            if (completeCallback != null)
            {
                var acName = ac.name;
                // The timer starts at Play time and lasts ac.length. For example, a 3.2 s clip
                // fires the callback about 3.2 s later, unless StopAudio cancels it first while
                // this clip is still on the main channel.
                var timeoutInfo = GlobalFunction.GTimer.SetTimeout((timeoutinfo) =>
                {
                    // The entry is removed before the callback runs. If the callback plays the
                    // same clip again, its new entry is therefore not wiped afterwards.
                    mTimeoutInfoDict.Remove(acName);
                    completeCallback();
                }, ac.length);
                // A clip started again before its previous timer fires takes the name over.
                mTimeoutInfoDict[ac.name] = timeoutInfo;
            }
            else
            {
                // Even without a callback, a timer is registered, so StopAudio has an entry to
                // cancel and the name is cleared from the dictionary when the clip's length has
                // passed.
                var acName = ac.name;
                var timeoutInfo = GlobalFunction.GTimer.SetTimeout((timeoutinfo) =>
                {
                    mTimeoutInfoDict.Remove(acName);
                }, ac.length);
                mTimeoutInfoDict[ac.name] = timeoutInfo;
            }
        }
        /// <summary>
        /// Plays once on the special channel, alongside the main channel. It ignores the music
        /// switch and the effect flag, arms no timer and takes no callback.
        /// </summary>
        public void PlaySpecialAudioWithAC(AudioClip ac)
        {
            if (ac == null)
            {
                Logger.LogError("PlaySpecialAudioWithAC ac==null,是否漏了资源");
                return;
            }
            Logger.Log("PlaySpecialAudioWithAC ac:" + ac.name);
            m_SpecialAudioSource.clip = ac;
            m_SpecialAudioSource.loop = false;
            m_SpecialAudioSource.Play();
        }
        /// <summary>
        /// 识别成功
        /// </summary>
        public void PlayRecognizeSucc()
        {
            // Effect prompts need both the music switch and a non-zero EffectSound. Checking here
            // also avoids loading a clip that would not play.
            if (!PlayerPrefsTool.MusicState||EffectSound==0)
                return;
            // The clip is loaded on every call, from an Audio/ path plus the mp3 extension. If the
            // load yields null, PlayAudioWithAC logs an error and plays nothing.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Identifysuccess", "mp3")));
        }
        /// <summary>
        /// 识别失败
        /// </summary>
        public void PlayRecognizeFail()
        {
            if (!PlayerPrefsTool.MusicState || EffectSound == 0)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Recognitionfailed", "mp3")));
        }
        /// <summary>
        /// 训练10次提示
        /// </summary>
        public void PlayCorrectTen()
        {
            if (!PlayerPrefsTool.MusicState || EffectSound == 0)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Correctten", "mp3")));
        }
        /// <summary>
        /// 训练20次提示
        /// </summary>
        public void PlayCorrectTwenty()
        {
            if (!PlayerPrefsTool.MusicState || EffectSound == 0)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Correcttwenty", "mp3")));
        }
        public void PlayShoppingSucc()
        {
            if (!PlayerPrefsTool.MusicState || EffectSound == 0)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/ShoppingSuccess", "mp3")));
        }
        /// <summary>
        /// 开始写入R眼确认
        /// </summary>
        public void PlayREyeConfirm(System.Action completeCallback=null)
        {
            // There is no check here, but PlayAudioWithAC still applies the music switch and calls
            // completeCallback when the switch is off; the clip is simply loaded first. The R, L
            // and both-eye confirmations and CommonStartAudio all play the same
            // Conditioning_training clip.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Conditioning_training", "mp3")),completeCallback);
        }
        /// <summary>
        /// 开始写入L眼确认
        /// </summary>
        public void PlayLEyeConfirm(System.Action completeCallback = null)
        {
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Conditioning_training", "mp3")), completeCallback);
        }
        /// <summary>
        /// 开始写入双眼确认
        /// </summary>
        public void PlayBEyeConfirm(System.Action completeCallback = null)
        {
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Conditioning_training", "mp3")), completeCallback);
        }
        /// <summary>
        /// 双眼同时检查2
        /// </summary>
        public void SimultaneousCheck2()
        {
            // Plays without a callback and relies on PlayAudioWithAC for the music-switch check.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Simultaneous_check2", "mp3")));
        }
        /// <summary>
        /// 开始写入双眼辐合确认
        /// </summary>
        public void BlendConvergenceCheck(System.Action completeCallback = null)
        {
            // BlendConvergenceCheck and BlendFuChouCheck both play the Check_convergence clip.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Check_convergence", "mp3")), completeCallback);
        }
        /// <summary>
        /// 开始写入双眼辐散确认
        /// </summary>
        public void BlendFuChouCheck(System.Action completeCallback = null)
        {
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Check_convergence", "mp3")), completeCallback);
        }
        /// <summary>
        /// 检查全部完成
        /// </summary>
        public void CheckAllCompleted()
        {
            // Gated on the music switch only; EffectSound does not silence this prompt.
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Check_All_Completed", "mp3")));
        }
        public void CommonStartAudio(System.Action completeCallback=null)
        {
            // Checking before the load skips loading a clip that will not play, while still
            // calling completeCallback so the caller's sequence continues. The callback-taking
            // prompts below repeat this pattern.
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Conditioning_training", "mp3")), completeCallback);
        }
        /// <summary>
        /// 调节训练关键点提示音频(eyeNMT:0左眼,1右眼,2双眼)
        /// ushort MonocularTrainingLC;        // 单眼调节训练L确认
        /// ushort MonocularTrainingRC;        // 单眼调节训练R确认
        /// ushort BinocularTrainingC;        // 双眼调节训练确认
        /// </summary>
        public void AdjustTrainAudio(uint EyeNMT,System.Action completeCallback=null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            // EyeNMT selects left (0), right (1) or both eyes (2). With the switch on, any other
            // value plays nothing and completeCallback is never invoked.
            if (EyeNMT == 0)
            {
                PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/L_eye_conditioning_training", "mp3")), completeCallback);
            }
            else if (EyeNMT == 1)
            {
                PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/R_eye_conditioning_training", "mp3")), completeCallback);
            }
            else if (EyeNMT == 2)
            {
                PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Binocular_conditioning_training", "mp3")), completeCallback);
            }
        }
        /// <summary>
        /// 调节训练关键点提示音频(nmt:0左眼,1右眼,2双眼)
        /// ushort MonocularLJC;    // 左眼调节检查过关
        /// ushort MonocularRJC;    // 右眼调节检查过关
        /// ushort BlendJC;         // 双眼调节检查过关
        /// </summary>
        public void AdjustCheckAudio(int nmt, System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            // Same 0/1/2 mapping as AdjustTrainAudio, but nmt is an int, so negative values also
            // fall through and leave completeCallback uncalled.
            if (nmt == 0)
            {
                PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/L_eye_adjustment_test", "mp3")), completeCallback);
            }
            else if (nmt == 1)
            {
                PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/R_eye_adjustment_test", "mp3")), completeCallback);
            }
            else if (nmt == 2)
            {
                PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Binocular_adjustment_test", "mp3")), completeCallback);
            }
        }
        /// <summary>
        /// 单眼训练开机
        /// </summary>
        public void PlayTurnOnAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Turn_on", "mp3")), completeCallback);
        }
        /// <summary>
        /// 单眼训练关机
        /// </summary>
        public void PlayTurnOffAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            // Same pattern as PlayTurnOnAudio, with the Turn_off clip.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Turn_off", "mp3")), completeCallback);
        }
        
        public void TrainAllCompleted()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Fullycompleted", "mp3")));
        }
        public void TrainErrorFive()
        {
            if (!PlayerPrefsTool.MusicState || EffectSound == 0)
                return;
            // Gated like the recognition prompts: silent when EffectSound is 0 as well as when the
            // music switch is off.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/mistake", "mp3")));
        }
        public void SetParams()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Setsuccess", "mp3")));
        }
        public void AppBegin()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            // The prompts from here on without a callback check the music switch before loading,
            // except UpdateInstallWrong and BluetoothInitFail.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/open", "mp3")));
        }
        public void SerialMotorNotNormal()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/efailed", "mp3")));
        }
        public void SerialSpeechNotNormal()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/lfailed", "mp3")));
        }
        public void Connectsuccess()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Connectsuccess", "mp3")));
        }
        public void ResultWait()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/ResultWait", "mp3")));
        }
        public void Startupdate()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Startupdate", "mp3")));
        }
        public void UpdatefinishDatawrong()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Datawrong", "mp3")));
        }
        public void UpdateInstallWrong()
        {
            // No check comes before the load; the music switch is still applied inside
            // PlayAudioWithAC.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Installwrong", "mp3")));
        }
        public void UpdatefinishSetupsoftware()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Setupsoftware", "mp3")));
        }
        public void UpdatefinishSystemrestart()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Systemrestart", "mp3")));
        }
        public void LowDifficulties(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Low_difficulties", "mp3")), completeCallback);
        }
        public void LowElectic()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/low_electic", "mp3")));
        }
        public void WillShutdown()
        {
            if (!PlayerPrefsTool.MusicState)
                return;
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/low_electic_to_shutdown", "mp3")));
        }
        public void MotorError(string opCode, string errorCode)
        {
        }
        public void BluetoothInitFail()
        {
            // Like UpdateInstallWrong, this loads the clip first and leaves the music-switch check
            // to PlayAudioWithAC.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/BluetoothInitFail", "mp3")));
        }
        public void FindingBluetoothDevice()
        {
            // Uses the special channel, so it can sound over a main-channel prompt and is not
            // stopped by StopAudio or seen by IsPlaying.
            PlaySpecialAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Finding", "mp3")));
        }
        /// <summary>
        /// 硬件自检
        /// </summary>
        public void PlayHardwareCheckAudio(System.Action completeCallback=null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            // A caller that chains work on completeCallback waits about the clip's length here, or
            // not at all when the music switch is off.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Hardware_check", "mp3")),completeCallback);
        }
        /// <summary>
        /// 请添加训练计划
        /// </summary>
        public void PlayAddTrainPlanAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/No_plan", "mp3")), completeCallback);
        }
        /// <summary>
        /// 请选择训练计划
        /// </summary>
        public void PlaySelectTrainPlanAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/No_project", "mp3")), completeCallback);
        }
        /// <summary>
        /// 打开训练记录
        /// </summary>
        public void PlayOpenTrainRecordAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Training_record", "mp3")), completeCallback);
        }
        /// <summary>
        /// 打开检查记录
        /// </summary>
        public void PlayOpenCheckRecordAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Check_record", "mp3")), completeCallback);
        }
        /// <summary>
        /// 打开屏幕校准
        /// </summary>
        public void PlayOpenScreenCalibrationAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Screen_calibration", "mp3")), completeCallback);
        }
        /// <summary>
        /// 欢迎使用五维素质体检仪，这是软件即将关闭提示
        /// </summary>
        public void PlayShutDownAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            // Passes completeCallback through like the other prompts, so work chained after the
            // shutdown prompt starts once the Close clip's length has elapsed.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Close", "mp3")), completeCallback);
        }
        public void PlayAddPlayerAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Input_userinformation", "mp3")), completeCallback);
        }
        public void PlayModifyPlayerAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/click_edit", "mp3")), completeCallback);
        }
        public void PlayModifyPlayerPlanAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            // The player-edit and plan-modify prompts use separate clips, click_edit and
            // click_modify.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/click_modify", "mp3")), completeCallback);
        }
        /// <summary>
        /// 退出
        /// </summary>
        public void PlaySignOutAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/quit", "mp3")), completeCallback);
        }
        /// <summary>
        /// 参数设置
        /// </summary>
        public void PlayParamSettingAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Check_parameter", "mp3")), completeCallback);
        }
        public void PlayInvisibilityAudio(System.Action completeCallback = null)
        {
            if (!PlayerPrefsTool.MusicState)
            {
                if (completeCallback != null)
                {
                    completeCallback();
                }
                return;
            }
            // Plays Try_again with the same muted-path callback guarantee as the prompts above.
            PlayAudioWithAC(ResTool.LoadNoInstantiate<AudioClip>(ResTool.GetResPath("Audio/Try_again", "mp3")), completeCallback);
        }
    }
}

/*
 * Routes remote-control input codes to callbacks registered per code. Init must run before Regist
 * or Analyse, because it creates the callback table and the list of codes allowed during audio
 * playback. Analyse drops codes that BInputConfig.CanDoingInputCode rejects, and it drops most
 * codes while AudioManager is playing. Otherwise it plays the code's voice and then calls every
 * callback for that code, newest first. Regist appends callbacks, and the UnRegist overloads
 * remove all of a code's callbacks or one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;
using UnityEngine;
using UnityEngine.UI;
namespace JalsaTia.Scripts {
    public class BInput : SQSingleton<BInput> {
        /// <summary>
        /// Callbacks for each code, kept in registration order.
        /// </summary>
        XDictionary<ushort, List<Action<ushort>>> mCodeDict;

        /// <summary>
        /// Arrow keys, steps 4A to 4D and INVISIBILITY: the only codes handled while audio is
        /// playing.
        /// </summary>
        XList<ushort> mNoEffectWithPlayingList;

        public void Init()
        {
            mCodeDict = new XDictionary<ushort, List<Action<ushort>>>();
            mNoEffectWithPlayingList=new XList<ushort>(){
                BInputConfig.STATE_4A,
                BInputConfig.STATE_4B,
                BInputConfig.STATE_4C,
                BInputConfig.STATE_4D,
                BInputConfig.STATE_KEY_LEFT,
                BInputConfig.STATE_KEY_RIGHT,
                BInputConfig.STATE_KEY_UP,
                BInputConfig.STATE_KEY_DOWN,
                BInputConfig.INVISIBILITY
            };
        }

        public void Analyse(ushort inputCode) {
            Logger.Log(string.Format("BInput Analyse inputCode:{0},{1},{2}",inputCode,inputCode.ToString(),inputCode.ToString("X2")));

            try {
                // Uppercase hex of at least two digits, used as the voice key: 0x1A gives "1A",
                // 0x0101 gives "101".
                string code = inputCode.ToString("X2");

                if (!BInputConfig.CanDoingInputCode(inputCode))
                {
                    Logger.Log("Error 这个界面不能执行这个命令");
                    return;
                }
                // Every other code shows a 1.5-second tip and is ignored until playback ends.
                if ((VSingleton<AudioManager>.Instance.IsPlaying) && !mNoEffectWithPlayingList.Contains( inputCode))
                {
                    SQSingleton<global::TipsControler>.Instance.ShowTips("语音播放中,请稍后再试", 1.5f);
                    Logger.Log("IsPlaying AudioManager return");
                    return;
                }
                SourceManager.Instance.PlayBInputVoice(code);


                if (mCodeDict.ContainsKey(inputCode)) {
                    List<Action<ushort>> acts = mCodeDict[inputCode];
                    if (acts != null) {
                        if (acts.Count > 0) {             
                            // Runs backwards, so the newest callback goes first, and a callback
                            // that removes itself does not shift the entries still to be called.
                            for (int i = acts.Count - 1; i >= 0; i--) {

                                Action<ushort> act = acts[i];
                                if (act != null) {
                                    act(inputCode);
                                }
                            }
                        }
                    }
                } else {
                    Logger.Log(string.Format("没有这个inputCode:{0}", inputCode));
                }

            } catch (Exception ex) {
                // Any exception in checking, voice playback or a callback is logged and not
                // rethrown, so one failing callback stops the callbacks after it.
                Logger.LogError(ex);
            }
        }

        /// <summary>
        /// One callback is added under each listed code; registering it twice for a code makes it
        /// run twice.
        /// </summary>
        public void Regist(Action<ushort> callback, params ushort[] codes) {
            if (codes.Length == 0) {
                Logger.LogError("Regist codes.Lenght<=0");
                return;
            }
            foreach (ushort item in codes) {
                if (mCodeDict.ContainsKey(item)) {
                    Logger.Log(string.Format("已经存在注册过的code:{0}", item));
                    mCodeDict[item].Add(callback);
                } else {

                    mCodeDict.Add(item, new List<Action<ushort>> { callback });
                }
            }

        }

        /// <summary>
        /// Removes every callback for each listed code.
        /// </summary>
        public void UnRegist(params ushort[] codes) {
            foreach (ushort item in codes) {
                if (mCodeDict.ContainsKey(item)) {
                    mCodeDict.Remove(item);
                } else {
                    Logger.Log(string.Format("不存在注册过的code:{0}", item));
                }
            }
        }

        public void UnRegist(ushort code,Action<ushort> act=null) {

            if (mCodeDict.ContainsKey(code)) {

                // A null act drops the whole entry; otherwise one occurrence of act is removed,
                // and an empty list may stay registered.
                if (act==null) {
                    mCodeDict.Remove(code);
                }else if (mCodeDict[code].Contains(act)) {
                    mCodeDict[code].Remove(act);
                }

            } else {
                Logger.Log(string.Format("不存在注册过的code:{0}", code));
            }
        }
    }
}

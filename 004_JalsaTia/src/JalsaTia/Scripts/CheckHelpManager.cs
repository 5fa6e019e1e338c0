/*
 * Loads help content once from CheckHelp.txt in StreamingAssets and caches it by check type.
 * LoadText stores the callback and either calls it at once when the cache is filled, or starts a
 * coroutine that reads the file with UnityWebRequest. That coroutine splits the text into separate
 * JSON objects, fills the cache and then calls the stored callback. GetItemModel reads only from
 * the cache, so it returns data only after loading has finished. A read failure opens a tip whose
 * button quits the application.
 */
using Google.Protobuf;
using Newtonsoft.Json;
using System;
using UnityEngine;
using UnityEngine.Networking;

namespace JalsaTia.Scripts
{
    public class CheckHelpManager : SQSingleton<CheckHelpManager>
    {
        XDictionary<int, CheckHelpItemModel> mCheckHelpDict = new XDictionary<int, CheckHelpItemModel>();
        Action mCallback;

        /// <summary>
        /// This name identifies the loading coroutine to GameControl's start and stop calls.
        /// </summary>
        const string CACHE_LOAD_INSTRUCTIONS = "CACHE_LOAD_CHECK_HELP";
        public void LoadText(Action callback)
        {
            // The callback lives in a field, so a later LoadText call replaces one still waiting
            // for a load to finish.
            mCallback = callback;
            // With a filled cache and a null callback, nothing happens.
            if( mCheckHelpDict != null && mCheckHelpDict.Count > 0 )
            {
                if( mCallback != null )
                {
                    mCallback();
                    return;
                }
            }
            else
            {
                GameControl.Instance.UIStartCoroutine(CACHE_LOAD_INSTRUCTIONS, LoadCheckHelp());
            }
        }

        public CheckHelpItemModel GetItemModel(int checkType)
        {
            // A missing check type logs an error and returns null, so callers must handle null.
            if( mCheckHelpDict.TryGetValue(checkType, out var item  ))
            { 
                return item;
            }
            Logger.LogError(string.Format("CheckHelpManager GetItemModel checkType:{0} no data",checkType));
            return null;
        }

        System.Collections.IEnumerator LoadCheckHelp()
        {
            string configText = "";

            string checkHelpPath = "file:///" + Application.streamingAssetsPath + "/CheckHelp.txt";
            Debug.Log("streamingAssetsPath:" + Application.streamingAssetsPath);
            Debug.Log("versionConfigPath:" + checkHelpPath);

            UnityWebRequest requestDefault = UnityWebRequest.Get(checkHelpPath);
            yield return requestDefault.SendWebRequest();
            GameControl.Instance.UIStopCoroutine(CACHE_LOAD_INSTRUCTIONS);

            // On any error the coroutine exits here, so the stored callback never runs.
            if (!string.IsNullOrWhiteSpace(requestDefault.error) || requestDefault.isNetworkError || requestDefault.isHttpError)
            {
                Debug.Log(requestDefault.error.ToString() + "...ERROR");

                PanelEventsCenter.sNotifier.DispatchCmd("PANEL_TIP_OPEN",
                                                        TipPanelParam.Get().Init("错误", "本地数据错误，请确保安装文件完整性", "退出", () =>
                                                        {
                                                            GameControl.Instance.AppQuit();
                                                        }));
                yield break;
            }

            configText = requestDefault.downloadHandler.text;
            try
            {
                // The file is expected to be JSON objects placed back to back, each ending with
                // "}]}" (the end of ChildList and then of the object) and containing that sequence
                // nowhere else. Splitting removes the delimiter, so it is added back below. A
                // trailing empty or whitespace piece is skipped.
                string[] strs = configText.Split(new[] { "}]}" }, StringSplitOptions.None);
                for (int i = 0, j = strs.Length; i < j; i++)
                {
                    string s = strs[i];
                    if( !string.IsNullOrWhiteSpace(s) )
                    {
                        s = s + "}]}";
                        Logger.Log(s);
                        // JsonUtility fills public fields by name. CheckHelpChildModel's
                        // [Serializable] lets it fill the ChildList entries.
                        var instructionsModel = JsonUtility.FromJson<CheckHelpItemModel>(s);
                        // If an exception occurs partway through, parsing stops, but entries
                        // already added stay in the cache.
                        mCheckHelpDict.Add(instructionsModel.CheckType, instructionsModel);
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Log("Exception configText:" + configText);
                Logger.LogError(e);
            }

            // The callback runs after parsing even when parsing failed partway.
            if( mCallback != null )
            {
                mCallback();
            }
        }
    }

    public class CheckHelpItemModel
    {
        public int CheckType;
        public string Title;
        public System.Collections.Generic.List<CheckHelpChildModel> ChildList;
    }

    /// <summary>
    /// This attribute is required for JsonUtility to read these objects inside ChildList.
    /// </summary>
    [System.Serializable]
    public class CheckHelpChildModel
    {
        public int ID;
        public string Content;
        public string Picture;
    }
}

using System.Collections;
using System.IO;
using System.Text;
using JalsaTia.Scripts;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.Networking;

namespace JalsaTia.New.Scripts
{
    public class VersionCtr : MonoBehaviour
    {
        //单例
        private static readonly object locker = new object();
        protected static VersionCtr mInstance = null;

        public static VersionCtr Instance
        {
            get
            {
                if (mInstance == null)
                {
                    if (mInstance != null)
                    {
                        return mInstance;
                    }
                    lock (locker)
                    {
                        if (mInstance == null)
                        {
                            // Created on first access and kept across scene loads by Awake.
                            var newobj = new GameObject(typeof(VersionCtr).Name);
                            mInstance = newobj.AddComponent<VersionCtr>();
                        }
                    }
                    return mInstance;
                }
                return mInstance;
            }
        }

        VersionConfig mStreamVersionConfig;//StreamingAssets版本配置文件
        VersionConfig mLocalVersionConfig;//本地最新版本配置文件
        VersionConfig mNetVersionConfig;//服务器版本的配置文件

        /// <summary>
        /// app版本配置文件
        /// </summary>
        public VersionConfig APPVersionConfig { get; private set; }

        /// <summary>
        /// 本地版本配置文件,提供给其他类使用
        /// </summary>
        public VersionConfig LocalVersionConfig { get => mLocalVersionConfig; }
        /// <summary>
        /// 服务器版本的配置文件
        /// </summary>
        public VersionConfig NetVersionConfig { get => mNetVersionConfig; }

        private void Awake()
        {
            DontDestroyOnLoad(gameObject);
        }
        public void Init()
        {
            StartCoroutine(VersionConfigUpdate());
        }
        /// <summary>
        /// 写入txt
        /// </summary>
        private void WriteTxt(string path, string content)
        {
            try
            {
                if (File.Exists(path))
                {
                    File.Delete(path);
                }

                FileStream fileStream = new FileStream(path, FileMode.Create);
                byte[] data = Encoding.UTF8.GetBytes(content);
                fileStream.Write(data, 0, data.Length);
                fileStream.Flush();
                fileStream.Close();
            }
            catch (System.Exception ex)
            {
                Debug.LogError("写配置文件错误" + ex.ToString());
            }
        }

        /// <summary>
        /// 配置文件版本更新
        /// </summary>
        IEnumerator VersionConfigUpdate()
        {
            string versionConfigPath = Application.streamingAssetsPath + "/Configuration.scf";//只能用缓存中默认的表init
            Debug.Log("streamingAssetsPath:" + Application.streamingAssetsPath);
            Debug.Log("versionConfigPath:" + versionConfigPath);

            var requestDefault = UnityWebRequest.Get(versionConfigPath);
            yield return requestDefault.SendWebRequest();

            // A missing packaged file counts as damaged install data, so the only choice offered
            // is to quit and no network request is made.
            if (!string.IsNullOrWhiteSpace(requestDefault.error) || requestDefault.result == UnityWebRequest.Result.ConnectionError || requestDefault.result == UnityWebRequest.Result.ProtocolError)
            {
                Debug.Log(requestDefault.error.ToString() + "...ERROR");
                UpdateTipView.Instance.Show("错误", "本地数据错误，请确保安装文件完整性", () => { Application.Quit(); }, null, "退出", "取消");
                yield break;
            }


            // The packaged settings are stored encrypted, so they must be decrypted before they
            // can be read as UTF-8 JSON.
            var decryptedDefault = FileCryptoTool.DecryptBytes(requestDefault.downloadHandler.data, null);


            string versionConfigText = Encoding.UTF8.GetString(decryptedDefault);
            Debug.Log("default versionConfigText:" + versionConfigText);

            //转为表格实体
            mStreamVersionConfig = JsonConvert.DeserializeObject<VersionConfig>(versionConfigText);
            // Local and app settings start as the packaged copy, so later code still has values
            // when the server check stops early.
            mLocalVersionConfig = mStreamVersionConfig;
            APPVersionConfig = mStreamVersionConfig;
            // The server address comes from the packaged settings, so a wrong Url there makes
            // every retry fail the same way.
            var request = UnityWebRequest.Get(mLocalVersionConfig.Url);
            yield return request.SendWebRequest();
            // Both failure branches call Init again on retry, which starts the whole check over,
            // including rereading the packaged file.
            if (request.result == UnityWebRequest.Result.ConnectionError || request.result == UnityWebRequest.Result.ProtocolError)
            {
                Debug.LogError("request.error:" + request.error + ",url:" + request.url);
                UpdateTipView.Instance.Show("", "当前网络异常，请尝试以下解决方式:\r\n1、请稍等片刻后重新点“登录”，如果问题依旧请执行第2步。\r\n2、重启路由器、光猫，且关闭杀毒软件后再登录，以上方法都无法登录成功请致电400 - 000 - 0000。", () => { Init(); }, () => { Application.Quit(); }, "重试", "退出");
                yield break;
            }
            Debug.Log("UnityWebRequest net text:" + request.downloadHandler.text);

            // An empty reply would decrypt to nothing and fail to deserialize, so it is shown as a
            // server settings problem instead.
            if (request.downloadHandler.text == "")
            {
                //服务器上位置或者格式错误
                UpdateTipView.Instance.Show("配置异常", "服务器配置表异常，请检查配置！！", () => { Init(); }, () => { Application.Quit(); }, "重试", "退出");
                yield break;
            }
            var decryptedNet = FileCryptoTool.DecryptBytes(request.downloadHandler.data, null);
            string netVersionConfigText = Encoding.UTF8.GetString(decryptedNet);
            mNetVersionConfig = JsonConvert.DeserializeObject<VersionConfig>(netVersionConfigText);
            //服务器版本不低于本地版本
            if (mNetVersionConfig.Version >= mLocalVersionConfig.Version)
            {
                APPVersionConfig = mNetVersionConfig;
                //比较版本
                System.Version localAppVersion = new System.Version(mLocalVersionConfig.Config.Apk.AppVersionCode);
                System.Version curAppVersion = new System.Version(mNetVersionConfig.Config.Apk.AppVersionCode);
                if (curAppVersion > localAppVersion)
                {
                    // Hot-update code is loaded only after the update view runs its callback, so
                    // declining or pending install delays loading.
                    UpdateView.Instance.Show(NetVersionConfig, () => { LoadDll.Instance.Init(); });
                }
                else
                {
                    LoadDll.Instance.Init();
                }
            }
            else
            {
                //热重载
                LoadDll.Instance.Init();
            }
        }
    }
}

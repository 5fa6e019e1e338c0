/*
 * Scores a spoken recording against a reference text over a WebSocket, adding input checks, a
 * connect timeout, send progress and teardown. ISE_SA validates its arguments, stops any earlier
 * send, and rebuilds a freshly signed socket through EnsureConnected and GetUrl. It then trims the
 * clip to 16-bit PCM and starts XinghuoISE, which waits up to ten seconds for the socket and sends
 * a parameter packet and 1280-byte audio pieces, one per frame. OnMessage hands the final XML to
 * ISE_XMLTool, whose success callback reaches mCompleteAction. Errors and completion both end in
 * SafeClose, which detaches handlers and drops the socket.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using BestHTTP.WebSocket;
using LitJson;
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// The send coroutine and the OnDestroy cleanup are both tied to this component's lifetime.
    /// </summary>
    public class ISE_New : VSingleton<ISE_New>
    {
        /// <summary>
        /// Reference text passed to ISE_XMLTool along with the reply; each accepted ISE_SA call
        /// overwrites it.
        /// </summary>
        private string mOriText;
        /// <summary>
        /// Null after SafeClose has run, which XinghuoISE checks before sending each piece.
        /// </summary>
        private WebSocket webSocket;
        
        private Action<List<string>, List<int>, string> mCompleteAction;
        private Action<string> mErrorAction;
        private Action<float> mProgressAction; // 新增：发送进度回调（0~1）
        /// <summary>
        /// Kept so that a new ISE_SA call can stop the running send loop before the socket is
        /// replaced.
        /// </summary>
        private Coroutine mSendRoutine;

        /// <summary>
        /// Signing strings that ComposeAuthUrl rewrites on every connection; afterwards only
        /// authorization is read, by GetUrl.
        /// </summary>
        private string signature_origin;
        private string signature_sha;
        private string signature;
        private string authorization_origin;
        private string authorization;

        // 固定的大小常量
        private const int CHUNK_BYTES = 1280;
        /// <summary>
        /// Counted in frame time, summed from Time.deltaTime while waiting.
        /// </summary>
        private const float CONNECT_TIMEOUT_SECONDS = 10f;
        /// <summary>
        /// Margin kept before the first and after the last loud sample; multiplied by the clip
        /// frequency it gives a sample count, 1600 at 16000 Hz.
        /// </summary>
        private const float SILENCE_PADDING_SECONDS = 0.1f;

        #region 公共API

        /// <summary>
        /// 评测：音素相似，单词评测
        /// progressAction: 用于回报音频发送进度 (0~1)，可为 null
        /// </summary>
        public void ISE_SA(string oriText, AudioClip audio, Action<List<string>, List<int>, string> completeAction,
            Action<string> errorAction, Action<float> progressAction = null)
        {
            // These two checks call the errorAction argument because the fields still hold the
            // previous call's callbacks; a rejected call leaves those fields untouched.
            if (string.IsNullOrEmpty(oriText))
            {
                errorAction?.Invoke("原文为空");
                return;
            }
            if (audio == null)
            {
                errorAction?.Invoke("AudioClip 为 null");
                return;
            }

            mOriText = oriText;
            mCompleteAction = completeAction;
            mErrorAction = errorAction;
            mProgressAction = progressAction;

            // Stopping the previous coroutine keeps two send loops from writing to the socket that
            // EnsureConnected is about to replace.
            if (mSendRoutine != null)
            {
                StopCoroutine(mSendRoutine);
                mSendRoutine = null;
            }

            // 在发送之前确保 WebSocket 已按最新 URL/签名建立
            EnsureConnected();

            // 解析语音并发送
            byte[] audioData = DealAudio(audio);
            // DealAudio returns null when the clip trims to nothing; progress is reset to 0 along
            // with the error.
            if (audioData == null || audioData.Length == 0)
            {
                mErrorAction?.Invoke("音频处理后为空");
                mProgressAction?.Invoke(0f);
                return;
            }

            // The connection was started before the audio work, so the handshake overlaps trimming
            // and conversion.
            mSendRoutine = StartCoroutine(XinghuoISE(mOriText, audioData));
        }

        #endregion

        #region WebSocket + 发送逻辑

        /// <summary>
        /// 发送首包 + 分片数据，等待 WebSocket 打开（最多 CONNECT_TIMEOUT_SECONDS 秒）
        /// </summary>
        private IEnumerator XinghuoISE(string oriText, byte[] audioData)
        {
            // --- 等待 WebSocket OPEN（轮询 + 超时） ---
            float waited = 0f;
            // Checks once per frame, adding that frame's deltaTime, until the socket opens or 10
            // seconds have passed, about 600 frames at 60 per second.
            while ((webSocket == null || !webSocket.IsOpen) && waited < CONNECT_TIMEOUT_SECONDS)
            {
                waited += Time.deltaTime;
                yield return null;
            }

            // The socket can also be null here if OnError has already run SafeClose during the
            // wait.
            if (webSocket == null || !webSocket.IsOpen)
            {
                mErrorAction?.Invoke($"WebSocket 未在 {CONNECT_TIMEOUT_SECONDS} 秒内建立连接");
                mProgressAction?.Invoke(0f);
                yield break;
            }

            // --- 发送首包 ---
            var jsonData = CreateJson_First(oriText);
            webSocket.Send(JsonMapper.ToJson(jsonData));

            // --- 发送 audio 数据（分片）并反馈进度 ---
            int totalBytes = audioData.Length;
            if (totalBytes <= 0)
            {
                mProgressAction?.Invoke(1f);
                Logger.Log("[ISE] 无需发送音频，结束");
                yield break;
            }

            int remainLength = totalBytes;
            int offset = 0;
            int sentBytes = 0;
            mProgressAction?.Invoke(0f);

            while (remainLength > 0)
            {
                // Every piece is 1280 bytes except the last; for 3000 bytes the pieces are 1280,
                // 1280 and 440, at offsets 0, 1280 and 2560.
                int thisChunk = Math.Min(CHUNK_BYTES, remainLength);
                byte[] value = new byte[thisChunk];
                Array.Copy(audioData, offset, value, 0, thisChunk);
                
                int aus;
                if (offset == 0 && thisChunk == audioData.Length)
                    aus = 1;
                else if (offset == 0)
                    aus = 1;
                else if (offset + thisChunk >= audioData.Length)
                    aus = 4;
                else
                    aus = 2;

                // Status follows position: 0 at offset 0, 2 for the piece reaching the end, 1
                // between; in the 3000-byte example status/aus go 0/1, 1/2, 2/4.
                int status = offset == 0 ? 0 : (offset + thisChunk >= audioData.Length ? 2 : 1);

                jsonData = CreateJson_2(aus, status, value);
                // SafeClose, called from OnError or OnMessage, nulls webSocket, so the loop ends
                // between pieces.
                if (webSocket == null)
                    yield break;
                webSocket.Send(JsonMapper.ToJson(jsonData));

                offset += thisChunk;
                sentBytes += thisChunk;
                remainLength -= thisChunk;
                
                // Fraction of bytes sent; after two pieces of a 3000-byte clip it is 2560/3000,
                // about 0.853.
                float progress = Mathf.Clamp01((float)sentBytes / totalBytes);
                mProgressAction?.Invoke(progress);

                // One piece per frame ties the sending pace to the frame rate.
                yield return null;
            }

            // Reported again after the loop, so listeners see a final 1 once every piece has gone
            // out.
            mProgressAction?.Invoke(1f);
            Logger.Log("[ISE] 数据发送完成");
        }

        /// <summary>
        /// Sent once per request: common carries the app id, business the evaluation settings with
        /// the text prefixed by U+FEFF, and data status 0.
        /// </summary>
        private JsonData CreateJson_First(string text)
        {
            var jsonData = new JsonData();

            var commonData = new JsonData { ["app_id"] = ISEConfig.APPID };
            jsonData["common"] = commonData;

            var businessData = new JsonData
            {
                ["sub"] = "ise",
                ["ent"] = "cn_vip",
                ["category"] = ISEConfig.CATEGORY,
                ["aue"] = "raw",
                ["cmd"] = "ssb",
                ["text"] = "\uFEFF" + text,
                ["tte"] = "utf-8",
                ["ttp_skip"] = true,
                ["extra_ability"] = "multi_dimension;syll_phone_err_msg",
                ["rstcd"] = "utf8",
                ["group"] = "pupil",
                ["check_type"] = "common",
                ["grade"] = "middle",
                ["rst"] = "entirety",
                ["ise_unite"] = "1",
                ["plev"] = "0"
            };
            jsonData["business"] = businessData;

            var dataData = new JsonData { ["status"] = 0 };
            jsonData["data"] = dataData;

            return jsonData;
        }

        /// <summary>
        /// Audio packet with cmd auw and the aus marker; the piece is base64 under data, so 1280
        /// bytes become 1708 characters.
        /// </summary>
        private JsonData CreateJson_2(int aus, int status, byte[] value)
        {
            var jsonData = new JsonData();

            var businessData = new JsonData { ["cmd"] = "auw", ["aus"] = aus };
            jsonData["business"] = businessData;

            var dataData = new JsonData
            {
                ["status"] = status,
                ["data"] = Convert.ToBase64String(value)
            };
            jsonData["data"] = dataData;

            return jsonData;
        }

        #endregion

        #region AudioTool

        /// <summary>
        /// Returns null for a null clip or for one that trims to nothing; ISE_SA reports either
        /// case as empty audio.
        /// </summary>
        private static byte[] DealAudio(AudioClip audio)
        {
            if (audio == null)
                return null;
            
            var trimmed = TrimSilence(audio, 0.01f);
            if (trimmed == null)
            {
                Logger.LogError("[ISE] 裁剪后音频为空");
                return null;
            }
            
            return AudioClipToBytes(trimmed);
        }

        /// <summary>
        /// Scales each float by 32767 and truncates it to a short, two bytes per sample in
        /// BitConverter order; 0.5 becomes 16383, stored as 0xFF then 0x3F on little-endian
        /// platforms.
        /// </summary>
        private static byte[] AudioClipToBytes(AudioClip audioClip)
        {
            float[] floatArray = new float[audioClip.samples];
            audioClip.GetData(floatArray, 0);
            var rescaleFactor = 32767f;
            var byteArray = new byte[floatArray.Length * 2];

            for (int i = 0; i < floatArray.Length; i++)
            {
                var temp = BitConverter.GetBytes((short)(floatArray[i] * rescaleFactor));
                byteArray[i * 2] = temp[0];
                byteArray[i * 2 + 1] = temp[1];
            }

            return byteArray;
        }

        /// <summary>
        /// Copies the samples into a List so RemoveRange can cut both ends, then builds a new clip
        /// with the same channels and frequency.
        /// </summary>
        private static AudioClip TrimSilence(AudioClip clip, float min)
        {
            if (clip == null)
                return null;
            
            var data = new float[clip.samples];
            clip.GetData(data, 0);
            var samples = new List<float>(data);
            int channels = clip.channels;
            int hz = clip.frequency;
            bool _3D = false;

            // Finds the first sample louder than min (0.01 from DealAudio); i stays at Count if
            // none is.
            int i = 0;
            for (; i < samples.Count; i++)
            {
                if (Mathf.Abs(samples[i]) > min) break;
            }

            // Keeps a lead-in of hz * 0.1 samples, clamped at 0: at 16000 Hz with the first loud
            // sample at 5000, the first 3400 samples are removed.
            i -= (int)(hz * SILENCE_PADDING_SECONDS);
            i = Mathf.Max(i, 0);
            samples.RemoveRange(0, i);

            // The backward scan stops at index 1, so a clip with no loud sample leaves i at 0.
            i = samples.Count - 1;
            for (; i > 0; i--)
            {
                if (Mathf.Abs(samples[i]) > min) break;
            }

            // Adds the same margin and clamps to the last index; if 12600 samples remain and the
            // last loud one is at 10000, everything from 11600 on is removed.
            i += (int)(hz * SILENCE_PADDING_SECONDS);
            i = Mathf.Min(i, samples.Count - 1);
            samples.RemoveRange(i, samples.Count - i);

            // An empty result is returned as null rather than as a zero-length clip.
            if (samples.Count == 0)
            {
                Logger.Log("剔除后的AudioClip长度为0");
                return null;
            }
            
            var trimmedClip = AudioClip.Create("TempClip", samples.Count, channels, hz, _3D);
            trimmedClip.SetData(samples.ToArray(), 0);
            return trimmedClip;
        }

        #endregion

        #region WebSocket 管理（每次重建）

        /// <summary>
        /// 每次发送前都构建新 URL（即每次都会重新进行鉴权）
        /// 如果已有旧的 websocket，会先尝试优雅关闭与清理。
        /// </summary>
        private void EnsureConnected()
        {
            // 先清理旧连接
            if (webSocket != null)
            {
                // Handlers are removed first so that late events from the old socket cannot reach
                // the callbacks just stored for the new request; a socket that is not open is only
                // detached, not closed.
                try
                {
                    webSocket.OnOpen -= OnOpen;
                    webSocket.OnBinary -= OnBinaryReceived;
                    webSocket.OnMessage -= OnMessage;
                    webSocket.OnError -= OnError;
                    webSocket.OnClosed -= OnClosed;
                    if (webSocket.IsOpen)
                        webSocket.Close();
                }
                catch (Exception e)
                {
                    Logger.LogError("[ISE] 清理旧 WebSocket 出错: " + e);
                }
            }

            // 构建新的鉴权 URL（每次调用都会重新编码签名）
            string url = GetUrl(ISEConfig.URL);

            // A failure to build or open the socket is logged and reported through mErrorAction.
            try
            {
                webSocket = new WebSocket(new Uri(url));

                // Handlers are attached before Open so that no early event is missed.
                webSocket.OnOpen += OnOpen;
                webSocket.OnBinary += OnBinaryReceived;
                webSocket.OnMessage += OnMessage;
                webSocket.OnError += OnError;
                webSocket.OnClosed += OnClosed;

                webSocket.Open();
                Logger.Log("[ISE] WebSocket 开始打开: " + ISEConfig.URL);
            }
            catch (Exception e)
            {
                Logger.LogError("[ISE] 新建 WebSocket 失败: " + e.Message);
                mErrorAction?.Invoke("新建 WebSocket 失败: " + e.Message);
            }
        }

        private void OnOpen(WebSocket ws)
        {
            Logger.Log("[ISE] WebSocket 连接成功");
        }

        private void OnBinaryReceived(WebSocket ws, byte[] data)
        {
            Logger.Log("[ISE] 收到二进制消息，长度：" + (data != null ? data.Length : 0));
        }

        /// <summary>
        /// Reads code and message only when ContainsKey finds them, so a missing field becomes
        /// null, and a missing code counts as an error. On success with data status 2, the base64
        /// UTF-8 XML goes to ISE_XMLTool and the socket is closed. Success replies with any other
        /// status are passed over, leaving the socket open for later replies.
        /// </summary>
        private void OnMessage(WebSocket ws, string message)
        {
            try
            {
                JsonData responseData = JsonMapper.ToObject(message);
                string code = responseData.ContainsKey("code") ? responseData["code"].ToString() : null;
                string msg = responseData.ContainsKey("message") ? responseData["message"].ToString() : null;

                if (code != "0")
                {
                    string err = "联网错误：" + msg;
                    Debug.LogError(err);
                    mErrorAction?.Invoke(err);
                    SafeClose();
                    return;
                }

                // A reply that is not success, or that has no data, ends the request with an
                // error.
                if (msg == "success" && responseData.ContainsKey("data") && responseData["data"] != null)
                {
                    JsonData dataObj = responseData["data"];
                    string status = dataObj.ContainsKey("status") ? dataObj["status"].ToString() : null;

                    if (status == "2" && dataObj.ContainsKey("data") && dataObj["data"] != null)
                    {
                        try
                        {
                            byte[] bytes = Convert.FromBase64String(dataObj["data"].ToString());
                            string xmlString = System.Text.Encoding.UTF8.GetString(bytes);
                            Logger.Log("[ISE] 获取到 xmlString 长度: " + xmlString.Length);

                            ISE_XMLTool.Instance.ApplyXmlAndShow(xmlString, mOriText,
                                (string errStr) =>
                                {
                                    // 解析出错，可选择上报
                                },
                                (wordKeyList, wordValueList, w) =>
                                {
                                    Logger.Log(w);
                                    // mCompleteAction runs only from this ISE_XMLTool callback.
                                    mCompleteAction?.Invoke(wordKeyList, wordValueList, w);
                                });

                            // The socket closes right after the XML is handed off, so no further
                            // replies are received on it.
                            SafeClose();
                        }
                        catch (Exception ex)
                        {
                            Logger.LogError("[ISE] 解析 data 出错: " + ex.Message);
                            mErrorAction?.Invoke("解析返回数据出错: " + ex.Message);
                            SafeClose();
                        }
                    }
                }
                else
                {
                    Logger.LogError("[ISE] 未能获取到有效的数据");
                    mErrorAction?.Invoke("未能获取到有效的数据");
                    SafeClose();
                }
            }
            catch (Exception e)
            {
                Logger.LogError("[ISE] 处理消息时发生错误: " + e.Message);
                mErrorAction?.Invoke("处理消息时发生错误: " + e.Message);
                SafeClose();
            }
        }

        /// <summary>
        /// Every socket error is reported and the socket is dropped, which also stops XinghuoISE at
        /// its next null check.
        /// </summary>
        private void OnError(WebSocket ws, string error)
        {
            string errMsg = "WebSocket 错误: " + error;
            try
            {
                Logger.LogError("[ISE] OnError: " + errMsg);
            }
            catch { }
            mErrorAction?.Invoke(errMsg);
            SafeClose();
        }

        private void OnClosed(WebSocket ws, UInt16 code, string message)
        {
            Logger.Log("[ISE] WebSocket 已关闭. code=" + code + ", msg=" + message);
            // 视情况决定是否重连（这里不自动重连，因为每次都要重建）
        }

        /// <summary>
        /// Detaches the handlers before closing so the close does not call OnClosed here, then
        /// nulls the field; a second call finds null and does nothing. Exceptions are logged as
        /// warnings and not rethrown.
        /// </summary>
        private void SafeClose()
        {
            try
            {
                if (webSocket != null)
                {
                    webSocket.OnOpen -= OnOpen;
                    webSocket.OnBinary -= OnBinaryReceived;
                    webSocket.OnMessage -= OnMessage;
                    webSocket.OnError -= OnError;
                    webSocket.OnClosed -= OnClosed;
                    if (webSocket.IsOpen)
                        webSocket.Close();
                    webSocket = null;
                }
            }
            catch (Exception e)
            {
                Logger.LogWarning("[ISE] SafeClose 出错: " + e.Message);
            }
        }

        /// <summary>
        /// Unity calls this when the component is destroyed, closing any socket this component
        /// still holds.
        /// </summary>
        private void OnDestroy()
        {
            SafeClose();
        }

        #endregion

        #region 授权（签名）相关 URL（每次调用会重新计算签名）

        /// <summary>
        /// 生成带 authorization/date/host 的 URL（每次调用都会重新获取当前 date 并编码）
        /// </summary>
        private string GetUrl(string url)
        {
            // The date is taken once and used in both the signature and the query, so the two
            // match.
            var uri = new Uri(url);
            string date = DateTime.UtcNow.ToString("r"); // RFC1123
            ComposeAuthUrl(uri, date);

            // 对 authorization 与 date 进行 EscapeDataString，防止 + = 等被误解
            string authEscaped = Uri.EscapeDataString(authorization ?? "");
            // The whole date is escaped: spaces become %20, commas %2C and colons %3A.
            string dateEscaped = Uri.EscapeDataString(date);

            string fullUrl = $"{uri}?authorization={authEscaped}&date={dateEscaped}&host={uri.Host}";
            Logger.Log("[ISE] ws url: " + uri);
            return fullUrl;
        }

        /// <summary>
        /// Signs host, date and the GET request line, joined by newlines, with APISecret. It then
        /// base64-encodes an authorization string holding the API key, algorithm, header list and
        /// signature. GetUrl reads the result from the authorization field, so this must run before
        /// the URL is built.
        /// </summary>
        private void ComposeAuthUrl(Uri uri, string date)
        {
            signature_origin = "host: " + uri.Host + "\n" +
                               "date: " + date + "\n" +
                               "GET " + uri.AbsolutePath + " HTTP/1.1";

            // 生成签名（HmacSHA256）
            signature_sha = HmacSHA256(signature_origin, ISEConfig.APISecret);
            signature = signature_sha;

            // 构造要进行 Base64 编码的 authorization 原文
            authorization_origin = $"api_key=\"{ISEConfig.APIKey}\", algorithm=\"{"hmac-sha256"}\", headers=\"{"host date request-line"}\", signature=\"{signature}\"";
            
            // Base64 编码（外部再做 EscapeDataString 放到 query）
            authorization = Convert.ToBase64String(Encoding.UTF8.GetBytes(authorization_origin));
        }

        private static string HmacSHA256(string message, string secret)
        {
            // A null or empty secret gives an empty signature instead of a hash; otherwise the
            // 32-byte digest becomes 44 base64 characters.
            if (string.IsNullOrEmpty(secret)) return "";
            using var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret));
            byte[] hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(message));
            return Convert.ToBase64String(hash);
        }

        #endregion
    }
}

/*
 * Scores a spoken recording against a reference text by streaming it over a WebSocket to the
 * remote evaluation service. ISE_SA stores the text and callbacks and opens a signed connection
 * through Content and GetUrl. It then trims the clip and converts it to 16-bit PCM bytes, and
 * starts XinghuoISE, which waits for the socket to open and sends one parameter packet followed by
 * the audio in 1280-byte pieces, one per frame. Replies arrive in OnMessage, which decodes the
 * final XML and hands it to ISE_XMLTool, whose callbacks reach the caller. Text, callbacks, socket
 * and signing strings are fields, so each call overwrites the previous call's values.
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
    /// Coroutines are started on this component, so they run only while its game object is active.
    /// </summary>
    public class ISE : VSingleton<ISE>
    {
        /// <summary>
        /// Reference text for the current request; OnMessage passes it to ISE_XMLTool together with
        /// the returned XML, so it must stay as set until the result arrives.
        /// </summary>
        private string mOriText;

        // //讯飞ISE引擎
        private string signature_origin;
        /// <summary>
        /// Signing strings that ComposeAuthUrl rewrites on every connection; after that only
        /// authorization is read, by GetUrl.
        /// </summary>
        private string signature_sha;
        private string signature;
        private string authorization_origin;
        private string authorization;
        /// <summary>
        /// Replaced by Content on every ISE_SA call; the send coroutine and the Close calls in
        /// OnMessage use whichever socket is current.
        /// </summary>
        private WebSocket webSocket;

        /// <summary>
        /// Called with the two lists and the string that ISE_XMLTool hands back on success; both
        /// actions are invoked with ?. so either may be null.
        /// </summary>
        private Action<List<string>, List<int>, string> mCompleteAction;
        private Action<string> mErrorAction;

        /// <summary>
        /// 评测：音素相似，单词评测
        /// </summary>
        /// <param name="oriText"></param>
        public void ISE_SA(string oriText, AudioClip audio, Action<List<string>, List<int>, string> completeAction,
            Action<string> errorAction)
        {
            // Stored before the socket is created because OnMessage and OnError read these fields
            // when events arrive.
            mOriText = oriText;
            mCompleteAction = completeAction;
            mErrorAction = errorAction;

            // Content only starts the handshake; the connection completes later, which is why
            // XinghuoISE waits for IsOpen before sending anything.
            Content();

            // 解析语音
            var audioData = DealAudio(audio);

            // The trimming and conversion above run while the handshake proceeds; from here the
            // coroutine owns the send loop.
            StartCoroutine(XinghuoISE(mOriText, audioData));
        }

        /// <summary>
        /// Sends the parameter packet first, then audio packets whose status and aus mark first,
        /// middle and last; for 3000 bytes that is 1280 bytes with status 0 and aus 1, 1280 with
        /// status 1 and aus 2, then 440 with status 2 and aus 4.
        /// </summary>
        private IEnumerator XinghuoISE(string oriText, byte[] audioData)
        {
            // Polls once per frame until the socket reports open.
            yield return new WaitUntil(() => { return webSocket.IsOpen; });
            // remainLength counts unsent bytes; the read offset is always audioData.Length -
            // remainLength.
            int remainLength = audioData.Length;
            var jsonData = CreateJson_First(oriText);
            webSocket.Send(JsonMapper.ToJson(jsonData));
            // With zero audio bytes the loop never runs, and only the parameter packet is sent.
            while (remainLength > 0)
            {
                int status = -1;
                int aus = -1;
                byte[] value;

                // A remainder above 1280 is sent as a full 1280-byte piece; it counts as the first
                // piece only when nothing has been sent yet, that is when remainLength still
                // equals the total.
                if (remainLength > 1280)
                {
                    status = remainLength == audioData.Length ? 0 : 1;
                    aus = remainLength == audioData.Length ? 1 : 2;

                    value = new byte[1280];
                    Array.Copy(audioData, audioData.Length - remainLength, value, 0, 1280);

                    remainLength -= 1280;
                }
                else
                {
                    // The final piece holds 1 to 1280 bytes and is the only packet with status 2
                    // and aus 4; a clip of at most 1280 bytes is sent as this single packet.
                    status = 2;
                    aus = 4;

                    value = new byte[remainLength];
                    Array.Copy(audioData, audioData.Length - remainLength, value, 0, remainLength);
                    remainLength = 0;
                }

                jsonData = CreateJson_2(aus, status, value);
                webSocket.Send(JsonMapper.ToJson(jsonData));

                // One packet per frame, so 3000 bytes take three frames to send.
                yield return null;
            }
            Logger.Log("数据发送完成");
        }

        /// <summary>
        /// 生成首包数据
        /// </summary>
        /// <returns></returns>
        private JsonData CreateJson_First(string text)
        {
            // Three objects: common with the app id, business with the evaluation settings, data
            // with status 0; the text is prefixed with U+FEFF and the category comes from
            // ISEConfig.CATEGORY.
            var jsonData = new JsonData();

            // common
            var commonData = new JsonData
            {
                ["app_id"] = ISEConfig.APPID
            };
            jsonData["common"] = commonData;

            // business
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

            // data
            var dataData = new JsonData
            {
                ["status"] = 0
            };
            jsonData["data"] = dataData;
            
            Logger.Log(jsonData);

            return jsonData;
        }

        /// <summary>
        /// 生成第二三四包数据
        /// </summary>
        /// <returns></returns>
        private JsonData CreateJson_2(int aus, int status, byte[] value)
        {
            // Audio packet with cmd auw and the aus marker; the piece goes base64-encoded under
            // data, so 1280 bytes become 1708 characters.
            var jsonData = new JsonData();

            // business
            var businessData = new JsonData
            {
                ["cmd"] = "auw",
                ["aus"] = aus
            };
            jsonData["business"] = businessData;

            // data
            var dataData = new JsonData
            {
                ["status"] = status,
                ["data"] = Convert.ToBase64String(value)
            };
            jsonData["data"] = dataData;
            return jsonData;
        }

        #region AudioTool

        /// <summary>
        /// 音频处理（裁剪音频前后非声音部分+转Byte）
        /// </summary>
        /// <returns></returns>
        private static byte[] DealAudio(AudioClip audio)
        {
            // Uses 0.01 of full scale as the threshold between silence and sound.
            return AudioClipToBytes(TrimSilence(audio, 0.01f));
        }

        //AudioClip转Btye[]
        private static byte[] AudioClipToBytes(AudioClip audioClip)
        {
            // Each float is scaled by 32767, truncated to a short and written in BitConverter byte
            // order; 0.5 becomes 16383, stored as 0xFF then 0x3F on little-endian platforms. The
            // output is twice the sample count in length.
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

        //剔除音频前后非声音部分
        private static AudioClip TrimSilence(AudioClip clip, float min)
        {
            var samples = new float[clip.samples];
            clip.GetData(samples, 0);
            // Works on a List copy so RemoveRange can cut both ends; channels and frequency carry
            // over to the new clip.
            return TrimSilence(new List<float>(samples), min, clip.channels, clip.frequency);
        }

        private static AudioClip TrimSilence(List<float> samples, float min, int channels, int hz, bool _3D = false)
        {
            // Finds the first sample whose magnitude exceeds min; if none does, i ends at Count.
            int i = 0;
            for (; i < samples.Count; i++)
            {
                if (Mathf.Abs(samples[i]) > min)
                {
                    break;
                }
            }

            //往前多删获取0.1秒
            i -= (int)(hz * 0.1f);
            // Backs off hz * 0.1 samples, clamped at 0; at 16000 Hz with the first loud sample at
            // index 5000, the first 3400 samples are removed.
            i = Mathf.Max(i, 0);
            samples.RemoveRange(0, i);

            // Scans backward for the last loud sample; the loop stops at index 1, so with no loud
            // sample i ends at 0.
            i = samples.Count - 1;
            for (; i > 0; i--)
            {
                if (Mathf.Abs(samples[i]) > min)
                {
                    break;
                }
            }

            //往后多删获取0.1秒
            i += (int)(hz * 0.1f);
            // Continuing the example, if 12600 samples remain and the last loud one is at 10000, i
            // becomes 11600 and everything from there on is removed, leaving 11600 samples.
            i = Mathf.Min(i, samples.Count - 1);
            samples.RemoveRange(i, samples.Count - i);

            // An empty result is returned as null rather than as a zero-length clip.
            if (samples.Count == 0)
            {
                Logger.Log("剔除后的AudioClip长度为0");
                return null;
            }

            var clip = AudioClip.Create("TempClip", samples.Count, channels, hz, _3D);
            clip.SetData(samples.ToArray(), 0);
            return clip;
        }

        #endregion
        
        #region Basis

        public void Content()
        {
            // The URL carries a fresh date and signature, so a new socket is built for every
            // request.
            string url = GetUrl(ISEConfig.URL);
            webSocket = new WebSocket(new Uri(url));

            // Handlers are attached before Open so that no early event is missed.
            webSocket.OnOpen += OnOpen;
            webSocket.OnBinary += OnBinaryReceived;
            webSocket.OnMessage += OnMessage;
            webSocket.OnError += OnError;
            webSocket.OnClosed += OnClosed;
            
            webSocket.Open();
            Logger.Log("讯飞WebSocket打开成功！");
        }

        void OnOpen(WebSocket ws)
        {
            Logger.Log("WebSocket 连接成功！");
        }

        void OnBinaryReceived(WebSocket ws, byte[] data)
        {
            Logger.Log("WebSocket OnBinaryReceived！");
        }
        
        /// <summary>
        /// Handles every text reply. A non-zero code sends the server message to mErrorAction. A
        /// success reply whose data status is 2 holds the final result, base64-encoded UTF-8 XML,
        /// which is decoded and given to ISE_XMLTool before the socket closes. Any other status
        /// only logs a warning and waits for the next reply.
        /// </summary>
        void OnMessage(WebSocket ws, string message)
        {
            Logger.Log("OnMessage message:" + message);
            try
            {
                JsonData responseData = JsonMapper.ToObject(message);
                // The code is compared as text, so a numeric 0 and the string "0" both count as
                // success.
                if (responseData["code"].ToString() != "0")
                {
                    Debug.LogError("联网错误：" + responseData["message"].ToString());
                    mErrorAction?.Invoke("联网错误：" + responseData["message"].ToString());
                    return;
                }

                if (responseData["message"].ToString() == "success" && responseData["data"] != null)
                {
                    string status = Convert.ToString(responseData["data"]["status"]);
                    if (status == "2" && responseData["data"]["data"] != null)
                    {
                        byte[] bytes = Convert.FromBase64String(responseData["data"]["data"].ToString());
                        string xmlString = Encoding.UTF8.GetString(bytes);
                        Logger.Log("xmlString:" + xmlString);

                        //读取解析并输出信息
                        ISE_XMLTool.Instance.ApplyXmlAndShow(xmlString, mOriText,
                            (string errStr) =>
                            {
                                //错误
                                mErrorAction?.Invoke(errStr);
                            },
                            (wordKeyList, wordValueList, w) =>
                            {
                                //完成
                                Logger.Log(w);
                                // The complete action fires only from this ISE_XMLTool callback,
                                // never directly from OnMessage.
                                mCompleteAction?.Invoke(wordKeyList, wordValueList, w);
                            });


                        //关闭WebSocket连接
                        this.webSocket.Close();
                    }
                    else
                    {
                        Debug.LogWarning("返回的数据状态不符合预期，status: " + status);
                    }
                }
                else
                {
                    // A reply that is not success, or that has no data, ends the request with an
                    // error and closes the socket.
                    Debug.LogError("错误：未能获取到有效的数据");
                    mErrorAction?.Invoke("错误：未能获取到有效的数据");
                    //关闭WebSocket连接
                    this.webSocket.Close();
                }
            }
            catch (Exception e)
            {
                // Failures in parsing, indexing or base64 decoding land here, which also reports
                // the error and closes the socket.
                Debug.LogError("处理消息时发生错误: " + e.Message);
                mErrorAction?.Invoke("处理消息时发生错误: " + e.Message);
                //关闭WebSocket连接
                this.webSocket.Close();
            }
        }

        void OnError(WebSocket ws, string ex)
        {
            // If the handshake received an HTTP response, its status code and message are
            // reported; otherwise the library's error text is used.
            var response = ws.InternalRequest.Response;
            string errorCode = response != null
                ? string.Format("编码{0},详细信息{1}", response.StatusCode, response.Message)
                : ex;
            Logger.Log("错误编码： " + errorCode);
            mErrorAction?.Invoke(errorCode);
        }

        void OnClosed(WebSocket ws, UInt16 code, string message)
        {
            Logger.Log("WebSocket 连接关闭，关闭代码: " + code + ", 原因: " + message);
        }

        #endregion
        
        #region CoreAlgorithm

        /// <summary>
        /// 授权相关
        /// </summary>
        /// <param name="url"></param>
        /// <returns></returns>
        private string GetUrl(string url)
        {
            // The date is taken once and used both in the signed text and in the query, so the two
            // agree.
            var uri = new Uri(url);
            string date = DateTime.UtcNow.ToString("r");
            ComposeAuthUrl(uri, date);
            // The date gets only its spaces encoded; the base64 authorization is percent-escaped,
            // so any '+', '/' or '=' in it reaches the server intact.
            var url2 =
                $"{uri}?authorization={Uri.EscapeDataString(authorization)}&date={ReplaceSpacesWithPercent20(date)}&host={uri.Host}";
            Logger.Log(uri);
            Logger.Log(date);
            return url2;
        }

        /// <summary>
        /// Signs three newline-joined lines (host, date, and the GET request line for the URL path)
        /// with HMAC-SHA256 keyed by APISecret. The signature is wrapped with the API key,
        /// algorithm and header list into one string, which is base64-encoded into authorization
        /// for GetUrl.
        /// </summary>
        private void ComposeAuthUrl(Uri uri, string date)
        {
            signature_origin =
                $"host: {uri.Host}\ndate: {date}\nGET {uri.AbsolutePath} HTTP/1.1";
            Logger.Log("signature_origin: " + signature_origin);
            signature_sha = HmacSHA256(signature_origin, ISEConfig.APISecret);
            signature = signature_sha;
            authorization_origin =
                $"api_key=\"{ISEConfig.APIKey}\", algorithm=\"{"hmac-sha256"}\", headers=\"{"host date request-line"}\", signature=\"{signature}\"";
            authorization = ToBase64String(authorization_origin);
        }

        /// <summary>
        /// Null or empty input is returned unchanged.
        /// </summary>
        private static string ReplaceSpacesWithPercent20(string input)
        {
            if (!string.IsNullOrEmpty(input))
            {
                return input.Replace(" ", "%20");
            }

            return input;
        }

        /// <summary>
        /// The first argument is the message to hash and the second is the key.
        /// </summary>
        private static string HmacSHA256(string message, string secret)
        {
            // The digest is 32 bytes, so the result is 44 base64 characters ending in one '='.
            using var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(secret));
            byte[] bt = hmac.ComputeHash(Encoding.UTF8.GetBytes(message));
            return Convert.ToBase64String(bt);
        }

        /// <summary>
        /// Null or empty input gives an empty string.
        /// </summary>
        private static string ToBase64String(string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                var c = Convert.ToBase64String(Encoding.UTF8.GetBytes(value));
                return c;
            }

            return "";
        }

        #endregion

    }
}

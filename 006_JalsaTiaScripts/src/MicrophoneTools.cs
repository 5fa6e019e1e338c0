/*
 * Static helpers around Unity's Microphone API: listing devices, starting and ending a recording,
 * and a coroutine that checks whether a device actually picks up sound. The check runs as a chain
 * of steps, and each can end early by reporting false and a message to the callback. The steps are
 * device presence, permission, sample-rate caps, starting a fixed-length recording, waiting for
 * the write position to move, and reading the buffer to measure RMS and peak. Every exit after a
 * successful start ends the recording first.
 */
using System;
using System.Collections;
using UnityEngine;

namespace JalsaTia.Scripts
{
    public static class MicrophoneTools
    {
       

        public static string[] GetMicrophones()
        {
            return Microphone.devices;
        }

        /// <summary>
        /// 启动麦克风，返回 AudioClip（loop = true 表示循环写入 clip buffer）。
        /// </summary>
        /// <param name="deviceName">设备名（传 null 则用默认设备）</param>
        /// <param name="loop">true=循环式录音（适合持续采集/实时处理）</param>
        /// <param name="lengthSec">录音缓冲时长（秒），越大占用越高</param>
        /// <param name="frequency">采样率（建议用 16000）</param>
        public static AudioClip StartMic(string deviceName, bool loop = true, int lengthSec = 120, int frequency = 16000)
        {
            // Returns the clip Unity fills while recording. With loop true, the write position
            // wraps after lengthSec seconds, so the clip holds at most the latest lengthSec
            // seconds.
            var clip = Microphone.Start(deviceName, loop, lengthSec, frequency);
            return clip;
        }

        /// <summary>
        /// 停止录音
        /// </summary>
        public static void StopMic(string deviceName)
        {
            Microphone.End(deviceName);
        }

        /// <summary>
        /// 协程版：检测麦克风能否录音并计算音量是否为非零（通过 callback 返回结果与说明）。
        /// 示例：StartCoroutine(CheckMicCoroutine(deviceName, (ok, msg) => Debug.Log(msg)));
        /// </summary>
        /// <param name="callback">回调 (success, message)</param>
        /// <param name="deviceName">设备名（null 则用默认设备）</param>
        /// <param name="recordTime">检测持续时长（秒），建议 0.5~2s</param>
        /// <param name="rmsThreshold">RMS 判定阈值</param>
        /// <param name="frequency">采样率（建议 16000）</param>
        public static IEnumerator CheckMicCoroutine(System.Action<bool, string> callback, string deviceName = null, float recordTime = 1f, float rmsThreshold = 0.005f, int frequency = 16000)
        {
            var devices = Microphone.devices;
            if (devices == null || devices.Length == 0)
            {
                callback?.Invoke(false, "没有检测到任何麦克风设备 (Microphone.devices 为空)。");
                yield break;
            }

            // An empty or null name is replaced by the first listed device, so the caps query and
            // GetPosition below use a concrete name.
            if (string.IsNullOrEmpty(deviceName))
                deviceName = devices[0];

            // Android 权限检查
            if (!Application.HasUserAuthorization(UserAuthorization.Microphone))
            {
                // The coroutine pauses until the permission request finishes, then checks again; a
                // refusal ends the check.
                yield return Application.RequestUserAuthorization(UserAuthorization.Microphone);
                if (!Application.HasUserAuthorization(UserAuthorization.Microphone))
                {
                    callback?.Invoke(false, "麦克风权限被拒绝。");
                    yield break;
                }
            }

            // 获取设备能力，选一个设备支持的采样率（避免传非法值）
            int minFreq = 0, maxFreq = 0;
            try
            {
                Microphone.GetDeviceCaps(deviceName, out minFreq, out maxFreq);
            }
            catch (Exception ex)
            {
                callback?.Invoke(false, "获取设备能力失败: " + ex.Message);
                yield break;
            }

            int useFreq;
            // Caps of 0 and 0 pass frequency through unchanged. Otherwise a zero bound becomes
            // 8000 or 48000 and the request is clamped: 16000 with caps 44100–48000 becomes 44100,
            // and with caps 0–22050 it stays 16000.
            if (minFreq == 0 && maxFreq == 0)
            {
                // 某些平台/设备会返回 0,0 表示支持连续范围或未知，默认使用传入值
                useFreq = frequency;
            }
            else
            {
                // 将期望的采样率 clamp 到设备允许的范围内
                int minFallback = (minFreq == 0) ? 8000 : minFreq;
                int maxFallback = (maxFreq == 0) ? 48000 : maxFreq;
                useFreq = Mathf.Clamp(frequency, minFallback, maxFallback);
            }

            AudioClip clip;
            // The clip does not loop and lasts recordTime rounded up to whole seconds, at least 1.
            // For example, recordTime 1.5 gives 2 s and 0.3 gives 1 s.
            try
            {
                // loop = false, lengthSec 至少 1 秒
                clip = Microphone.Start(deviceName, false, Mathf.Max(1, Mathf.CeilToInt(recordTime)), useFreq);
            }
            catch (Exception ex)
            {
                callback?.Invoke(false, "启动麦克风失败: " + ex.Message);
                yield break;
            }

            // 等待录音开始写入：GetPosition(deviceName) > 0，最长等待 1s
            float waitStart = Time.realtimeSinceStartup;
            // Waits frame by frame, on unscaled real time, for up to 1 s until the device has
            // written at least one sample.
            while (Microphone.GetPosition(deviceName) <= 0 && Time.realtimeSinceStartup - waitStart < 1f)
            {
                yield return null;
            }

            if (Microphone.GetPosition(deviceName) <= 0)
            {
                Microphone.End(deviceName);
                callback?.Invoke(false, "麦克风没有开始录音（GetPosition 返回 0），可能被系统静音或设备不可用）。");
                yield break;
            }

            // 采样指定时长
            yield return new WaitForSeconds(recordTime);

            // 获取采样数据
            var data = new float[clip.samples * clip.channels];
            // The buffer spans the whole clip, so the RMS below is averaged over the rounded-up
            // clip length rather than over recordTime alone.
            try
            {
                clip.GetData(data, 0);
            }
            catch (Exception ex)
            {
                Microphone.End(deviceName);
                UnityEngine.Object.Destroy(clip);
                callback?.Invoke(false, "读取录音数据失败: " + ex.Message);
                yield break;
            }

            // 计算 RMS 与 最大峰值
            double sum = 0.0;
            float peak = 0f;
            for (int i = 0; i < data.Length; i++)
            {
                float v = data[i];
                sum += v * v;
                if (Mathf.Abs(v) > peak) peak = Mathf.Abs(v);
            }
            // Math.Max keeps the divisor at least 1 when the buffer is empty.
            double rms = Math.Sqrt(sum / Math.Max(1, data.Length));

            // 停止录音并清理 clip
            Microphone.End(deviceName);
            UnityEngine.Object.Destroy(clip);

            // 判定：RMS 或 peak 大于阈值则认为有输入
            bool nonZero = rms >= rmsThreshold || peak >= (rmsThreshold * 4);
            string msg = nonZero
                ? $"麦克风正常（RMS={rms:F6}, peak={peak:F6}）。"
                : $"麦克风似乎没有输入（RMS={rms:F6}, peak={peak:F6}），可能被静音或拾音失败。";

            callback?.Invoke(nonZero, msg);
        }
    }
}

/*
 * Saves a Unity AudioClip as a 16-bit PCM WAV file, and reads WAV files back into float samples,
 * either as a new AudioClip or into an existing clip of the same shape. SaveToWav takes all
 * interleaved samples, trims trailing silence with TrimTrailingSilenceFrames and converts them to
 * 16-bit bytes. It then writes a 44-byte header whose two size fields are placeholders, and
 * patches those fields after the data is written. LoadWav and LoadWavIntoClip share the same chunk
 * walk: they require RIFF/WAVE, read fmt, stop at the data chunk, and convert 8- or 16-bit PCM or
 * 32-bit float data to floats. Failures are logged and reported as null or false rather than
 * thrown.
 */
using System;
using System.IO;
using UnityEngine;


namespace JalsaTia.Scripts
{
    public static class WavUtility
    {
        /// <summary>
        /// Returns the full path of the written file, or null when the clip is null, when the file
        /// exists and overwrite is false, or when any exception occurs. silenceThreshold is an
        /// absolute sample level, and minKeepSeconds is the shortest length kept even when the tail
        /// is silent.
        /// </summary>
        public static string SaveToWav(AudioClip clip, string directory, string filename, bool overwrite = true, float silenceThreshold = 0.001f, float minKeepSeconds = 0.05f)
        {
            if (clip == null)
            {
                Debug.LogError("WavUtility.SaveToWav: clip is null");
                return null;
            }

            // 如果未指定目录，使用Application.persistentDataPath
            if (string.IsNullOrEmpty(directory))
            {
                directory = Application.persistentDataPath;
            }

            try
            {
                if (!Directory.Exists(directory))
                {
                    Directory.CreateDirectory(directory);
                }

                // A null or empty name becomes "audio.wav". Other names get ".wav" appended unless
                // they already end with it, in any letter case.
                filename = EnsureWavExtension(filename);
                string filepath = Path.Combine(directory, filename);

                if (File.Exists(filepath))
                {
                    if (overwrite)
                    {
                        File.Delete(filepath);
                    }
                    else
                    {
                        Debug.LogWarning($"WavUtility.SaveToWav: file already exists and overwrite=false: {filepath}");
                        return null;
                    }
                }

                int channels = clip.channels;
                // clip.samples counts frames per channel, so the buffer holds samples times
                // channels interleaved values; 1000 stereo frames take 2000 floats.
                float[] allSamples = new float[clip.samples * channels];
                clip.GetData(allSamples, 0);

                // 检测尾部静音，计算需要保留的帧数
                int keepFrames = TrimTrailingSilenceFrames(allSamples, channels, clip.frequency, silenceThreshold, minKeepSeconds);
                // keepFrames is a frame count, so it is multiplied back by channels to index the
                // interleaved array.
                int samplesToWrite = keepFrames * channels;
                // This branch is reached when the trim returns 0, for example for a fully silent
                // clip with a minKeepSeconds of 0. One frame, that is channels samples, is then
                // written.
                if (samplesToWrite <= 0)
                {
                    // 如果没有任何可写入的帧，保留一帧以确保文件有效
                    keepFrames = 1;
                    samplesToWrite = channels * keepFrames;
                }

                // 复制需要写入的样本
                float[] samples = new float[samplesToWrite];
                // Only the first samplesToWrite values are copied, which drops the trimmed silent
                // tail.
                Array.Copy(allSamples, 0, samples, 0, samplesToWrite);

                byte[] byteData = ConvertFloatTo16BitByteArray(samples);

                using (FileStream stream = new FileStream(filepath, FileMode.Create, FileAccess.Write))
                {
                    // The header is written first with zero sizes, because the final file length
                    // is only known once the data has been written.
                    WriteWavHeader(stream, channels, clip.frequency);

                    stream.Write(byteData, 0, byteData.Length);

                    // 更新RIFF chunk size
                    stream.Seek(4, SeekOrigin.Begin);
                    // The RIFF size counts everything after its own 8-byte id and size field. For
                    // 4000 data bytes the file is 4044 bytes long, so this writes 4036.
                    stream.Write(BitConverter.GetBytes((int)(stream.Length - 8)), 0, 4);

                    // 更新data chunk size
                    stream.Seek(40, SeekOrigin.Begin);
                    // Offset 40 is the data size field in the 44-byte header written by
                    // WriteWavHeader, so the data length is the file length minus 44, which is
                    // 4000 in the same example.
                    stream.Write(BitConverter.GetBytes((int)(stream.Length - 44)), 0, 4);
                }

                Debug.Log($"WavUtility: saved WAV to {Path.Combine(directory, filename)} (kept {keepFrames} frames, {samplesToWrite} samples)");
                // The returned path is the same one written to, rebuilt from directory and the
                // adjusted filename.
                return Path.Combine(directory, filename);
            }
            catch (Exception ex)
            {
                Debug.LogError($"WavUtility.SaveToWav exception: {ex}");
                return null;
            }
        }

        /// <summary>
        /// Returns a new AudioClip named after the file. It returns null when the file is missing,
        /// is not RIFF/WAVE, lacks a usable fmt or data chunk, or uses an unsupported format. It
        /// also returns null when any exception is thrown while reading, such as reaching the end
        /// of a truncated file.
        /// </summary>
        public static AudioClip LoadWav(string filepath)
        {
            if (!File.Exists(filepath))
            {
                Debug.LogError($"WavUtility.LoadWav: file not found: {filepath}");
                return null;
            }

            try
            {
                using (FileStream s = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                using (BinaryReader br = new BinaryReader(s))
                {
                    // RIFF
                    if (new string(br.ReadChars(4)) != "RIFF")
                    {
                        Debug.LogError("WavUtility.LoadWav: Not a RIFF file");
                        return null;
                    }

                    br.ReadInt32(); // chunk size
                    if (new string(br.ReadChars(4)) != "WAVE")
                    {
                        Debug.LogError("WavUtility.LoadWav: Not a WAVE file");
                        return null;
                    }

                    int channels = 0;
                    int sampleRate = 0;
                    int bitsPerSample = 0;
                    long dataChunkPosition = -1;
                    int dataChunkSize = 0;
                    // The format counts as PCM only until a fmt chunk overwrites it. Channels,
                    // rate and bit depth start at 0, so a missing fmt chunk is caught below.
                    int audioFormat = 1; // 1 = PCM

                    // 遍历所有chunk，兼容非标准WAV文件
                    while (s.Position < s.Length)
                    {
                        string chunkId = new string(br.ReadChars(4));
                        int chunkSize = br.ReadInt32();

                        if (chunkId == "fmt ")
                        {
                            // Fields are read in fmt order: format, channels, rate, byte rate,
                            // block align and bits. Byte rate and block align are discarded, since
                            // sizes are worked out from bits and channels.
                            audioFormat = br.ReadInt16();
                            channels = br.ReadInt16();
                            sampleRate = br.ReadInt32();
                            br.ReadInt32(); // byte rate
                            br.ReadInt16(); // block align
                            bitsPerSample = br.ReadInt16();

                            // 处理可能的额外字节
                            int extraBytes = chunkSize - 16;
                            if (extraBytes > 0)
                                br.ReadBytes(extraBytes);
                        }
                        else if (chunkId == "data")
                        {
                            // The reader now sits at the first data byte. This position is kept so
                            // that the samples are read only after the fmt checks.
                            dataChunkPosition = s.Position;
                            dataChunkSize = chunkSize;
                            break; // 找到data chunk后立即退出
                        }
                        else
                        {
                            // 跳过其他chunk (例如LIST元数据等)
                            br.ReadBytes(chunkSize);
                        }
                    }

                    if (dataChunkPosition < 0)
                    {
                        Debug.LogError("WavUtility.LoadWav: data chunk not found");
                        return null;
                    }

                    // 显式检查关键fmt是否可用
                    if (channels == 0 || sampleRate == 0 || bitsPerSample == 0)
                    {
                        // This also happens when fmt comes after data, because the chunk walk
                        // stops at data before reaching it.
                        Debug.LogError("WavUtility.LoadWav: invalid fmt information");
                        return null;
                    }

                    s.Position = dataChunkPosition;
                    byte[] raw = br.ReadBytes(dataChunkSize);

                    // For example, 16-bit stereo with 4000 data bytes gives 2 bytes per sample,
                    // 2000 samples and 1000 frames. A bit depth below 8 makes bytesPerSample 0, so
                    // the division throws and the catch turns that into null.
                    int bytesPerSample = bitsPerSample / 8;
                    int totalSampleCount = dataChunkSize / bytesPerSample;
                    int frameCount = totalSampleCount / channels;
                    float[] floatData = new float[totalSampleCount];

                    if (audioFormat == 1) // PCM
                    {
                        if (bitsPerSample == 16)
                        {
                            // 16-bit
                            int offset = 0;
                            for (int i = 0; i < totalSampleCount; i++)
                            {
                                short sample = BitConverter.ToInt16(raw, offset);
                                // Dividing signed 16-bit values by 32768 maps -32768 to -1 and
                                // 32767 to about 0.99997.
                                floatData[i] = sample / 32768f;
                                offset += 2;
                            }
                        }
                        else if (bitsPerSample == 8)
                        {
                            // 8-bit unsigned
                            for (int i = 0; i < totalSampleCount; i++)
                            {
                                byte b = raw[i];
                                // 8-bit samples are unsigned and centred on 128: 0 maps to -1, 128
                                // to 0 and 255 to 0.9921875.
                                floatData[i] = (b - 128) / 128f;
                            }
                        }
                        else
                        {
                            Debug.LogError($"WavUtility.LoadWav: unsupported PCM bitsPerSample = {bitsPerSample}");
                            return null;
                        }
                    }
                    else if (audioFormat == 3) // IEEE float
                    {
                        if (bitsPerSample == 32)
                        {
                            int offset = 0;
                            for (int i = 0; i < totalSampleCount; i++)
                            {
                                // Float samples are copied as stored, without clamping.
                                floatData[i] = BitConverter.ToSingle(raw, offset);
                                offset += 4;
                            }
                        }
                        else
                        {
                            Debug.LogError($"WavUtility.LoadWav: unsupported float bitsPerSample = {bitsPerSample}");
                            return null;
                        }
                    }
                    else
                    {
                        Debug.LogError($"WavUtility.LoadWav: unsupported audio format = {audioFormat}");
                        return null;
                    }

                    // The length is given in frames, not interleaved samples. The false argument
                    // creates a non-streamed clip, whose data is then set in one call.
                    AudioClip clip = AudioClip.Create(Path.GetFileName(filepath), frameCount, channels, sampleRate, false);
                    clip.SetData(floatData, 0);
                    return clip;
                }
            }
            catch (Exception ex)
            {
                Debug.LogError($"WavUtility.LoadWav exception: {ex}");
                return null;
            }
        }
        
        /// <summary>
        /// 将WAV文件数据加载到现有的AudioClip中（保留原始clip的属性）
        /// </summary>
        /// <param name="filepath">WAV文件路径</param>
        /// <param name="clip">目标AudioClip（必须具有正确的声道数、采样率和时长）</param>
        /// <returns>是否成功加载</returns>
        public static bool LoadWavIntoClip(string filepath, AudioClip clip)
        {
            if (clip == null)
            {
                Debug.LogError("WavUtility.LoadWavIntoClip: clip is null");
                return false;
            }

            if (!File.Exists(filepath))
            {
                Debug.LogError($"WavUtility.LoadWavIntoClip: file not found: {filepath}");
                return false;
            }

            try
            {
                using (FileStream s = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                using (BinaryReader br = new BinaryReader(s))
                {
                    // 验证RIFF
                    if (new string(br.ReadChars(4)) != "RIFF")
                    {
                        Debug.LogError("WavUtility.LoadWavIntoClip: Not a RIFF file");
                        return false;
                    }

                    br.ReadInt32(); // chunk size
                    if (new string(br.ReadChars(4)) != "WAVE")
                    {
                        Debug.LogError("WavUtility.LoadWavIntoClip: Not a WAVE file");
                        return false;
                    }

                    int channels = 0;
                    int sampleRate = 0;
                    int bitsPerSample = 0;
                    long dataChunkPosition = -1;
                    int dataChunkSize = 0;
                    int audioFormat = 1; // 1 = PCM

                    // 遍历chunk
                    while (s.Position < s.Length)
                    {
                        string chunkId = new string(br.ReadChars(4));
                        int chunkSize = br.ReadInt32();

                        if (chunkId == "fmt ")
                        {
                            audioFormat = br.ReadInt16();
                            channels = br.ReadInt16();
                            sampleRate = br.ReadInt32();
                            br.ReadInt32(); // byte rate
                            br.ReadInt16(); // block align
                            bitsPerSample = br.ReadInt16();

                            // This is the same fmt parsing as in LoadWav: fmt bytes beyond 16 are
                            // skipped so the next chunk header is read from the right position.
                            int extraBytes = chunkSize - 16;
                            if (extraBytes > 0)
                                br.ReadBytes(extraBytes);
                        }
                        else if (chunkId == "data")
                        {
                            dataChunkPosition = s.Position;
                            dataChunkSize = chunkSize;
                            break;
                        }
                        else
                        {
                            // Chunks other than fmt and data, such as metadata lists, are skipped
                            // by their declared size.
                            br.ReadBytes(chunkSize);
                        }
                    }

                    if (dataChunkPosition < 0)
                    {
                        Debug.LogError("WavUtility.LoadWavIntoClip: data chunk not found");
                        return false;
                    }

                    if (channels == 0 || sampleRate == 0 || bitsPerSample == 0)
                    {
                        Debug.LogError("WavUtility.LoadWavIntoClip: invalid fmt information");
                        return false;
                    }

                    int bytesPerSample = bitsPerSample / 8;
                    int totalSampleCount = dataChunkSize / bytesPerSample;
                    int frameCount = totalSampleCount / channels;

                    // 检查AudioClip是否匹配
                    if (clip.channels != channels || clip.frequency != sampleRate || clip.samples != frameCount)
                    {
                        // clip.samples is a per-channel frame count, so it is compared with
                        // frameCount, not with totalSampleCount.
                        Debug.LogError($"WavUtility.LoadWavIntoClip: clip doesn't match WAV (clip: ch{clip.channels},freq{clip.frequency},len{clip.samples}; wav: ch{channels},freq{sampleRate},len{frameCount})");
                        return false;
                    }

                    // 读取数据
                    s.Position = dataChunkPosition;
                    byte[] raw = br.ReadBytes(dataChunkSize);
                    float[] floatData = new float[totalSampleCount];

                    if (audioFormat == 1) // PCM
                    {
                        if (bitsPerSample == 16)
                        {
                            int offset = 0;
                            for (int i = 0; i < totalSampleCount; i++)
                            {
                                short sample = BitConverter.ToInt16(raw, offset);
                                floatData[i] = sample / 32768f;
                                offset += 2;
                            }
                        }
                        else if (bitsPerSample == 8)
                        {
                            for (int i = 0; i < totalSampleCount; i++)
                            {
                                byte b = raw[i];
                                floatData[i] = (b - 128) / 128f;
                            }
                        }
                        else
                        {
                            Debug.LogError($"WavUtility.LoadWavIntoClip: unsupported PCM bitsPerSample = {bitsPerSample}");
                            return false;
                        }
                    }
                    else if (audioFormat == 3) // IEEE float
                    {
                        if (bitsPerSample == 32)
                        {
                            int offset = 0;
                            for (int i = 0; i < totalSampleCount; i++)
                            {
                                floatData[i] = BitConverter.ToSingle(raw, offset);
                                offset += 4;
                            }
                        }
                        else
                        {
                            Debug.LogError($"WavUtility.LoadWavIntoClip: unsupported float bitsPerSample = {bitsPerSample}");
                            return false;
                        }
                    }
                    else
                    {
                        Debug.LogError($"WavUtility.LoadWavIntoClip: unsupported audio format = {audioFormat}");
                        return false;
                    }

                    // 设置到现有AudioClip
                    clip.SetData(floatData, 0);
                    return true;
                }
            }
            catch (Exception ex)
            {
                Debug.LogError($"WavUtility.LoadWavIntoClip exception: {ex}");
                return false;
            }
        }

        #region Helpers

        /// <summary>
        /// Returns how many leading frames to keep: every frame up to and including the last one
        /// where any channel exceeds silenceThreshold in absolute value. That count is raised to at
        /// least minKeepSeconds of audio, but never beyond the clip length. Invalid input, meaning
        /// null or empty samples or a non-positive channel count or rate, returns 0.
        /// </summary>
        private static int TrimTrailingSilenceFrames(float[] samples, int channels, int sampleRate, float silenceThreshold, float minKeepSeconds)
        {
            if (samples == null || samples.Length == 0 || channels <= 0 || sampleRate <= 0)
            {
                return 0;
            }

            int frames = samples.Length / channels;
            int lastNonSilenceFrame = -1;

            // The scan runs from the end and stops at the first loud frame, so for a clip that is
            // loud to its end only the last frame is inspected.
            for (int f = frames - 1; f >= 0; f--)
            {
                int baseIdx = f * channels;
                bool found = false;
                for (int c = 0; c < channels; c++)
                {
                    if (Mathf.Abs(samples[baseIdx + c]) > silenceThreshold)
                    {
                        found = true;
                        break;
                    }
                }

                if (found)
                {
                    lastNonSilenceFrame = f;
                    break;
                }
            }

            int keepFrameCount;
            if (lastNonSilenceFrame >= 0)
            {
                // Frame index f becomes a count of f + 1, so a sound that ends at frame 999 keeps
                // 1000 frames.
                keepFrameCount = lastNonSilenceFrame + 1;
            }
            else
            {
                // 全为静音时至少保留 minKeepSeconds 的帧
                keepFrameCount = 0;
            }

            // For example, 0.05 s at 44100 Hz gives CeilToInt(2205), which is 2205 frames. A clip
            // shorter than that keeps all of its frames because of the Math.Min.
            int minFrames = Mathf.CeilToInt(minKeepSeconds * sampleRate);
            if (keepFrameCount < minFrames)
            {
                keepFrameCount = Math.Min(minFrames, frames);
            }

            return keepFrameCount;
        }

        private static string EnsureWavExtension(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                // A null or empty name is replaced before the extension check, so the returned
                // name is never empty.
                filename = "audio.wav";
            }

            if (!filename.EndsWith(".wav", StringComparison.OrdinalIgnoreCase))
            {
                filename += ".wav";
            }

            return filename;
        }

        /// <summary>
        /// Writes the fixed 44-byte header for 16-bit PCM. It holds the RIFF id, a size placeholder
        /// at offset 4, WAVE, a 16-byte fmt chunk, and then the data id with a size placeholder at
        /// offset 40. SaveToWav overwrites both placeholders once the data length is known.
        /// </summary>
        private static void WriteWavHeader(FileStream stream, int channels, int sampleRate)
        {
            // ChunkID "RIFF"
            WriteString(stream, "RIFF");
            // ChunkSize placeholder
            WriteInt32(stream, 0);
            // Format "WAVE"
            WriteString(stream, "WAVE");

            // Subchunk1ID "fmt "
            WriteString(stream, "fmt ");
            WriteInt32(stream, 16); // Subchunk1Size for PCM
            WriteInt16(stream, 1); // AudioFormat PCM = 1
            WriteInt16(stream, (short)channels);
            WriteInt32(stream, sampleRate);
            // Each sample takes two bytes, so 44100 Hz stereo gives a byte rate of 176400 and a
            // block align of 4.
            int byteRate = sampleRate * channels * 2;
            WriteInt32(stream, byteRate);
            short blockAlign = (short)(channels * 2);
            WriteInt16(stream, blockAlign);
            WriteInt16(stream, 16); // BitsPerSample = 16

            // Subchunk2ID "data"
            WriteString(stream, "data");
            WriteInt32(stream, 0); // Subchunk2Size placeholder
        }

        /// <summary>
        /// Clamps each float to [-1, 1], scales it by 32767 and rounds it, then stores the short
        /// with its low byte first. For example, 0.5 gives 16383.5, which Mathf.Round takes to the
        /// even 16384 (0x4000), written as 0x00, 0x40. An input of -1 gives -32767.
        /// </summary>
        private static byte[] ConvertFloatTo16BitByteArray(float[] samples)
        {
            int maxValue = short.MaxValue;
            byte[] byteArray = new byte[samples.Length * 2];

            for (int i = 0; i < samples.Length; i++)
            {
                float sample = Mathf.Clamp(samples[i], -1f, 1f);
                short val = (short)Mathf.Round(sample * maxValue);
                byteArray[i * 2] = (byte)(val & 0xFF);
                // Shifting and then masking picks out the high byte. For negative values the
                // arithmetic shift keeps the sign bits, and the mask removes them.
                byteArray[i * 2 + 1] = (byte)((val >> 8) & 0xFF);
            }

            return byteArray;
        }

        private static void WriteString(FileStream stream, string s)
        {
            // The ids passed here are four ASCII characters each, so UTF-8 writes exactly four
            // bytes for each one.
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(s);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static void WriteInt16(FileStream stream, short value)
        {
            byte[] bytes = BitConverter.GetBytes(value); // little-endian
            stream.Write(bytes, 0, bytes.Length);
        }

        private static void WriteInt32(FileStream stream, int value)
        {
            byte[] bytes = BitConverter.GetBytes(value); // little-endian
            stream.Write(bytes, 0, bytes.Length);
        }
        #endregion
    }


}

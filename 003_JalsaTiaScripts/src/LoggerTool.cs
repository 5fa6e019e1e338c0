/*
 * Mirrors every Unity log message, from any thread, into a size-capped file in a Logs folder under
 * the working directory. Open creates the single instance; its constructor opens the file in
 * append mode, writes a session banner and starts a background writer thread, and Close
 * unsubscribes and stops it. The log callback only enqueues the message and signals an event; the
 * thread wakes on that event, drains the queue into the file and flushes. When the file reaches 5
 * MB the thread archives it as a timestamped .bak, restarts the writer and hands over to a new
 * thread.
 */
using System;
using System.IO;
using System.Threading;
using System.Collections.Concurrent;
using UnityEngine;

namespace JalsaTia.Scripts
{
    /// <summary>
    /// 写日志到文件
    /// </summary>
    public class LoggerTool
    {
        /// <summary>
        /// Single instance shared by Open and Close; Open does nothing while one exists.
        /// </summary>
        private static LoggerTool sLogFileModule;

        private StreamWriter m_StreamWriter;            //写文件流

        private ManualResetEvent m_ManualResetEvent;
        private ConcurrentQueue<LogData> m_ConcurrentQueue;
        private const string LOG_FILE_NAME = "JalsaTia_log.log";        //写入文件名
        private string logDirectoryPath = string.Empty;

        private string logFilePath = string.Empty;                          //日志文件路径暂时定在这里
        /// <summary>
        /// 5 * 1024 * 1024 = 5,242,880 bytes; it is checked only when the thread wakes, before the
        /// waiting batch is written, so the file can pass it by up to one batch.
        /// </summary>
        private readonly int MAX_FILE_SIZE = 1024 * 1024 * 5;               //允许的最大日志文件 5MB (可手动修改)
        private bool m_ThreadRunning;

        public static void Open()
		{
			if ( sLogFileModule == null )
			{
				sLogFileModule = new LoggerTool();
			}
		}
        public static void Close()
        {
            if (sLogFileModule != null)
            {
                sLogFileModule.Dispose();
                sLogFileModule = null;
            }
        }
        private LoggerTool()
        {
            //日志文件路径暂时定在这里
            logDirectoryPath = Path.Combine(Directory.GetCurrentDirectory(),"Logs/");
            logFilePath = Path.Combine(logDirectoryPath,LOG_FILE_NAME);
            // Backslashes are turned into forward slashes so the path has one separator style.
            logFilePath = logFilePath.Replace("\\", "/");
            //创建文件目录
            if (!Directory.Exists(logDirectoryPath))
            {
                Directory.CreateDirectory(logDirectoryPath);
            }
            Debug.Log("logFilePath:" + logFilePath);
            //创建一个写入流
            Start();
            // Subscribing after Start means the queue and event exist before the first callback;
            // the threaded variant is raised on whichever thread logged.
            Application.logMessageReceivedThreaded += OnLogMessageReceivedThreaded;
        }

        #region private methods
        private void Start()
        {
            if (File.Exists(logFilePath))
			{
				// An existing file is appended to, so earlier sessions stay until rotation.
				m_StreamWriter = new StreamWriter (logFilePath, true);
			}
			else
			{
                m_StreamWriter = new StreamWriter(logFilePath);
            }

			//将日志文件中写入一段标识， 用于区分游戏启动
			m_StreamWriter.Write( "\n\n\n --------======" + DateTime.Now.ToString("yyyy年MM月dd日HH时mm分ss秒") + "======--------\n" );
            // The banner is flushed at once, so each session start is marked even if nothing else
            // gets logged.
            m_StreamWriter.Flush();
            // Start is also the restart point after rotation, so it always builds a fresh event,
            // queue and thread instead of reusing them.
            m_ManualResetEvent = new ManualResetEvent(false);
            m_ConcurrentQueue = new ConcurrentQueue<LogData>();
            m_ThreadRunning = true;
            Thread thread = new Thread(FileLogThread);
            thread.Start();
        }

        private void Stop()
        {
            try
            {
                m_ThreadRunning = false;
                // Clearing the flag and signalling wakes the waiting thread, which then finds the
                // writer null and leaves its loop.
                m_ManualResetEvent.Set();
                m_StreamWriter.Close();
                m_StreamWriter.Dispose();
                m_StreamWriter = null;
            }
            catch (Exception ex)
            {
                Debug.Log(ex.ToString());
            }
        }
        #endregion

        #region interface
        private void Dispose()
        {
            Application.logMessageReceivedThreaded -= OnLogMessageReceivedThreaded;
            Stop();
        }
        #endregion

        #region private method
        private void OnLogMessageReceivedThreaded(string logString, string stackTrace, LogType type)
        {
            // Messages that arrive before Start has built the queue are dropped.
            if (m_ConcurrentQueue == null) return;
            m_ConcurrentQueue.Enqueue(new LogData { log = logString, trace = stackTrace, level = type });
            m_ManualResetEvent.Set();
        }

        private void FileLogThread()
        {
            while (m_ThreadRunning)
            {
                // Blocks until a message is queued or Stop signals.
                m_ManualResetEvent.WaitOne();
                if(m_StreamWriter == null)
                {
                    break;
                }

                if (new FileInfo(logFilePath).Length >= MAX_FILE_SIZE)
                {
                    // Rotation: the writer is closed first so the file can be moved.
                    Stop();

                    DirectoryInfo logDirectory = new DirectoryInfo(logDirectoryPath);
                    FileInfo[] files = logDirectory.GetFiles();
                    string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(LOG_FILE_NAME);
                    //如果文件数量大于等于5 则删除日志重新开始
                    if (files.Length >= 5)
                    {
                        // Cleanup runs only when the folder holds five or more files; it deletes
                        // each file whose full path contains the base log name, except the live
                        // file, so older .bak archives go while the file about to be archived
                        // stays.
                        for (int i = 0; i < files.Length; i++)
                        {
                            if (!files[i].Name.Equals(LOG_FILE_NAME) && files[i].FullName.Contains(fileNameWithoutExtension))
                            {
                                File.Delete(files[i].FullName);
                            }
                        }
                    }
                    // The archive name carries the current time to the second, as
                    // JalsaTia_log_yyyyMMddHHmmss.log.bak.
                    string bakLogFileFullPath = Path.Combine(logDirectoryPath, $"JalsaTia_log_{DateTime.Now.ToString("yyyyMMddHHmmss")}.log.bak");
                    File.Move(logFilePath, bakLogFileFullPath);
                    Start();
                    // Start has replaced the event and launched a new writer thread; this thread
                    // waits on the new event once more and then returns, so the new thread carries
                    // on.
                    m_ManualResetEvent.WaitOne();
                    return;
                }

                // Drains everything queued so far, stopping early if Stop cleared the flag
                // mid-batch.
                while (m_ConcurrentQueue.Count > 0 && m_ConcurrentQueue.TryDequeue(out LogData data))
                {
                    if (!m_ThreadRunning)
                    {
                        break;
                    }
                    //写日志
                    if(data.level == LogType.Log)
                    {
                        // Plain messages are written on one line, without a stack trace.
                        m_StreamWriter.Write("[Log][" + DateTime.Now.ToString("yyyyMMddHHmmss") + "]" + data.log);
                    }
                    else if (data.level == LogType.Warning)
                    {
                        m_StreamWriter.Write('\n');
                        m_StreamWriter.Write("[Warning][" + DateTime.Now.ToString("yyyyMMddHHmmss") + "]" + data.log);
                        m_StreamWriter.Write('\n');
                        m_StreamWriter.Write(data.trace);
                    }
                    else
                    {
                        // Errors, asserts and exceptions all land here and, like warnings, are set
                        // off by newlines and followed by their stack trace.
                        m_StreamWriter.Write('\n');
                        m_StreamWriter.Write("[Error][" + DateTime.Now.ToString("yyyyMMddHHmmss") + "]" + data.log);
                        m_StreamWriter.Write('\n');
                        m_StreamWriter.Write(data.trace);
                    }
                    // Every entry ends with CRLF, after the trace when there is one.
                    m_StreamWriter.Write("\r\n");
                }
                // Reset happens only while running, so the signal from Stop isn't cleared; after
                // Reset the next WaitOne blocks until a new message arrives.
                if (m_ThreadRunning)
                {
                    m_StreamWriter?.Flush();
                    m_ManualResetEvent?.Reset();
                }

                Thread.Sleep(1);
            }
        }
        #endregion


        #region Log
        /// <summary>
        /// One queued message: its text, stack trace and Unity log type, captured on the logging
        /// thread and written later by the file thread.
        /// </summary>
        private class LogData
        {
            public string log { get; set; }
            public string trace { get; set; }
            public LogType level { get; set; }
        }
        #endregion
    }
}

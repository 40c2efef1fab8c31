/*
 * Writes log lines to an appended file through a background thread. WriteLine with a level drops
 * messages above the current level, cuts them to 100 characters and queues them. Open starts the
 * thread, which drains the queue every 10 ms. Close returns only after the thread has emptied the
 * queue and closed the file.
 */
using System.Collections.Concurrent;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SolbeRex {
    internal static class Logger {
        public enum Level {
            Error,
            Warning,
            Info,
            Debug
        }

        public static Logger.Level CurrentLevel {
            get {
                return Logger.currLogLevel;
            }
            internal set {
                Logger.currLogLevel = value;
            }
        }

        private static StreamWriter log = null;
        private static Thread writerThread = null;
        private static ConcurrentQueue<string> logQueue = new ConcurrentQueue<string>();
        private static bool runWriter = false;
        private static Logger.Level currLogLevel = Logger.Level.Info;

        /// <summary>
        /// Checks log rather than runWriter, so nothing is queued before Open or after the writer
        /// thread has closed the file.
        /// </summary>
        private static void WriteLine(string line)
        {
            if (Logger.log != null)
                Logger.logQueue.Enqueue(line);
        }

        /// <summary>
        /// Starts the writer: lines up to the given level of detail are appended to the file.
        /// </summary>
        public static void Open(string fileName, Logger.Level level)
        {
            Logger.currLogLevel = level;
            Logger.log = new StreamWriter(fileName, true);
            Logger.runWriter = true;
            Logger.writerThread = new Thread(Logger.writeThread);
            // A background thread does not keep the process alive, so lines still queued at exit
            // are lost if Close is never called.
            Logger.writerThread.IsBackground = true;
            Logger.writerThread.Start();
        }

        public static void Close()
        {
            Logger.runWriter = false;
            if (Logger.writerThread != null)
                Logger.writerThread.Join();
        }

        private static void writeThread()
        {
            Logger.log.WriteLine("Logging started.");
            Logger.log.Flush();
            // Keeps looping after runWriter turns false until the queue is empty, so lines queued
            // before Close are still written.
            while (Logger.runWriter || Logger.logQueue.Count > 0)
            {
                while (Logger.logQueue.Count > 0)
                {
                    string result;
                    if (Logger.logQueue.TryDequeue(out result))
                        Logger.log.WriteLine(result);
                }
                Logger.log.Flush();
                Thread.Sleep(10);
            }
            Logger.log.WriteLine("Logging ended.");
            Logger.log.Flush();
            Logger.log.Close();
            Logger.log = null;
        }

        internal static void WriteLine(Logger.Level level, string message)
        {
            // Levels rise with detail, from Error 0 to Debug 3; at Info (2), Debug is dropped and
            // Warning kept.
            if (level > Logger.currLogLevel)
                return;
            // A 150-character message keeps only its first 100 characters.
            Logger.WriteLine(100 > message.Length ? message : message.Substring(0, 100));
        }
    }
}

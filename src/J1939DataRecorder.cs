/*
 * Records raw J1939 messages, one per line, into a semicolon-separated file. StartRecording opens
 * the file, writes the separator hint and a fixed column header, and notes the start time. The
 * WriteLine overloads append a time of day followed by either a preformatted line or the message's
 * long string form. A single lock serializes all file access, and any write failure goes only to
 * debug output and ends the recording.
 */
using System;
using System.Text;
using System.IO;

namespace SolbeRex
{
    internal static class J1939DataRecorder
    {
        static StreamWriter f = null;
        /// <summary>
        /// Reset when a recording starts; StopRecording uses it to print the elapsed duration.
        /// </summary>
        static DateTime startTime = DateTime.Now;
        static object myLock = new object();

        public static bool IsRecording { get { return f != null; } }
        /// <summary>
        /// A failed open only writes a debug line and leaves the recorder off. A second start while
        /// a file is open does nothing.
        /// </summary>
        internal static void StartRecording(string saveFileName)
        {
            lock (myLock)
            {
                if (f == null)
                {
                    try
                    {
                        f = new StreamWriter(saveFileName);
                        f.WriteLine("sep=;");                 // this makes excel understand the contents
                                                                // better without need for import function or using ';' as separator manually
                        WriteHeaderLine();
                        startTime = DateTime.Now;
                        System.Diagnostics.Debug.WriteLine("Recording started at " + startTime.ToString("HH:mm:ss.fff"));
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("Recording failed at " + DateTime.Now.ToString("HH:mm:ss.fff"));
                        f = null;
                    }
                }
                else   // already recording
                {
                    return;
                }
            }
        }

        public static void StopRecording()
        {
            lock (myLock)
            {
                if (f != null)
                {
                    System.Diagnostics.Debug.WriteLine("Recording duration was " + DateTime.Now.Subtract(startTime).ToString());
                    f.Close();
                    f = null;
                }
            }
        }

        /// <summary>
        /// The line is appended as it is, so its fields must already be separated by ';' to match
        /// the header columns.
        /// </summary>
        public static void WriteLine(string line, bool addTimeToFirstColumn = true, string firstColumn = "")
        {
            lock (myLock)
            {
                if (f != null)  // if recording
                {
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        if (addTimeToFirstColumn)
                            sb.Append(DateTime.Now.ToString("HH:mm:ss.fff") + ";");
                        else
                            sb.Append(firstColumn + ";");

                        sb.Append(line);

                        f.WriteLine(sb.ToString());
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("Failed to write to CSV file!");
                        // StopRecording re-enters the lock this thread already holds, which the C#
                        // lock permits.
                        StopRecording();
                    }
                }
                else   // not recording
                {
                    return;
                }
            }
        }
        /// <summary>
        /// Uses the same layout as the string overload, with the message's ToLongString text after
        /// the time column.
        /// </summary>
        public static void WriteLine(J1939Messaging.J1939Msg msg, bool addTimeToFirstColumn = true, string firstColumn = "")
        {
            lock (myLock)
            {
                if (f != null)  // if recording
                {
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        if (addTimeToFirstColumn)
                            sb.Append(DateTime.Now.ToString("HH:mm:ss.fff") + ";");
                        else
                            sb.Append(firstColumn + ";");

                        sb.Append(msg.ToLongString());

                        f.WriteLine(sb.ToString());
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Debug.WriteLine("Failed to write to CSV file!");
                        StopRecording();
                    }
                }
                else   // not recording
                {
                    return;
                }
            }
        }

        public static void WriteHeaderLine()
        {
            // Produces "Time;" followed by the column names, matching the time column that
            // WriteLine puts first.
            WriteLine("Pri; PGN;SA;DA;Len;D (hex)", false, "Time");
        }
    }

}

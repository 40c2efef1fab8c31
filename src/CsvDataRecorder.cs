/*
 * Writes semicolon-separated recordings of signal values to one file at a time. StartRecording
 * opens the file and writes a separator hint line and a header row of signal names with units.
 * WriteLine then appends rows that begin with a time of day. The static writer doubles as the
 * recording flag, and all file access goes through one lock. Failures are reported through the
 * CsvFileError event, and a failed write ends the recording.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace SolbeRex
{
    internal static class CsvDataRecorder
    {
        static string separator = ";";
        static StreamWriter f = null;
        static object myLock = new object();

        public class CsvFileErrorEventArgs : EventArgs
        {
            public string header { get; private set; }   // localized header, intended for msg box display
            internal string nonLocalizedMessage;         // message to be logged into CSV file (in English only)
            public CsvFileErrorEventArgs(string header, string nonLocalizedMsg)
            {
                this.header = header;
                this.nonLocalizedMessage = nonLocalizedMsg;
            }
        }

        /// <summary>
        /// Recording is on exactly while a writer is open. StopRecording and a failed start both
        /// set the writer back to null.
        /// </summary>
        public static bool IsRecording { get { return f != null; } }

        public static event EventHandler<CsvFileErrorEventArgs> CsvFileError;
        internal static string getSeparator()
        {
            return separator;
        }

        /// <summary>
        /// Raised with a null sender because the recorder is static. Subscribers receive both the
        /// localized header and an English message.
        /// </summary>
        private static void OnCsvFileError(string header, string nonLocalizedMsg)
        {
            CsvFileError?.Invoke(null, new CsvFileErrorEventArgs(header, nonLocalizedMsg));
        }
        
        /// <summary>
        /// A call while a file is already open changes nothing, so the first file and its header
        /// stay in use until StopRecording.
        /// </summary>
        internal static void StartRecording(string saveFileName, List<string> activeSignalNames)
        {
            lock (myLock)
            {
                if (f == null)
                {
                    try
                    {
                        f = new StreamWriter(saveFileName);
                        f.WriteLine("sep=" + separator);        // this makes excel understand the contents
                                                                // better without need for import function or using ';' as separator manually
                        WriteHeaderLine(activeSignalNames);
                    }
                    catch (Exception ex)
                    {
                        OnCsvFileError(MainForm.self4csv.locMan.GetString("string263", MainForm.ci),                // Recording is not possible. Write access to
                            $"Recording did not start. Exception in 'CsvDataRecorder.StartRecording': {ex.Message}");   // the designated folder failed.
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
                if(f != null)
                {
                    f.Close();
                    f = null;
                }
            }
        }

        /// <summary>
        /// The first column is the current time as HH:mm:ss.fff, or firstColumn when
        /// addTimeToFirstColumn is false. The items follow, joined by the separator with none after
        /// the last, so items {1, 2} give "12:00:01.250;1;2". Nothing happens when not recording.
        /// An empty item list has no last item, so the index throws and control lands in the catch.
        /// </summary>
        public static void WriteLine(List<string> itemList, bool addTimeToFirstColumn = true, string firstColumn = "")
        {
            lock (myLock)
            {
                if (f != null)  // if recording
                {
                    try
                    {
                        StringBuilder sb = new StringBuilder();
                        if (addTimeToFirstColumn)
                            sb.Append(DateTime.Now.ToString("HH:mm:ss.fff") + separator);
                        else
                            sb.Append(firstColumn + separator);

                        for (int i = 0; i < itemList.Count - 1; i++)
                        {
                            sb.Append(itemList[i] + separator);
                        }
                        sb.Append(itemList[itemList.Count-1]);
                        f.WriteLine(sb.ToString());
                    }
                    catch (Exception ex)
                    {
                        OnCsvFileError("Logging Failure!", $"Recording did not start. Exception in 'CsvDataRecorder.WriteLine': {ex.Message}");
                        // Any write failure closes the file. StopRecording takes the same lock
                        // again, which the C# lock allows on the same thread.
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
        /// The localized timestamp goes into the first column in place of a time. Each signal
        /// follows as its short name with the unit in square brackets.
        /// </summary>
        public static void WriteHeaderLine(List<string> dataNameList)
        {
            List<string> headerList = new List<string>() { Utility.GetLocalizedTimeStamp() };

            foreach (string dn in dataNameList)
            {
                headerList.Add($"{SignalInfo.GetShortName(dn)} [{SignalInfo.GetUnit(dn)}]");
            }
            WriteLine(headerList.GetRange(1, headerList.Count - 1), false, headerList[0]);
        }
    }
}

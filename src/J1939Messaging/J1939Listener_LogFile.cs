using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Reads CAN messages from a log file.
    /// </summary>
    class J1939Listener_LogFile : J1939ListenerBase
    {
        private const uint filterUpperLimit = 0x7FFFFFFF;
        private LogFileType logFileType;
        private System.IO.StreamReader reader;
        private double lastRxTimestampMs;
        private string nextLine;
        private bool syncTime;
        private DateTime start;
        private bool isFirstMsgSinceOpen;


        public J1939Listener_LogFile()
        {
        }


        public override uint Open(J1939Init initData)
        {
            J1939LogFileInit initLogFile = (J1939LogFileInit)initData;

            if (initLogFile.logFileName.Trim().EndsWith("trc"))
            {
                logFileType = LogFileType.trc;
            }

            if (initLogFile.logFileName.Trim().EndsWith("asc"))
            {
                logFileType = LogFileType.asc;
            }

            if (initLogFile.logFileName.Trim().EndsWith("log"))
            {
                logFileType = LogFileType.log_Busmaster;
            }

            if (logFileType == LogFileType.INVALID)
            {
                // unsupported file type;
                return 1;
            }



            try
            {
                // This is intentionally not disposed as file is opened in this function and closed only e.g. due to error in another function.
                reader = new System.IO.StreamReader(initLogFile.logFileName, Encoding.ASCII);
                syncTime = initLogFile.syncTime;
                lastRxTimestampMs = 0;
                TotalTime.time = TimeSpan.Zero;

                // drop first row
                getNextLine();

                // Drop second row
                // Actually there was a row `;**********` but on some later ASC file some rubbish 
                // lines start with ';' so this is not dropped.
                // To drop specifically that line one could do if(line.Contains("Time")) according to
                // https://www.isystec.com/download/documents/asc_peek.pdf. But fail in parsing inside getMsg!
                // INFO:
                // Event based message comments in CAN BUS area Busmaster look like:
                // ;2018-05-04 04:58:11:392  Comment event OxEngine Is On.
                getNextLine();

                if (syncTime)
                {
                    start = DateTime.Now;
                }

                nextLine = getNextLine();

                if (nextLine == "")
                {
                    return 2;
                }

                this.isFirstMsgSinceOpen = true;
                J1939Msg msg;
                double timestampMs;

                switch (logFileType)
                {
                    case LogFileType.asc:
                    {
                        if (!parseAscLine(nextLine, out msg, out timestampMs))
                        {
                            // First line is allways invalid.                           
                            if (isInvalidAscFileLine(nextLine))
                            {
                                nextLine = getNextLine();
                            }

                            if (nextLine == "")
                            {
                                return 2;
                            }
                        }

                        break;
                    }
                    case LogFileType.trc:
                        break;
                    case LogFileType.log_Busmaster:
                        break;
                    default:
                        break;
                }



            }
            catch (Exception ex)
            {
                // return fileinterface error.
                return 32;
            }

            return 0;
        }



        #region Close Connection
        /// <summary>
        /// Closes the log file
        /// </summary>
        public override void Close()
        {
            try
            {
                if (logFileType == LogFileType.asc)
                {
                    nextLine = "date " + DateTime.Now.ToString().Replace("  ", " ");

                }
                // Closing the stream of the Log File
                reader.Close();
            }
            catch (Exception)
            {
            }
        }
        #endregion Close Connection

        #region Read Messages

        public J1939Msg getMsg(string line)
        {
            if (line == "")
            {
                return null;
            }

            // Simply call getMsg() which works on this.nextLine; meanwhile it reads no line of the file.
            var savedLine = nextLine;
            var savedReader = reader;
            reader = new StreamReader(Stream.Null);
            nextLine = line;
            J1939Msg msg = getMsg();
            nextLine = savedLine;
            reader = savedReader;

            return msg;
        }

        /// <summary>
        /// J1939Msg instance is the parsed rx message.
        /// </summary>
        /// <returns>The last received non null message.</returns>
        public J1939Msg getMsg()
        {
            if (nextLine == "")
            {
                return null;
            }


            J1939Msg msg;
            double timestampMs;
            var line = getNextLine();
            bool isParsed = false;

            switch (logFileType)
            {
                case LogFileType.asc:
                {
                    isParsed = parseAscLine(nextLine, out msg, out timestampMs);
                    if (!isParsed)
                    {
                        // First line is allways invalid.                           
                        if (isInvalidAscFileLine(nextLine))
                        {
                            // Drop invalid line just read.
                            if (line == "")
                            {

                                nextLine = "";

                                return null;
                            }
                            nextLine = line;
                            line = getNextLine();

                            isParsed = parseAscLine(nextLine, out msg, out timestampMs);

                            // Sometime there are #0 lines, which have to be dropped
                            if (isInvalidAscFileLine(nextLine))
                            {
                                // Drop invalid line just read.
                                if (line == "")
                                {
                                    nextLine = "";

                                    return null;
                                }
                                nextLine = line;
                                line = getNextLine();

                                isParsed = parseAscLine(nextLine, out msg, out timestampMs);


                            }
                        }

                        if (line == "")
                        {
                            nextLine = "";
                            return null;
                        }
                    }

                    break;
                }
                case LogFileType.trc:
                {
                    isParsed = parseTrcLine(nextLine, out msg, out timestampMs);
                    break;
                }
                case LogFileType.log_Busmaster:
                {
                    isParsed = parseBusmasterLine(nextLine, out msg, out timestampMs);
                    break;
                }
                default:
                {
                    return null;
                }
            }

            nextLine = line;

            if (isParsed)
            {
                // Wait time before next message.
                if (syncTime)
                {
                    // Check if messages are too close to each other and in this case delay them, save busfree time message.
                    if (TotalTime.time.TotalMilliseconds > timestampMs + 10)
                    {
                        Thread.Sleep((int)Math.Max(0, timestampMs + 100- TotalTime.time.TotalMilliseconds));
                    }

                    var elapsedMs = (DateTime.Now - start).TotalMilliseconds;


                    if(msg.pgn_uint == 0x00_FE_F5)
                        Console.WriteLine("Busfree Time Difference 2: " + ((elapsedMs-timestampMs) - TotalTime.time.TotalMilliseconds).ToString());

                    if (this.isFirstMsgSinceOpen || msg.pgn != PGN.EngineFluidLPT)
                    {
                        Thread.Sleep((int)Math.Max(0, timestampMs - TotalTime.time.TotalMilliseconds));
                    }
                    this.isFirstMsgSinceOpen = false;
                    TotalTime.time = TimeSpan.FromMilliseconds(timestampMs);
                }
                msg.isTx = true;

                return msg;
            }
            else
            {
                return null;
            }
        }




        /// <summary>
        /// WaitMsg blocks current thread until there is a new message or timeout exceeds.
        /// </summary>
        /// <param name="timeoutMs"></param>
        /// <returns>null if current thread was blocked more than timeoutMs</returns>
        public J1939Msg waitMsg(int timeoutMs)
        {
           

            return getMsg();
        }



        #endregion Read Messages

        #region Transmit messages


        /// <summary>
        /// Simulates sending; the message is dropped.
        /// </summary>
        /// <param name="msg">Message to be sent.</param>
        /// <returns>Always true.</returns>
        public override bool putMsg(J1939Msg msg)
        {

            

            return true;
        }


        #endregion Transmit messages

        #region Error messages

        public string GetFormattedError(uint errorCode)
        {
            return "";
        }

        public override string GetFormattedError()
        {
            


            return "";
        }

        #endregion Error messages

        #region J1939ListenerI

        /// <summary>
        /// True while lines of the open log file are left to read.
        /// </summary>
        public override bool hasReceivedMsg()
        {
            return isConnected && nextLine != "";
        }

        public override J1939Msg receiveMsg()
        {
            return getMsg();
        }

        #endregion J1939ListenerI




        /// <summary>
        /// Provides the next line in the log file of choice
        /// </summary>
        /// <param name="reader">Log file reader stream with the from the log file</param>
        /// <returns></returns>
        public static string getNextLine(StreamReader reader)
        {
            string line = "";

            if (reader.EndOfStream == false)
            {
                line = reader.ReadLine();
            }

            return line;
        }

        #region Parse Lines

        /// <summary>
        /// Parses the msg and timeStampMs from the line (.trc file)
        /// </summary>
        /// <param name="line">Line from the Log File</param>
        /// <param name="msg">Resulted Message for the PSDU to parse</param>
        /// <param name="timestampMs">Log File time stamps</param>
        /// <returns>False if couldn't parse</returns>
        public static bool parseTrcLine(string line, out J1939Msg msg, out double timestampMs)
        {
            // Initializations
            const int startOfPayload = 11;


            msg = null;
            timestampMs = 0;

            // Replace white space runs with a single space.
            // Each splitted element is element of the line array.




            var _line = new Regex("\\s+").Replace(line, " ");
            var linePayload = _line.Split(' ');

            if (linePayload.Length > startOfPayload)
            {
                uint tempCanID = Convert.ToUInt32(linePayload[4], 16);
                timestampMs = Convert.ToDouble(linePayload[1], System.Globalization.CultureInfo.InvariantCulture);

                byte[] tempData = new Byte[8];

                if (linePayload.Length > startOfPayload)
                {
                    for (int i = 0; i < 8; i++)
                    {
                        tempData[i] = Convert.ToByte(linePayload[i + startOfPayload], 16);
                    }
                }

                msg = new J1939Msg(tempCanID, tempData);
            }
            else
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// Parses the msg and timestamp from the log file of choice 
        /// </summary>
        /// <param name="line">Line from the log file </param>
        /// <param name="msg">Resulted message from the parsing</param>
        /// <param name="timestampMs">Resulted timestamp in Ms</param>
        /// <returns>False if couldn't parse</returns>
        public static bool parseBusmasterLine(string line, out J1939Msg msg, out double timestampMs)
        {
            // Initializations
           
            const int startOfPayload = 11;
           
            string[] linePayload = null;

            msg = null;
           

            timestampMs = 0;


            var _line = new Regex("\\s+").Replace(line, " ");
            linePayload = _line.Split(' ');

            if (linePayload.Length > startOfPayload)
            {
                timestampMs = Convert.ToDouble(linePayload[2], System.Globalization.CultureInfo.InvariantCulture);
                var msgPayload = new byte[8];
                uint tmpCanID = Convert.ToUInt32(linePayload[7], 16);
                short payloadLen = Convert.ToInt16(linePayload[8], 16);

                if (payloadLen != 8)
                {
                    Console.WriteLine("Payload len 1.");
                }

                for (int i = 0; i < payloadLen; i++)
                {
                    msgPayload[i] = Convert.ToByte(linePayload[i + startOfPayload], 16);
                }

                msg = new J1939Msg(tmpCanID, msgPayload);
            }
            else
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Parses the msg and timestamp from the log file of choice 
        /// </summary>
        /// <param name="line">Line from the log file </param>
        /// <param name="msg">Resulted message from the parsing</param>
        /// <param name="timeStampMs">Resulted timestamp in Ms</param>
        /// <returns>False if couldn't parse</returns>
        public static bool parseAscLine(string line, out J1939Msg msg, out double timeStampMs)
        {
            // Initializations            
            int startOfPayload = 5;

            msg = null;
            timeStampMs = 0;

            string lineCopy = removeDoubleSpaces(line);
            string[] linePayload = lineCopy.Split(' ');

            // Ideally always this would be the case.
            // In some .asc files there is some junk such as '#0' as a line and that is why if.
            if (linePayload.Length > 3)
            {
                var dotSplit = linePayload[0].Split('.');

                if (line.ElementAt(0) == ' ')
                {
                    startOfPayload = 7;
                    dotSplit = linePayload[1].Split('.');
                }

                if (dotSplit.Length == 1)
                {
                    startOfPayload += 1;
                    dotSplit = linePayload[2].Split('.');
                }

                // Split the log file time string 'SSSSS.MMM'
                string seconds = dotSplit[0];
                string miliseconds = dotSplit[1];

                // Calculate the time stamp in Ms
                timeStampMs = (Convert.ToDouble(seconds) * 1000) + Convert.ToDouble(miliseconds);

                if (linePayload[2 + startOfPayload - 7].Contains("x"))
                {
                    uint tempCanID = Convert.ToUInt32(linePayload[2 + startOfPayload - 7].TrimEnd('x'), 16);
                    byte[] tempData = new byte[8];

                    for (int i = 0; i < 8; i++)
                    {
                        tempData[i] = Convert.ToByte(linePayload[i + 1 + 2 + (startOfPayload - 6)], 16);
                    }

                    msg = new J1939Msg(tempCanID, tempData);
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            return true;
        }

        private static bool isInvalidAscFileLine(string line)
        {
            var elements = line.Split(' ');
            if (elements.Length == 2 && elements[1] == "0")
            {
                return true;
            }

            return false;
        }


        #endregion Parse Lines

        #region Line helpers



        private string getNextLine()
        {
            string line = "";

            if (reader.EndOfStream == false)
            {
                line = reader.ReadLine();
            }

            return line;
        }

        /// <summary>
        /// Removed duble spaces at time stamp positions.
        /// </summary>
        /// <param name="line"></param>
        /// <returns></returns>
        private static string removeDoubleSpaces(string line)
        {
            // Check for cases where the time stamps don't have 0's properly 
            // For Example : '00.705' should be '00.0000.705', '18.138' = '18.0000.138'
            bool isFound = false;
            int countZeros = 0;
            if (line.Length > 1)
            {
                if (line.ElementAt(0) == ' ' && line.ElementAt(1) != ' ')
                {
                    for (int i = 0; i < line.Length; i++)
                    {
                        if (Char.IsDigit(line[i]))
                        {
                            continue;
                        }
                        else if (line[i] == '.')
                        {
                            isFound = true;
                            continue;
                        }
                        else if (Char.IsWhiteSpace(line[i]))
                        {
                            if (isFound == true)
                            {
                                break;
                            }
                            countZeros = 5;
                            break;
                        }
                    }
                }
            }
            for (int i = 0; i < countZeros; i++)
            {
                line = "0" + line;
            }

            string[] lineArr = line.Split(' ');
            if (lineArr.Length > 7 && lineArr[6].Length > 0 && lineArr[7].Length > 1)
            {
                // Checking if message transmission or reception with indictors 'Rx' & 'Tx' 
                if (Char.IsDigit(lineArr[6][0]))
                {
                    if (lineArr[7][0] == 'R' && lineArr[7][1] == 'x')
                    {
                        // making the S value empty so that the "split" works for C#7 at 
                        // 'parseAsc' function
                        lineArr[6] = "";
                    }
                }
            }
            line = String.Join(" ", lineArr);

            // Compares two consecutive space characters and removes one 
            for (int i = (line.Length - 2); i > 5; i--)
            {
                if (Char.IsWhiteSpace(line[i]))
                {
                    if (Char.IsWhiteSpace(line[i + 1]))
                    {
                        line = line.Remove(i, 1);
                    }
                }
            }
            return line;

        }

        #endregion

        private enum LogFileType
        {
            INVALID,
            trc,
            asc,
            log_Busmaster
        }
    }
}

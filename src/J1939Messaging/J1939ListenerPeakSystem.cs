using System;
using Peak.Can.Basic;
using System.Text;
using System.Threading;

namespace SolbeRex.J1939Messaging
{
    class J1939ListenerPeakSystem : J1939ListenerBase, IDisposable
    {
        // PEAK API reference
        // Handle of the USB hardware interface
        // default value 1
        private byte m_PcanHandle;

        // Current CAN id mode
        // default value standard
        private TPCANMode mode;

        // Settings of the last Open, used again when the connection is reopened
        private J1939Init initData;

        // Receive event handler
        private AutoResetEvent m_ReceiveEvent;

        // Receive event value
        private uint receiveEventValue;

        private const uint filterUpperLimit = 0x7FFFFFFF;
        private uint lastErrorCode;

        private bool disposedValue;

        //Open Connection
        #region Open Connection
        /// <summary>
        /// Sets default last err value.
        /// </summary>
        public J1939ListenerPeakSystem()
        {
            // Set default error.
            lastErrorCode = (uint)TPCANStatus.PCAN_ERROR_OK;
        }       

        /// <summary>
        /// Connect to peak usb can converter device
        /// </summary>
        /// <param name="initData"></param>
        /// <returns>Error code</returns>
        public override uint Open(J1939Init initData)
        {
            TPCANStatus Status;
            this.initData = initData;

            // use fixed handle (1) until other values for nox-buster-tool are known
            m_PcanHandle = 1;

            this.mode = TPCANMode.PCAN_MODE_STANDARD;

            // Convert the baudrate value to the corresponding PEAK Baudrate value.
            TPCANBaudrate peak_baudrate = convBaudrate(initData.baudrate);

            // Initialize connection and check for error.
            Status = PCANBasic.Initialize(m_PcanHandle, peak_baudrate);
            lastErrorCode = (uint)Status;
            if (Status != TPCANStatus.PCAN_ERROR_OK)
            {
                PCANBasic.SetValue(PCANBasic.PCAN_NONEBUS, TPCANParameter.PCAN_MESSAGE_FILTER, BitConverter.GetBytes(filterUpperLimit), sizeof(uint));
                return lastErrorCode;
            }

            // Instantiate peak receive event handler.
            m_ReceiveEvent = new AutoResetEvent(false);

            // Register the event for the received messages
            receiveEventValue = (uint)m_ReceiveEvent.SafeWaitHandle.DangerousGetHandle().ToInt64();
            Status = PCANBasic.SetValue(m_PcanHandle, TPCANParameter.PCAN_RECEIVE_EVENT, ref receiveEventValue, sizeof(uint));
            lastErrorCode = (uint)Status;
            if (Status != TPCANStatus.PCAN_ERROR_OK)
            {
                return lastErrorCode;
            }

            if (initData.extendedMode)
            {
                this.mode = TPCANMode.PCAN_MODE_EXTENDED;
            }

            // All 0xFFFFFFFF filters are halted until valid filter data is added with PCANBasic.FilterMessages
            Status = PCANBasic.SetValue(m_PcanHandle, TPCANParameter.PCAN_MESSAGE_FILTER, BitConverter.GetBytes(filterUpperLimit), sizeof(uint));
            lastErrorCode = (uint)Status; // error tried to be set to the registry when running with non default bitrate:150000

            return lastErrorCode;
        }

        /// <summary>
        /// Converts the Baudrate value to the corresponding PEAK Baudrate.
        /// </summary>
        /// <param name="baudrate">Value to be converted.</param>
        /// <returns></returns>
        private TPCANBaudrate convBaudrate(uint baudrate)
        {
            // Convert the baudrate, unknown values fall back to 250 kbits/s
            switch (baudrate)
            {
                case 250000:
                    return TPCANBaudrate.PCAN_BAUD_250K;

                case 500000:
                    return TPCANBaudrate.PCAN_BAUD_500K;

                default:
                    break;
            }
            return TPCANBaudrate.PCAN_BAUD_250K;
        }

        #endregion Open Connection

        #region Close Connection
        /// <summary>
        /// Closes the connection with the peak device
        /// </summary>
        public override void Close()
        {
            PCANBasic.SetValue(m_PcanHandle, TPCANParameter.PCAN_MESSAGE_FILTER, BitConverter.GetBytes(filterUpperLimit), sizeof(uint));
            PCANBasic.Uninitialize(m_PcanHandle);
            lastErrorCode = (uint)PCANBasic.Uninitialize(PCANBasic.PCAN_NONEBUS);
            m_ReceiveEvent?.Dispose();
        }
        #endregion Close Connection

        #region Read Messages
        /// <summary>
        /// J1939Msg instance is the parsed rx message.
        /// </summary>
        /// <returns>The last received non null message.</returns>
        public J1939Msg getMsg()
        {
           
            TPCANMsg msg;
            TPCANTimestamp timestamp;
            TPCANStatus stsResult;

            // We execute the "Read" function of the PCANBasic                
            stsResult = PCANBasic.Read(m_PcanHandle, out msg, out timestamp);

            // Got an error and returned early.
            if (stsResult != TPCANStatus.PCAN_ERROR_OK)
            {
                return null;
            }
            // Is the message valid, only standard and extended frames accepted.
            else if ((msg.MSGTYPE & ~TPCANMessageType.PCAN_MESSAGE_EXTENDED) == TPCANMessageType.PCAN_MESSAGE_STANDARD)
            {
                return new J1939Msg(msg.ID, msg.DATA);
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
            // Wait receive event until timeout or receive event is occured
            m_ReceiveEvent.WaitOne(timeoutMs);

            return getMsg();
        }



        #endregion Read Messages
       
        #region Transmit messages

        private bool putMsg(uint id, byte[] payload)
        {
            return putMsg(new J1939Msg(id, payload));
        }

        /// <summary>
        /// Copies J1939Msg to PEAK CAN converter send buffer.
        /// </summary>
        /// <param name="msg">Message to be sent.</param>
        /// <returns>True if message was copied.</returns>
        public override bool putMsg(J1939Msg msg)
        {
            TPCANMsg peak_msg; //PcanMessage
            bool isResent = false;

            while (true)
            {
                // We create a TPCANMsg message structure 
                peak_msg = new TPCANMsg();
                peak_msg.DATA = new byte[8];

                // The message ID is provided 
                peak_msg.ID = msg.canID;
                peak_msg.DATA[0] = msg.payload[0];
                peak_msg.DATA[1] = msg.payload[1];
                peak_msg.DATA[2] = msg.payload[2];
                peak_msg.DATA[3] = msg.payload[3];
                peak_msg.DATA[4] = msg.payload[4];
                peak_msg.DATA[5] = msg.payload[5];
                peak_msg.DATA[6] = msg.payload[6];
                peak_msg.DATA[7] = msg.payload[7];
                peak_msg.LEN = 8;
                peak_msg.MSGTYPE = (TPCANMessageType)this.mode;

                // The message is sent to the configured hardware 
                var stsResult = PCANBasic.Write(m_PcanHandle, ref peak_msg);
                lastErrorCode = (uint)stsResult;
                // Try to resend the message once if there is PCAN_ERROR_BUSOFF error

                if (stsResult != TPCANStatus.PCAN_ERROR_OK)
                {
                    if (stsResult == TPCANStatus.PCAN_ERROR_BUSOFF && !isResent)
                    {
                        // A reset does not recover from bus off, so the connection is closed and opened again.
                        Close();
                        if (Open(initData) != (uint)TPCANStatus.PCAN_ERROR_OK)
                            return false;
                        isResent = true;
                        continue;
                    }

                    return false;
                }
                else
                {
                    return true;
                }
            }
        }
        #endregion Transmit messages

        #region Error messages

        /// <summary>
        /// Gets the PEAK error text of the given error code.
        /// </summary>
        /// <param name="errorCode"></param>
        /// <returns></returns>
        public string GetFormattedError(uint errorCode)
        {
            var errMsg = new StringBuilder(256);


            TPCANStatus peakErr = (TPCANStatus)errorCode;
            PCANBasic.GetErrorText(peakErr, 0x00, errMsg);

            return errMsg.ToString();
        }

        public override string GetFormattedError()
        {
            return GetFormattedError(this.lastErrorCode);
        }


        #endregion Error messages

        #region J1939ListenerI

        // Adapter channel that was last connected and read from.
        private static byte lastGoodPcanHandle = 1;

        // Frame read by hasReceivedMsg and not yet handed out by receiveMsg.
        private J1939Msg receivedMsg;

        public override bool hasReceivedMsg()
        {
            if (receivedMsg == null)
            {
                receivedMsg = getMsg();
            }
            return receivedMsg != null;
        }

        public override J1939Msg receiveMsg()
        {
            J1939Msg msg = receivedMsg ?? getMsg();
            receivedMsg = null;
            return msg;
        }

        /// <summary>
        /// Keeps the adapter channel now connected as the last good one.
        /// </summary>
        public void PutBackLastGoodConnectedDevice()
        {
            lastGoodPcanHandle = m_PcanHandle;
        }

        /// <summary>
        /// Uses the last good adapter channel again.
        /// </summary>
        public void RestoreLastGoodConnectedDevice()
        {
            m_PcanHandle = lastGoodPcanHandle;
        }

        #endregion J1939ListenerI

        #region IDisposable Support
        protected virtual void Dispose(bool disposing)
        {
            // Close is called even if there was no Open and auto mode PCAN device might not exists so don't
            // do error handling in this function.
            if (!disposedValue)
            {
                if (disposing)
                {
                    Close();
                }

                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
    }
}

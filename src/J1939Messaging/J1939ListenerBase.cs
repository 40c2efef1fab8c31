/*
 * What both listeners do alike for J1939ListenerI on top of their own Open, Close, putMsg and
 * GetFormattedError: the connection flag with its status callback, sending through putMsg, and
 * the tool's source address.
 */
namespace SolbeRex.J1939Messaging
{
    abstract class J1939ListenerBase : J1939ListenerI
    {
        // J1939 address of the service tool; its diagnostic requests go out as 0x18EF3DF9.
        private const byte sourceAddress = (byte)ZynqToolAddr.Own;

        protected bool isConnected;

        public ProcessMessageFuncDelegate ProcessMessageFunc { get; set; }

        public ConnectionStatusFuncDelegate ConnectionStatusFunc { get; set; }

        public byte GetSourceAddress
        {
            get { return sourceAddress; }
        }

        public abstract uint Open(J1939Init initData);

        public abstract void Close();

        public abstract bool putMsg(J1939Msg msg);

        public abstract string GetFormattedError();

        public abstract bool hasReceivedMsg();

        public abstract J1939Msg receiveMsg();

        public bool Connect(J1939Init initData)
        {
            isConnected = Open(initData) == 0;
            if (isConnected)
            {
                ConnectionStatusFunc?.Invoke();
            }
            return isConnected;
        }

        public void Disconnect()
        {
            Close();
            if (isConnected)
            {
                isConnected = false;
                ConnectionStatusFunc?.Invoke();
            }
        }

        public bool IsConnected()
        {
            return isConnected;
        }

        public string GetLastError()
        {
            return GetFormattedError();
        }

        public bool SendMessage(J1939Msg msg)
        {
            return putMsg(msg);
        }

        public bool SendCanTpMessage(J1939Msg msg)
        {
            return putMsg(msg);
        }
    }
}

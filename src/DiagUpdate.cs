/*
 * Describes one periodic request to the unit. It is either a diagnostic command (cmd set,
 * pgnRequest left at 0) or a parameter request for a PGN (cmd fixed to NORMAL_MODE). Interval and
 * LastUpdateTime let a scheduler decide when the request is due again. Two instances are equal
 * when both PGN and command match, so a collection can hold each request once.
 */
using System;
using System.Reflection;

namespace SolbeRex
{
    [Obfuscation(Feature = "             ")]
    class DiagUpdate
    {
        private UDA2DiagCmd cmd;
        private uint interval;

        // Represents timestamp when latest value was received
        // Or when diagnostic request was sent
        private DateTime lastUpdateTime = new DateTime(0);

        private J1939Messaging.PGN pgnRequest;

        public override bool Equals(object obj)
        {
            DiagUpdate m_obj = obj as DiagUpdate;
            if (obj == null || m_obj == null)
                return false;

            return (m_obj.pgnRequest == pgnRequest && m_obj.cmd == cmd);
        }

        /// <summary>
        /// ORs the two enum values as ints. Equal instances always get equal hashes, while
        /// different pairs can share one.
        /// </summary>
        public override int GetHashCode()
        {
            return ((int)cmd)|((int)pgnRequest);
        }

        public DiagUpdate(UDA2DiagCmd uDA2DiagCmd, uint interval)
        {
            this.cmd = uDA2DiagCmd;
            this.pgnRequest = 0;
            this.interval = interval;
        }

        public DiagUpdate(J1939Messaging.PGN pgnRequest, uint interval)
        {
            this.cmd = UDA2DiagCmd.NORMAL_MODE;
            this.pgnRequest = pgnRequest;
            this.interval = interval;
        }

        /// <summary>
        /// A zero PGN marks the diagnostic-command form built by the first constructor, or any
        /// instance whose PgnRequest was later set to 0.
        /// </summary>
        public bool IsDiagnostic
        {
            get {
                if (pgnRequest == 0)
                    return true;
                return false;
            }
        }

        public DateTime LastUpdateTime
        {
            get { return lastUpdateTime; }
            set { lastUpdateTime = value; }
        }
        internal UDA2DiagCmd Cmd
        {
            get { return cmd; }
            set { cmd = value; }
        }
        public uint Interval
        {
            get { return interval; }
            set { interval = value; }
        }
        internal J1939Messaging.PGN PgnRequest
        {
            get { return pgnRequest; }
            set { pgnRequest = value; }
        }
    }
}

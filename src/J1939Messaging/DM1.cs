using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using NoxBuster;


namespace SolbeRex.J1939Messaging
{
    [Obfuscation(Feature = "                 ")]
    class DM1
    {
        #region A custom class to hold the SPN and FMI abulation
        public UInt32 SPN_FMI { get { return (SPN << 8) | (UInt32)FMI; } }

        /// <summary>
        /// SPN for the fault
        /// </summary>
        public UInt32 SPN { get; set; }
        /// <summary>
        /// FMI for the fault
        /// </summary>
        public Byte FMI { get; set; }
        /// <summary>
        /// Conversion method flag for this fault.
        /// </summary>
        public Byte CM { get; set; }
        /// <summary>
        /// Current count for the fault.
        /// </summary>
        public Byte OC { get; set; }
        /// <summary>
        /// Source
        /// </summary>
        public Byte Source { get; set; }
        #endregion

        public DM1()
        {
            SPN = 0;
            FMI = 0;
            Source = 0;
        }

        public DM1(Byte[] sub, Byte SourceAddr)
            : this()
        {
            SPN = (UInt32)(((sub[2] & 0xE0) << 11) + (sub[1]<<8) + (sub[0]));
            FMI = (Byte)(sub[2] & 0x1F);
            CM = (Byte)((sub[3] >> 7) & 0x01);
            OC = (Byte)(sub[3] & 0x7F);
            Source = SourceAddr;
        }

        /// <summary>
        /// False for a placeholder entry of a DM1 that carries no DTC.
        /// </summary>
        public bool isActive { get; set; } = true;
        /// <summary>
        /// Lamp status word of the message the fault came in.
        /// </summary>
        public int lamp_status { get; set; }
        /// <summary>
        /// When the fault was received.
        /// </summary>
        public DateTime date_time { get; set; } = DateTime.Now;

        /// <summary>
        /// Fault with SPN and FMI taken from spnFmiBase (as SPN_FMI), then from the four DTC bytes
        /// at payload[idx] (SPN, FMI, CM, OC).
        /// </summary>
        public DM1(UInt32 spnFmiBase, int lamps, Byte[] payload, int idx, Byte sourceAddr)
            : this(spnFmiBase, 0, lamps, payload, idx, sourceAddr)
        {
        }

        /// <summary>
        /// As above for the DTC array secondIdx of the message.
        /// </summary>
        public DM1(UInt32 spnFmiBase, int secondIdx, int lamps, Byte[] payload, int idx, Byte sourceAddr)
            : this(spnFmiBase, secondIdx, lamps, payload, idx)
        {
            Source = sourceAddr;
        }

        public DM1(UInt32 spnFmiBase, int lamps, Byte[] payload, int idx)
            : this(spnFmiBase, 0, lamps, payload, idx)
        {
        }

        public DM1(UInt32 spnFmiBase, int secondIdx, int lamps, Byte[] payload, int idx)
            : this()
        {
            SPN = spnFmiBase >> 8;
            FMI = (Byte)spnFmiBase;
            lamp_status = lamps;
            if (idx + 4 <= payload.Length)
            {
                SPN = (UInt32)(((payload[idx + 2] & 0xE0) << 11) + (payload[idx + 1] << 8) + payload[idx]);
                FMI = (Byte)(payload[idx + 2] & 0x1F);
                CM = (Byte)((payload[idx + 3] >> 7) & 0x01);
                OC = (Byte)(payload[idx + 3] & 0x7F);
            }
        }

        /// <summary>
        /// Allow equality comparison of the fault objects
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator == (DM1 a, DM1 b)
        {
            if ((object)a == null || (object)b == null) return (object)a == (object)b;
            if (a.SPN == b.SPN && a.FMI == b.FMI && a.OC == b.OC && a.CM == b.CM) return true;
            return false;
        }
        /// <summary>
        /// // Allow inequality comparison of the fault objects
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static bool operator != (DM1 a, DM1 b)
        {
            return !(a == b);
        }
        /// <summary>
        /// Needed to compile
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            return (int)(SPN_FMI) | (OC << 24) | CM;
        }
        /// <summary>
        /// Use the ==/!= operators to compare
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            if (obj as DM1 != null)
            {
                return this == (DM1)obj;
            }
            return base.Equals(obj);
        }

        public override string ToString()
        {
            return SPN.ToString() + ":" + FMI.ToString() + " CM:" + CM.ToString() + " OC:" + OC.ToString() + " SRC:" + Source.ToString("X2");
        }
    }
}

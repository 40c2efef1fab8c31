/*
 * Extends DM1 with a doser board temperature, a battery voltage and two times read from a
 * fixed-layout record at offset i, and adds value equality over these fields. pl must hold at
 * least i + 46 bytes.
 */
using System;


namespace SolbeRex.J1939Messaging
{
    [System.Reflection.Obfuscation(ApplyToMembers = false)] // hack to get around obfuscation failure which is related to class name ending with DM.
    class DM4 : DM1
    {
        public TimeSpan activationTime { get; set; }
        public TimeSpan deactTime { get; set; }
        public uint doserPwbTempC { get; set; }
        public uint batteryVoltageV { get; set; }


        public DM4()
            : base()
        {

        }
        public DM4(byte[] pl, int i)
            : base()
        {
            // The low two bytes come from i+1 and i+2, and bits 5..7 of i+3 become bits 16..18.
            // Example: i+3 = 0xE5 gives 0x72800 & 0xF0000 = 0x70000, and the FMI is 0xE5 & 0x1F =
            // 5.
            this.SPN = pl[i + 1] + ((uint)(pl[i + 2] << 8)) + ((uint)((pl[i + 3] << 11)) & (0xF0000));
            this.FMI = (byte)(pl[i + 3] & 0x1F);
            // Bit 7 of i+4 is CM; the low seven bits are OC.
            this.CM = (byte)((pl[i + 4] >> 7) & 0x1);
            this.OC = (byte)(pl[i + 4] & 0x7F);

            // doresr pwb readout
            this.doserPwbTempC = pl[i + 14];

            // battery voltage readout
            this.batteryVoltageV = pl[i + 13];
          
            // activation time readout
            this.activationTime = TimeSpan.FromSeconds((uint)(30 * (pl[i + 15] + (pl[i + 16] << 8) + (pl[i + 17] << 16) + (pl[i + 18] << 24))));
            // Both times are 32-bit little-endian counts of 30-second units; a count of 2 gives 60
            // s.
            this.deactTime = TimeSpan.FromSeconds((uint)(30 * (pl[i + 42] + (pl[i + 43] << 8) + (pl[i + 44] << 16) + (pl[i + 45] << 24))));
        }

        public static bool operator ==(DM4 a, DM4 b)
        {
            // The casts to object keep this from calling itself. Two nulls are equal; exactly one
            // null is unequal.
            if ((object)a == null || (object)b == null)
             return (object)a == (object)b;

            return (DM1)a == (DM1)b && a.doserPwbTempC == b.doserPwbTempC && a.batteryVoltageV == b.batteryVoltageV
                                    && a.activationTime.TotalSeconds == b.activationTime.TotalSeconds
                                    && a.deactTime.TotalSeconds == b.deactTime.TotalSeconds;
                                    
        }

        public static bool operator !=(DM4 a, DM4 b)
        {
            return !(a == b);
        }

        public override int GetHashCode()
        {
            return (int)(base.GetHashCode() + doserPwbTempC + batteryVoltageV + activationTime.TotalSeconds + deactTime.TotalSeconds);
        }

        public override bool Equals(object obj)
        {
            // A DM4 argument uses the DM4 operator; anything else goes to DM1.Equals.
            if((obj as DM4) != null)
                return this == (DM4)obj;
            return base.Equals(obj);
        }
    }
}

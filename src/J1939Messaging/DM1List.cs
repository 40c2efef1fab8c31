/*
 * Splits a diagnostic payload into a list of DM1 entries. The first two bytes form a little-endian
 * lamp word that every entry shares, and byte 5 selects a constant that is also passed to every
 * entry. Each complete 4-byte group from byte 6 onward becomes one DM1. If no such group exists,
 * one inactive entry built from offset 0 is added instead. A payload shorter than 6 bytes leaves
 * the list null.
 */
using System.Collections.Generic;
using System.Linq;

namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// DTC list of active DM1 messages
    /// </summary>
    class DM1List
    {
        private List<DM1> dm1list;

        public List<DM1> getDm1List { get { return dm1list; }}

        public DM1List(byte[] payload, byte sourceAddr)
        {
            // Instantiate indivedual DM1 items.
            if (payload.Length >= 6)
            {
                // process the status flags.
                dm1list = new List<DM1>();

                // Example: payload[0] = 0x14 and payload[1] = 0x03 give lamps = 0x0314.
                var lamps = payload[0] + (payload[1] << 8) ;
                uint tmp;
                var canId = payload[5]; // Used to distinguish which module code comes from (Important when supporting two controls!
                var secondDm1ArrayValue = 0;
                // Only 52, 58 and 59 are told apart; any other byte-5 value gets the same constant
                // as 59.
                switch (canId)
                {
                    case (58):
                        tmp = 0x00_64_0c_ba;
                        break;
                    case (59):
                        tmp = 0x00_64_0c_bb;
                        break;
                    case (52):
                        tmp = 0x00_64_0C_B4;
                        break;


                    default:
                        tmp = 0x00_64_0c_bb;
                        break;
                };

                // With exactly 6 bytes there are no code groups, so the list still gets one entry,
                // marked inactive.
                if ((uint)payload.Length == 6)
                {
                    DM1 tmpDm1 = new DM1(tmp, lamps, payload, 0, sourceAddr); // SPN and FMI are overwritten though
                    tmpDm1.isActive = false;
                    dm1list.Add(tmpDm1);

                }
                else
                {
                    var moreCodesPresent = false;
                   
                    for (int i = 6; i < payload.Length; i += 4)
                    {
                        // A trailing partial group is skipped. For length 13, the group at 6
                        // (bytes 6..9) is taken and the one at 10 is not, since 14 > 13.
                        if (i + 4 <= payload.Length)
                        {
                            // The counter goes from 0 to 1 once, at the first group whose fourth
                            // byte has bit 7 set, and stays 1 for that group and all later ones.
                            if ((secondDm1ArrayValue == 0) && ((payload[i + 3] & (1 << 7)) == (1 << 7)))
                            {
                                secondDm1ArrayValue++;
                            }
                            dm1list.Add(new DM1(tmp, secondDm1ArrayValue, lamps, payload, i, sourceAddr));
                            moreCodesPresent = true;
                        }
                    }
                    // Lengths 7 to 9 hold no complete group, so they fall back to the same
                    // inactive entry.
                    if (!moreCodesPresent)
                    {
                        DM1 tmpDm1 = new DM1(tmp, lamps, payload, 0, sourceAddr); // SPN and FMI are overwritten though
                        tmpDm1.isActive = false;
                        dm1list.Add(tmpDm1);
                    }
                }
            }
        }
    }
}

using System.Collections.Generic;

namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// DTC list of Pump active DM4 and DM1 messages
    /// </summary>
    class DM4List
    {
        private List<DM1> dm1list;
        private List<DM4> dm4list;

        public List<DM1> getDm1List { get { return dm1list; } }
        public List<DM4> getDm4List { get { return dm4list; } }

       
        public DM4List(byte[] pl)
        {
            dm1list = new List<DM1>();
            dm4list = new List<DM4>();

            // DM1 and DM4 data are packed to same `packet`
            var size = pl[1]; // first byte is command but the way this is programmed number of bytes and bytes have to be the same (DM1 artifact in pmpDM4 -command configuration)
            var lamps = pl[2] + (pl[3] << 8);

            var DM2 = false;
            var second_DM1_value = 0;

            if ((size + 2) > 8)
            {
                for (int i = 4; i < (size + 4); i += 4)
                {
                    if (i + 4 <= (size + 4))
                    {
                        uint tmp = (uint)(0x2FECA + (pl[i + 3] & 0xE0));

                        if (DM2 == false)
                        {
                            DM1 tmpDm1 = new DM1(tmp, lamps, pl, i);
                            if (tmpDm1.FMI != 255)
                            {
                                dm1list.Add(tmpDm1);
                            }
                            DM2 = true;
                        }
                        else if ((second_DM1_value == 0) && ((pl[3 + (i - 4)] & (1 << 7)) == (1 << 7)))
                        {
                            second_DM1_value += 1;
                            DM1 tmpDm1 = new DM1(tmp, second_DM1_value, lamps, pl, i);
                            if (tmpDm1.FMI != 255)
                            {
                                dm1list.Add(tmpDm1);
                            }
                        }
                        else if ((second_DM1_value == 1) && ((pl[3 + (i - 4)] & (1 << 7)) == (1 << 7)))
                        {
                            second_DM1_value += 1;
                            DM1 tmpDm1 = new DM1(tmp, second_DM1_value, lamps, pl, i);
                            if (tmpDm1.FMI != 255)
                            {
                                dm1list.Add(tmpDm1);
                            }
                        }
                        else
                        {
                            dm4list.Add(new DM4(pl, i - 4));
                        }
                    }
                }
            }
            else
            {
                // If `only d` flag is set
                dm4list.Add(new DM4(pl, 0));
            }


        }
    }
}

namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// One diagnostic trouble code: SPN, FMI and occurrence count.
    /// </summary>
    class DTC
    {
        public uint spn;
        public byte fmi;
        public int oc;

        public DTC(uint spn, byte fmi, int oc)
        {
            this.spn = spn;
            this.fmi = fmi;
            this.oc = oc;
        }
    }
}

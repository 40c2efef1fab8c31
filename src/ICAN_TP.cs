namespace SolbeRex
{
    /// <summary>
    /// Source of CAN-TP frames, handed out one at a time.
    /// </summary>
    public interface ICAN_TP
    {
        byte[] getNextPacket();
    }
}

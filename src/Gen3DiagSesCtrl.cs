using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    /// <summary>
    /// Gen3 UDS DiagnosticSessionControl request (service 0x10) as a single frame.
    /// </summary>
    class Gen3DiagSesCtrl : J1939Msg
    {
        internal enum DiagSesType
        {
            Default = 0x01,
            Programming = 0x02,
            Extended = 0x03,
        }

        public Gen3DiagSesCtrl(DiagSesType session) : base(0x18DA3DF0, new byte[] { 0x02, 0x10, (byte)session })
        {
        }
    }
}

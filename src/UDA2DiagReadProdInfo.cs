/*
 * Wraps a product-information diagnostic reply whose bytes the base constructor copies in.
 */
using SolbeRex.J1939Messaging;
using System.Collections.Generic;

namespace SolbeRex
{
    partial class UDA2DiagReadProdInfo : UDA2DiagMsg
    {       
        public UDA2DiagReadProdInfo(J1939Msg msg) : base(msg)
        {
        }

        public override bool tryGetValues(out Dictionary<SignalName, string> sigValues)
        {
            sigValues = new Dictionary<SignalName, string>();

            // Returns true with an empty dictionary, so the reply counts as handled but yields no
            // signal.
            return true;
        }
    }
}

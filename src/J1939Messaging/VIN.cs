using System.Text;

namespace SolbeRex.J1939Messaging
{
    /// <summary>
    /// Vehicle identification number: ASCII up to the '*' delimiter.
    /// </summary>
    class VIN
    {
        public string Text { get; private set; }

        public VIN(J1939Msg m)
        {
            string s = Encoding.ASCII.GetString(m.payload);
            int end = s.IndexOf('*');
            Text = end < 0 ? s.TrimEnd('\xFF', '\0') : s.Substring(0, end);
        }
    }
}

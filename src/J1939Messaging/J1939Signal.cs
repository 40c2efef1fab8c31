/*
 * Holds the latest J1939Msg for one signal and raises PropertyChanged with a configured name
 * whenever that message is replaced, so bound user interface controls can refresh. The
 * three-argument constructor creates an initial message for the given PGN and source address and
 * stores the name used in notifications.
 */
using System.ComponentModel;

namespace SolbeRex.J1939Messaging
{
    class J1939Signal : INotifyPropertyChanged
    {
        // UDA2 diagnostic request: first two bytes
        public const int REQUEST = 0xFE;
        public const int writeOverride = 0x00;
        // Start bytes of the gas sensor and NOx operating hours values
        public const int intakeNoxConc = 0;
        public const int unfilteredIntakeOx = 2;
        public const int outputNoxConc = 0;
        public const int unfilteredOutputOx = 2;
        public const int noxSensorOperHours = 4;

        protected J1939Msg msg;
        protected string propChangeIndName;
        private PGN pgnFilter;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
        public J1939Msg data
        {
            get
            {
                return msg;
            }
            set
            {
                msg = value;
                // Fires on every assignment, even when the same message is set again. After the
                // parameterless constructor the name is null, which binding treats as all
                // properties changed.
                NotifyPropertyChanged(propChangeIndName);


            }
        }
        public J1939Signal()
        {
            msg = new J1939Msg();
        }
        public J1939Signal(PGN pgn, byte srcAddr, string propChangeIndicationName)
        {
            this.pgnFilter = pgn;
            
            this.msg = new J1939Msg(pgnFilter, srcAddr);
            this.propChangeIndName = propChangeIndicationName;
        }
    }
}

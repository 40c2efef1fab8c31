/*
 * Carries a changed signal's name and shown value to event handlers, with an optional numeric
 * value and validity flag. Setting numericValue or valueValid also raises a matching flag, so
 * handlers can tell whether the constructor used, or a later setter, supplied them. signalName is
 * filled only through its property.
 */
using System;

using SolbeRex.J1939Messaging;

namespace SolbeRex
    {
    class SignalChangedEventArgs : EventArgs
        {
        SignalName __name;
        string __signalName;
        string __signalValue;
        bool __valueValid;
        bool __valueValiditySet;
        bool __numericValueSet;
        double __numericValue;

        public SignalChangedEventArgs (SignalName name, string signalValue)
            {
            __name = name;
            __signalValue = signalValue;
            }

        public SignalChangedEventArgs (SignalName name, string signalValue, double numValue)
            {
            __name = name;
            __signalValue = signalValue;
            this.numericValue = numValue;
            }

        public SignalChangedEventArgs (SignalName name, string signalValue, double numValue, bool valueValid)
            {
            __name = name;
            __signalValue = signalValue;
            this.numericValue = numValue;
            this.valueValid = valueValid;
            }

        public SignalName name
            {
            get { return __name; }
            set { __name = value; }
            }

        public string signalName
            {
            get { return __signalName; }
            set { __signalName = value; }
            }

        public string signalValue
            {
            get { return __signalValue; }
            set { __signalValue = value; }
            }

        public bool valueValid
            {
            get { return __valueValid; }
            // Private, so validity comes only from the four-argument constructor; assigning it
            // marks valueValiditySet.
            private set { __valueValid = value; valueValiditySet = true; }
            }

        public bool valueValiditySet
            {
            get { return (__valueValiditySet); }
            private set { __valueValiditySet = value; }
            }

        /// <summary>
        /// False until numericValue is assigned; the two-argument constructor leaves it false and
        /// numericValue at 0.
        /// </summary>
        public bool numericValueSet
            {
            get { return (__numericValueSet); }
            }

        public double numericValue
            {
            get { return (__numericValue); }
            // Any assignment, including a later one from a handler, sets numericValueSet.
            set { __numericValue = value; __numericValueSet = true; }
            }
        }
    }

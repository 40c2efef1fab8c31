using SolbeRex.J1939Messaging;
using SolbeRex.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;            

namespace SolbeRex
{
    class SignalHandler : ISignalHandler
    {
        // variables
        private volatile bool runReceiverThread = false;
        private DateTime diagnosticsTime; // diagnostics
        private List<PGN> pgnreq;
        private List<PGN> unreqognized;
        private Thread m_ReadThread;
        private string lastErrorText; // last error recorded                      
        private J1939MsgCMTP cmtpMsg;
        private bool scrapOtherSources;
        private byte sourceAddr;
        private J1939MsgBamHandler bamHandler = new J1939MsgBamHandler();
        private const double NoxAveCalcTimeMinutes = 20;
        private J1939ListenerI currentListener = null; // message listener interface
        private PgnNotifier pgnNotifier;
        private AveCalc noxRatioAve = new AveCalc(TimeSpan.FromMinutes(NoxAveCalcTimeMinutes));
        private DateTime lastPumpMessageReceived { get; set; }
        private PumpType currentPumpType = PumpType.SixPack;
        private string lastError 
        {
            get
            {
                return lastErrorText;
            }
            set
            {
                lastErrorText = value;
            }
        }
        private J1939ListenerI listener
        {
            get
            {
                return currentListener;
            }
            set
            {
                currentListener = value;
            }
        }
        private EventHandler<EventArgs> rawDataHandler;
        private ChangedEventHandler changedHandler;

        const string InvalidInput = "...";
        private CanTpBuilder Gen3UdsPhysBuild;
        private DateTime lastDiagMsgSent = new DateTime();
        private bool DM19UnexpectedLengthReported;

        public PumpType pumpType
        {
            get
            {
                return currentPumpType;                
            }
            set
            {
                currentPumpType = value;
                if (value == PumpType.SixPack)
                {
                    runReceiverThread = false;
                }
                else if (m_ReadThread == null || m_ReadThread.ThreadState != (ThreadState.Running | ThreadState.Background)) 
                    StartListenThread();
            }
        }
        public SignalHandler()
        {        
            M3_logger.SignalHandler = this;
        }
        public SignalHandler(byte sourceAddr, bool scrapOtherSources)
        {
            M3_logger.SignalHandler = this;
            this.sourceAddr = sourceAddr;
            this.scrapOtherSources = scrapOtherSources;
        }

        public bool hasListener
        {
            get
            {
                return listener != null;
            }
        }

        public void PgnEventAdd(PGN pgn, PgnNotifier.PgnEventHandler eh)
        {
            if (pgnNotifier == null)
                pgnNotifier = new PgnNotifier();
            pgnNotifier.PgnEventAdd(pgn, eh);
        }
        public void PgnEventRemove(PGN pgn, PgnNotifier.PgnEventHandler eh)
        {
            if (pgnNotifier != null)
                pgnNotifier.PgnEventRemove(pgn, eh);
        }

        public event EventHandler<EventArgs> RawData
        {
            add
            {
                rawDataHandler += value;
            }
            remove
            {
                rawDataHandler -= value;
            }
        }
                       
        public bool pumpAlive()
        {
            return DateTime.Now - lastPumpMessageReceived < TimeSpan.FromSeconds(1);
        }

        public event ChangedEventHandler Changed
        {
            add
            {
                changedHandler += value;
            }
            remove
            {
                changedHandler -= value;
            }
        }

        public bool SendMessage(J1939Msg msg)
        {
            if (!IsListenerConnected) return false;
		         
			return listener.SendMessage(msg);
        }

        public bool sendCanTpMessage(J1939Msg msg)
        {
            if (!IsListenerConnected) return false;
            return listener.SendCanTpMessage(msg);
        }

        public void reqDiagMsg(UDA2DiagMsg msg)
        {
            sendOnePartMessage(msg);
        }

        public void reqMsgByPGN(PGN message)
        {
            J1939Msg msg = new J1939Msg(message, 
                listener.GetSourceAddress, 
                J1939Constants.SourceAddressGlobal);

            sendOnePartMessage(msg);
        }

        public void reqMsgByPGN(PGN message, byte destinationAddr)
        {
            J1939Msg msg = new J1939Msg(message, listener.GetSourceAddress, destinationAddr);
            sendOnePartMessage(msg);
        }

        public void reqMsgByPGN(PGN message, byte SourceAddr, byte destinationAddr)
        {
            J1939Msg msg = new J1939Msg(message, SourceAddr, destinationAddr);
            sendOnePartMessage(msg);
        }

        // return last error recorded and clear
        public string GetLastError()
        {
            string le = lastError;
            lastError = null;
            return le;
        }

        private void NotifyChanged(SignalName name, string signalValue)
        {
            NotifyChanged(name, signalValue, double.NaN);
        }

        private void NotifyChanged(SignalName name, string signalValue, double numericSigValue)
        {
            NotifyChanged(name, signalValue, numericSigValue, true);
        }

        private void NotifyChanged(SignalName name, string signalValue, double numericSigValue, bool valueValid)
        {
            if (!double.IsNaN(numericSigValue))
                lock (latestSignalValues)
                    latestSignalValues[name] = numericSigValue;
            if (changedHandler != null)
                changedHandler(this, new SignalChangedEventArgs(name, signalValue, numericSigValue, valueValid));
        }

        /// <summary>
        /// Start/run the worker thread that constantly receives incoming messages
        /// </summary>
        private void CANReadThreadFunc()
        {
            //set the process blocks whose status will notified
            if (listener.ProcessMessageFunc == null)
                listener.ProcessMessageFunc = new ProcessMessageFuncDelegate(handleMsg);
            listener.ConnectionStatusFunc = new ConnectionStatusFuncDelegate(ConnectedStatusHasChanged);

            if (Settings.Default.putBackOrRestoreLastConnectedDevice == Enumerations.ConnectedDevice.Pump && listener is J1939ListenerPeakSystem pcan)
                pcan.PutBackLastGoodConnectedDevice();

            CANReadThreadMainLoop();
        }

        protected void OnRawData(J1939RawDataEventArgs e)
        {
            rawDataHandler?.Invoke(this, e);
        }

        private void CANReadThreadMainLoop()
        {
            runReceiverThread = true;

            while (runReceiverThread)
            {
                if (listener.hasReceivedMsg())
                {
                    // Receive at least one message from the pool
                    J1939Msg msg = listener.receiveMsg();
                    if (msg != null)  // next available message passed to us
                    {
                        DeliverReceivedMessage(msg);
                        while (runReceiverThread && listener.hasReceivedMsg())
                        {
                            msg = listener.receiveMsg();
                            if (msg != null)
                                DeliverReceivedMessage(msg);
                        }
                    }
                }
                else
                {                    
                    Thread.Sleep(TimeSpan.FromMilliseconds(20));
                }                    
            }

            if (Settings.Default.putBackOrRestoreLastConnectedDevice == Enumerations.ConnectedDevice.Pump && listener is J1939ListenerPeakSystem pcan)
                pcan.RestoreLastGoodConnectedDevice();

            m_ReadThread = null;
        }        

        private void DeliverReceivedMessage(J1939Msg msg)
        {
            lastPumpMessageReceived = DateTime.Now;
            if (!handleMsg(msg))
            {
                if (unreqognized == null)
                    unreqognized = new List<PGN>();
                if (!unreqognized.Contains(msg.pgn))
                    unreqognized.Add(msg.pgn);
            }
            NewDataReceived?.Invoke(this, new J1939RawDataEventArgs(msg, false));
        }

        // ReSharper disable once RedundantNameQualifier
        private bool handleMsg(J1939Msg msg)
        {     
            OnMessageReceived(msg);
            if (msg.pgn == PGN.UdsPhysical)
                handleGen3UdsMessages(msg);
            else if (msg.pgn == PGN.UdsGlobal)
                handleUdsPhysicalMsg(msg);
            else if (msg.IsBamMessage)
                handleBam(msg);
            else if (msg.pgn == PGN.CanTP_CM)
                handleCanTpFlowControl(msg);
            else if (pgnNotifier != null)
                pgnNotifier.NotifyPgnReceived(msg);

            switch (msg.pgn)
            {
                case PGN.Hmi3202:
                    handleNoxSensorOperHours(msg);
                    break;
                case PGN.ProprietarialA:
                    // The pump asserts this system when powered up.
                    // In response the service tool will assert an arbitrary address.
                    // We will ignore all other tools on the bus.
                    handleAddressClaimedNotifications(msg);
                    break;
                case PGN.BA1:
                    SetOutputGas(msg); // requires PGN BA1
                    break;
                case PGN.Innovate1:
                    SetIntakeGas(msg); // requires PGN Innovate1
                    break;
                // ReSharper disable once RedundantCaseLabel
                case PGN.Hmi3201:
                    DM1(msg);
                    break;
                case PGN.Dm4:
                    DM4(msg); // Freeze-frame messages
                    break;
                case PGN.Dm11:
                    DM11(msg); // data erase 
                    break;
                case PGN.VehicleIdentificationNumber:
                    vehicleIdentificationNumber(msg);
                    break;
                case PGN.CANTP_DT:
                    cmtpDataAdd(msg);
                    break;
                case PGN.CANTP_CM:
                    cmtpDataControl(msg);
                    break;
                case PGN.UDS_Response:
                    if (!handleDiagnosticsResponse(msg))
                        return false;
                    break;

                default:
                    // Not one of the handled PGNs
                    return false;
            }

            // We handled the PGN!
            return true;
        }

        /// <summary>
        /// NOX Sensor Operation Hours (PGN 0xFF52) - Tracks NOX sensor operating hours
        /// </summary>
        private void handleNoxSensorOperHours(J1939Msg msg)
        {
            //Byte0-1: NoxStatus [0000 0b00]. Not Defined
            //Byte2: NumNoxSensors  // this is always 1 (doesn't even get sent)
            //Byte 3-4: NOx Operating Hours // this gets reset on every power cycle (3031-07-09 manual say: 'NOx Sensor Operating Hours (P/N 2000372) WILL BE RESET EVERY TIME THE LICENSE IS ADDED')
            //Byte 5-8: NOx Sensor 1 Operating Hours // don't know if this also gets reset on every power cycle (3031-07-09 manual say: 'If the cycle ignition reset timer (2000366) is activated, the NOx Sensor Operating Hours will rollover back to zero and will keep on counting up to 65,535 hours.' no comment there about power cycling)

            // PGN_NOXOPERHOURS
            uint u = msg.ValueU32(J1939Signal.noxSensorOperHours, DM24.PumpOpHoursToCJ1939(this));
            double seconds = u * 3600;
            TimeSpan span = TimeSpan.FromSeconds(seconds);
            NotifyChanged(SignalName.OperHoursDStream, string.Format("{0}:{1:00}:{2:00}",
                (int)span.TotalHours, span.Minutes, span.Seconds));
        }

        /// <summary>
        /// Tells SW the TX ECU name and address
        /// </summary>
        private void handleAddressClaimedNotifications(J1939Msg msg)
        {            
            string description = string.Format("TX ECU addr 0x{0:X} name 0x{1:X}{2:X}",
                msg.payload[5],
                msg.payload[0] + msg.payload[1] * 0x100,
                msg.payload[2] + (msg.payload[3] + (msg.payload[4] << 8)) * 0x100);
            NotifyChanged(SignalName.ProprietarialA, description);
        }

        private void handleGen3UdsMessages(J1939Msg msg)
        {                      
            if (msg.payload[0] == this.sourceAddr) //if we are the creator (sourceAddress is set to DA by de initialization of UDS block) we should broad cast this message
            {
                Gen3UdsPhysBuild = new CanTpBuilder(msg);
                sendCanTpMessage(Gen3UdsPhysBuild.GetMessage());
            }
        }

        private void handleUdsPhysicalMsg(J1939Msg m)
        {
            ushort fault;
            if (m.payload[0] == sourceAddr &&
                m.sourceAddr == 0xF9 &&
                m.payload[1] == 0x08 &&
                m.payload[3] == 0x43)
            {
                if (!Utils.FaultCode.parseUdsResponse(m, out fault))
                {
                    reqDiagMsg(new UDA2DiagMsg(UDA2DiagCmd.SwVer));
                    reqDiagMsg(new UDA2DiagMsg(UDA2DiagCmd.ReadProdInfo));
                }
            }
        }

        /// <summary>
        /// Broadcast transfer packets; each completed transfer is handled as a received message.
        /// </summary>
        private void handleBam(J1939Msg msg)
        {
            bamHandler.AddData(msg);
            while (bamHandler.DataReady)
                DeliverReceivedMessage(bamHandler.GetReadyData());
        }

        private void handleCanTpFlowControl(J1939Msg m)
        {
            // check if the request is for us (DA of the "target" message)
            if (m.payload[0] == sourceAddr && //is it a message for us?
                m.sourceAddr != sourceAddr && //is it coming from a different device
                m.payload[1] == 0x11 && //size in Byte01-Byte02
                m.payload[3] == 0x82)
            {
                sendOnePartMessage(Gen3UdsPhysBuild.GetMessage());
                Gen3UdsPhysBuild = null;
            }
        }                   

        private string getNoxRatioAveStr()
        {
            if (noxRatioAve.CalcAveTimeSpentMinutes >= NoxAveCalcTimeMinutes)
            {
                return Math.Round(noxRatioAve.Value, 4).ToString("F");
            }

            TimeSpan remain = TimeSpan.FromSeconds(Math.Round(
                noxRatioAve.CalcAveTimeSpent.TotalSeconds));
            TimeSpan period = TimeSpan.FromMinutes(NoxAveCalcTimeMinutes);
            TimeSpan disptime = period - remain;

            return string.Format("{0}:{1:00}", (int)disptime.TotalMinutes,
                disptime.Seconds);
        }

        private void SetOutputGas(J1939Msg msg)
        {
            double oxy = msg.ValueDivFloat(J1939Signal.unfilteredOutputOx, 100);

            NotifyChanged(SignalName.O2perc_out, oxy.ToString("F"), oxy);

            double nox = msg.ValueDivFloat(J1939Signal.outputNoxConc, 10);

            NotifyChanged(SignalName.NOx_out, nox.ToString("F"), nox);
            lastOutputNox = nox;
        }

        private void SetIntakeGas(J1939Msg msg)
        {
            double iO2 = msg.ValueDivFloat(J1939Signal.unfilteredIntakeOx, 10);

            NotifyChanged(SignalName.O2perc_in, iO2.ToString("F"), iO2);

            double nox = msg.ValueDivFloat(J1939Signal.intakeNoxConc, 10);

            NotifyChanged(SignalName.NOx_in, nox.ToString("F"), nox);

            // NOx ratio: output over intake
            if (nox > 0 && !double.IsNaN(lastOutputNox))
                noxRatioAve.Add(lastOutputNox / nox);

            bool noxRatioValid =
                noxRatioAve.CalcAveTimeSpentMinutes > 0;

            string noxRatio = InvalidInput;

            if (noxRatioValid)
                noxRatio = getNoxRatioAveStr();

            NotifyChanged(SignalName.NOx_ratio, noxRatio);
        }

        /// <summary>
        /// DTC broadcast (PGN 65226)
        /// 0..3                    - lamp statuses Malfunction Indicator Lamp, Red Stop Lamp, Amber Warning Lamp, Protect Lamp
        /// 4..5 (LSN 4-2,14..21)   - SPN (Suspect Parameter Number)
        /// 6 (LSN 1..5)            - FMI (Failure Mode Indicator)
        /// 6 (MSN 6,7)             - occurrence count
        /// </summary>
        private void DM1(J1939Msg msg)
        {
            string faultCode = J1939MsgDM1.FormatFaultCode(msg);
            NotifyChanged(SignalName.DM1CurrErrorsArray, faultCode);
        }        

        /// <summary>
        /// Freeze frame DTCs
        /// 0:1               SPN 
        /// 2:2,1:8 (LSN of)  FMI
        /// 3:3               Occurrence counter (MSN 6 and 7)
        ///                   Environment data 4..11 not used.
        /// Replies for each DTC
        /// </summary>
        private void DM4(J1939Msg msg)
        {          
            NotifyChanged(SignalName.DM4, FaultCode.Format(msg));
        }

        /// <summary>
        /// Clear DTC history (PGN 65235)
        /// </summary>
        private void DM11(J1939Msg msg)
        {
            NotifyChanged(SignalName.DM11, FaultCode.Format(msg));
        }

        /// <summary>
        /// Calibration information; an unexpected length is recorded once as the last error
        /// </summary>
        private void DM19(J1939Msg msg)
        {
            if (msg.payload.Length % 20 == 0)
                return;

            if (!DM19UnexpectedLengthReported)
            {
                DM19UnexpectedLengthReported = true;
                lastError = "DM19 message has an unexpected length";
            }
        }

        private void vehicleIdentificationNumber(J1939Msg msg)
        {
            var vin = new VIN(msg);
            NotifyChanged(SignalName.VehicleIdentificationNumber, vin.Text);
        }

        private void cmtpDataAdd(J1939Msg msg)
        {
            cmtpMsg?.InsertDataPacket(msg);
        }

        private void cmtpSendResponse()
        {
            foreach (var msg in new[] { cmtpMsg.responseMsg() }.Where(m => m != null))
            {
                // Put messages on CAN2 bus for capture by Bluetooth Capture Tool
                listener.SendCanTpMessage(msg);
            }
        }

        private void cmtpDataControl(J1939Msg msg)
        {
            if (msg.destAddr == sourceAddr)
            {
                // Process CANTP message from Diagnostics tool
                cmtpMsg = new J1939MsgCMTP(msg);
                cmtpSendResponse();
            }
        }

        private bool handleDiagnosticsResponse(J1939Msg msg)
        {
            UDA2DiagMsg diag;
            bool rc;
            rc = UDA2DiagMsg.tryGetDiagMsg(msg, out diag);

            if (rc)
            {
                if (diag.isDtcClear())
                    NotifyChanged(SignalName.DTCClear, "BC clear message");
                Dictionary<SignalName, string> values;
                if (diag.tryGetValues(out values))
                    foreach (var v in values)
                        NotifyChanged(v.Key, v.Value);
            }                
            else
                rc = false;

            return rc;
        }

        private void setBackPressure(byte[] p)
        {
            //EngBackPressure;Bytes: 6 - 7, Resolution: 1, Units: kPa, Range: 0 - 70 kPa
            double bp = Utils.Convert.ByteToDouble(p[6], p[7], 1, false);
            NotifyChanged(SignalName.BackPressure, bp + " kPa", bp);            
        }

        private void setExhaustTemp(byte[] p)
        {
            //p[2], p[3] - Aftertreatment Exhaust Temperature
            double exhaustTemp = Utils.Convert.ByteToDouble(p[2], p[3], 1, false);
            NotifyChanged(SignalName.ExhaustTemp, exhaustTemp + "C", exhaustTemp);            
        }

        private void setUreaTankFillState(byte[] p)
        {
            double dEmptyfFillState = Number.DoubleNAN;
            //p[24] - Low
            if (Utils.Math.GetBits(p[24], 6, 2) == 1)
                dEmptyfFillState = 1;

            double dFilledfFillState = Number.DoubleNAN;
            //p[24] - High
            if (Utils.Math.GetBits(p[24], 4, 2) == 1)
                dFilledfFillState = 100;

            string filledState;
            if (double.IsNaN(dEmptyfFillState))
            {
                filledState = "Unknown";
                dEmptyfFillState = 0; //force it to unknown
            }
            else
                filledState = (dEmptyfFillState == 1)? "Reduce" : "OK";

            NotifyChanged(SignalName.UreaTankFillState, filledState, dEmptyfFillState);

            string fillingState;
            if (double.IsNaN(dFilledfFillState))
            {
                fillingState = "Unknown";
                dFilledfFillState = 0; //force it to unknown
            }
            else
                fillingState = (dFilledfFillState == 100) ? "High" : "OK";
            
            NotifyChanged(SignalName.UreaTankFilledState, fillingState, dFilledfFillState);
        }

        private void setUreaTankTemp(byte[] p)
        {
            //p[40], p[41] - Diesel Exhaust Fluid Tank Temperature
            double ureaTankTemp = Utils.Convert.ByteToDouble(p[40], p[41], 1, false);
            NotifyChanged(SignalName.UreaTemp, ureaTankTemp + "C", ureaTankTemp);
        }

        private void setUreaTankLevel(byte[] p)
        {
            //p[60],p[61] - DEF tank level

            double capValue;
            string unitOfMeasureText;
            double value = Utils.Convert.ByteToDouble(p[60], p[61], 0.4, false);
            if (Settings.Default.uom == (int)Enumerations.UnitOfMeasure.English)
            {
                capValue = Utils.Convert.litersToFt3(value);
                unitOfMeasureText = "cu. Ft";
            }
            else
            {
                unitOfMeasureText = "L";
                capValue = value;
            }

            NotifyChanged(SignalName.UreaLevelPerc, (100 * (value / 100.4)).ToString("F") + "%");
            NotifyChanged(SignalName.UreaTankLevel, capValue.ToString("F") + unitOfMeasureText);
        }
        #region Public methods

        // ReSharper disable once CyclomaticComplexity
        internal void StartListenThread()
        {
            // let's not make multiple threads that do the same thing
            if (!ReadThreadRunning())
            {
                m_ReadThread = new Thread(CANReadThreadFunc) { Name = "signalHandler", IsBackground = true };
                // Start the thread
                m_ReadThread.Start();
            }
        }

        internal void StopListenThread(bool force)
        {
            if (!force)
            {
                //test backup to graceful timeout
                Thread.Sleep(500); 
            }
        }
        internal void KillListenThread()
        {
            runReceiverThread = false;
        }

        internal bool ReadThreadRunning()
        {
            return m_ReadThread != null;
        } 

        internal bool IsListenerConnected
        {
            get { return listener != null && listener.IsConnected(); }
        }
       
        internal bool ConnectListener(J1939Init initData)
        {         
            return ConnectListener(new J1939ListenerPeakSystem(), initData);
        }

        internal bool ConnectListener(J1939LogFileInit initData)
        {            
            return ConnectListener(new J1939Listener_LogFile(), initData);
        }

        private bool ConnectListener(J1939ListenerI li, J1939Init initData)
        {           
            if (li.Connect(initData))
            {            
                listener = li;

                StartListenThread();
                return true;
            }

            lastError = li.GetLastError();
            return false;
        }
       
        internal void DisconnectListener()
        {           
            listener?.Disconnect();        
        }	
		
        private bool sendOnePartMessage(J1939Msg msg)
        {           
            if (!listener.SendMessage(msg)) return false;          

            return true;
        }
        #endregion

        #region Notifications, sending and recording

        private double lastOutputNox = double.NaN;
        private readonly Dictionary<SignalName, double> latestSignalValues = new Dictionary<SignalName, double>();
        private readonly List<PgnRegistration> pgnRegistrations = new List<PgnRegistration>();
        private readonly ManualResetEvent sendDone = new ManualResetEvent(true);
        private volatile bool lastSendSuccess;
        private Action<bool> senderCallback;

        /// <summary>
        /// A handler added by addNotifyOnPGN: called with a J1939DataEvent for each message of its
        /// PGN whose payload matches acceptValue under acceptMask.
        /// </summary>
        private class PgnRegistration
        {
            public PGN pgn;
            public byte[] acceptValue;
            public byte[] acceptMask;
            public EventHandler handler;

            public bool Accepts(J1939Msg msg)
            {
                if (msg.pgn != pgn)
                    return false;
                for (int i = 0; acceptValue != null && i < acceptValue.Length && i < msg.payload.Length; i++)
                    if ((msg.payload[i] & acceptMask[i]) != (acceptValue[i] & acceptMask[i]))
                        return false;
                return true;
            }
        }

        /// <summary>
        /// Every message received, oldest first.
        /// </summary>
        public List<J1939Msg> PGNs_Received { get; } = new List<J1939Msg>();

        public List<DMListEntry> DMlist { get; } = new List<DMListEntry>
        {
            new DMListEntry(PGN.DM1), new DMListEntry(PGN.DM2), new DMListEntry(PGN.DM3), new DMListEntry(PGN.Dm4)
        };

        ValveStateMap __valveStates;

        /// <summary>
        /// Requested state of each UDA2 valve; each change is sent to the pump.
        /// </summary>
        public ValveStateMap valveStates
        {
            get { return __valveStates ?? (__valveStates = new ValveStateMap(SendMessage, sourceAddr)); }
        }

        public bool IsRunning
        {
            get { return ReadThreadRunning(); }
        }

        public event EventHandler<PgnRecvEventArgs> PGN_Received_Event;

        public event EventHandler<PgnRecvEventArgs> PgnRecvEvent;

        /// <summary>
        /// A message carrying the DTC 607490 (SPN_FMI) arrived.
        /// </summary>
        public event EventHandler PGN_607490_recevied_Event;

        public event EventHandler NewDataReceived;

        private void OnMessageReceived(J1939Msg msg)
        {
            lock (PGNs_Received)
                PGNs_Received.Add(msg);
            J1939DataRecorder.WriteLine(msg);

            PGN_Received_Event?.Invoke(this, new PgnRecvEventArgs(msg));
            PgnRecvEvent?.Invoke(this, new PgnRecvEventArgs(msg));
            foreach (var entry in DMlist)
                if (entry.pgn == msg.pgn)
                    entry.Raise(this, msg);
            if (new DM1(msg.payload, msg.sourceAddr).SPN_FMI == 607490)
            {
                // it carries the pump cycle's minimum pressure in bytes 6-7 (the pressure test's graph plots it)
                double minPressure = msg.payload[6] | msg.payload[7] << 8;
                NotifyChanged(SignalName.PumpCyclMinPress, minPressure.ToString(), minPressure);
                PGN_607490_recevied_Event?.Invoke(this, EventArgs.Empty);
            }

            PgnRegistration[] regs;
            lock (pgnRegistrations)
                regs = pgnRegistrations.ToArray();
            foreach (var reg in regs)
                if (reg.Accepts(msg))
                    reg.handler(this, new J1939DataEvent(msg));

            OnRawData(new J1939RawDataEventArgs(msg, false));
        }

        /// <summary>
        /// A message that did not come from the listener (J1939DataReceiver) is handled as received.
        /// </summary>
        internal void Receive(J1939Msg msg)
        {
            DeliverReceivedMessage(msg);
        }

        public bool addNotifyOnPGN(PGN pgn, EventHandler h, PGN? filter)
        {
            return addNotifyOnPGN(pgn, null, null, h, filter);
        }

        /// <summary>
        /// Calls h for each message of pgn (when filter is given, only if it is that PGN) whose
        /// payload bytes match acceptValue where acceptMask has bits set.
        /// </summary>
        public bool addNotifyOnPGN(PGN pgn, byte[] acceptValue, byte[] acceptMask, EventHandler h, PGN? filter)
        {
            if (filter.HasValue && filter.Value != pgn)
                return false;
            lock (pgnRegistrations)
                pgnRegistrations.Add(new PgnRegistration { pgn = pgn, acceptValue = acceptValue, acceptMask = acceptMask, handler = h });
            return true;
        }

        /// <summary>
        /// Calls h for each message of pgn until s is disposed.
        /// </summary>
        public bool addNotifyOnPGN(SignalMsg s, PGN pgn, EventHandler h)
        {
            bool added = addNotifyOnPGN(pgn, h, null);
            s.Disposed += () => removePgnEventHandler(h, pgn);
            return added;
        }

        public void removePgnEventHandler(EventHandler h, PGN? pgn)
        {
            lock (pgnRegistrations)
                pgnRegistrations.RemoveAll(r => r.handler == h && (!pgn.HasValue || r.pgn == pgn.Value));
        }

        public void SendPgnRequest(DM2 msg)
        {
            sendOnePartMessage(new J1939RequestPgnMsg(PGN.DM2, listener.GetSourceAddress, J1939Constants.SourceAddressGlobal));
        }

        public Dictionary<SignalName, double> getLatestSignalValues()
        {
            lock (latestSignalValues)
                return new Dictionary<SignalName, double>(latestSignalValues);
        }

        public J1939Msg GetMostRecentPgnReceived()
        {
            lock (PGNs_Received)
                return PGNs_Received.LastOrDefault();
        }

        public void Raise(J1939Msg msg)
        {
            SendMessage(msg);
        }

        /// <summary>
        /// Sets every UDA2 valve back to its idle state.
        /// </summary>
        public void StopUDA2()
        {
            foreach (var v in valveStates.Keys.ToList())
                valveStates[v] = SignalValues.noneValue;
        }

        /// <summary>
        /// Stops the receive thread when the listener reports it is no longer connected.
        /// </summary>
        private void ConnectedStatusHasChanged()
        {
            if (listener != null && !listener.IsConnected())
                KillListenThread();
        }

        /// <summary>
        /// Writes a formatted line to the program's log (the pressure-test graph reports its errors here).
        /// </summary>
        public void Log(Logger.Level level, string format, params object[] args)
        {
            Logger.WriteLine(level, string.Format(format, args));
        }

        public void HandleException(object sender, EventArgs e)
        {
            lastError = "Diagnostic update received but not up: " + sender;
            Logger.WriteLine(Logger.Level.Error, lastError);
        }

        /// <summary>
        /// Stops the receive thread, waiting for it up to timeoutMs (-1: until it has ended, letting the
        /// window's Invoke calls of that thread through meanwhile).
        /// </summary>
        public void EndRawDataReceiver(int timeoutMs)
        {
            Thread t = m_ReadThread;
            KillListenThread();
            if (t != null && timeoutMs >= 0)
                t.Join(timeoutMs);
            else
                while (t != null && !t.Join(20))
                    System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>
        /// cb (may be null) is called with the result once msg has been sent by sendMessage.
        /// </summary>
        public void setSenderCallback(J1939Msg msg, Action<bool> cb)
        {
            senderCallback = cb;
        }

        /// <summary>
        /// Sends msg on a worker thread and waits for it up to timeoutMs.
        /// </summary>
        public void sendMessage(J1939Msg msg, int timeoutMs)
        {
            sendDone.Reset();
            ThreadPool.QueueUserWorkItem(_ =>
            {
                lastSendSuccess = SendMessage(msg);
                sendDone.Set();
                senderCallback?.Invoke(lastSendSuccess);
            });
            sendDone.WaitOne(timeoutMs);
        }

        /// <summary>
        /// Waits up to timeoutMs for the last sendMessage; true when it was sent.
        /// </summary>
        public bool isSendSuccess(int timeoutMs)
        {
            return sendDone.WaitOne(timeoutMs) && lastSendSuccess;
        }

        /// <summary>
        /// One line per message received (for export).
        /// </summary>
        public IEnumerable<string> getZynqDataLines()
        {
            lock (PGNs_Received)
                return PGNs_Received.Select(m => m.ToLongString()).ToList();
        }

        public void StartRecording(string fileName)
        {
            J1939DataRecorder.StartRecording(fileName);
        }

        public void StopRecording()
        {
            J1939DataRecorder.StopRecording();
        }
        #endregion
    }
}

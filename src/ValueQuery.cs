/*
 * Runs a fixed request-and-reply sequence against the pump over a SignalHandler. Each step sends
 * one diagnostic request, registers PGNReceived for the expected reply PGN and advances sigState;
 * each accepted reply triggers the next step. The order is software version (two variants),
 * product info, a programming diagnostic session, security seed, security answer, ECU id and tank
 * heater state. Nothing is sent until execute() is called. listeningPgn and acceptValue are shared
 * between the request methods and the reply check, so only a reply to the most recently registered
 * step is accepted.
 */
using System;
using System.Windows.Forms;
using SolbeRex.J1939Messaging;
using System.Threading;

namespace SolbeRex
{
    class ValueQuery : IDisposable
    {
        /// <summary>
        /// In StartNegotiation, a matching reply only moves the state to ExecSignaling without
        /// sending anything; execute() skips that step by setting ExecSignaling itself.
        /// </summary>
        ValueQueryState state = ValueQueryState.StartNegotiation;
        /// <summary>
        /// Names the next request to send, not the one whose reply is awaited.
        /// </summary>
        ValueQuerySignalingState sigState = ValueQuerySignalingState.ReqSwVerMomentRAV;
        SignalHandler sh;
        byte[] acceptValue;
        byte[] acceptMask;
        PGN? listeningPgn = null;
        DateTime requestSendTime;
        const double UDA2RespTimeoutMs = 4000;
        int resendCounter = 0;
        SignalUpdater su;
        /// <summary>
        /// Optional; when set, it receives the PumpType name each time execSignaling changes
        /// PumpType.
        /// </summary>
        internal SimpleSigReceiver PumpTypeRx { get; set; } = null;
        public PumpType PumpType { get; private set; } = PumpType.UNKNOWN;

        public ValueQuery(SignalHandler signalHandler)
        {
            sh = signalHandler;
        }

        /// <summary>
        /// Called by the SignalHandler for the registered PGN. Once state is Done, further matching
        /// replies fall to the default case and change nothing.
        /// </summary>
        void PGNReceived(object sender, EventArgs e)
        {
            J1939DataEvent je = (J1939DataEvent)e;

            bool checkValue = CheckReceivedPgnMatchesExpectation(je.J1939msg);

            if (checkValue == false)
                return;

            switch (state)
            {
                case ValueQueryState.StartNegotiation:
                    state = ValueQueryState.ExecSignaling;
                    break;
                case ValueQueryState.ExecSignaling:
                    execSignaling();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Rejects any PGN other than the one registered last. For DiagRead it defers to
        /// UDA2DiagMsg.CheckReceivedDiagMsg with the expected read command from acceptValue[0]. For
        /// a session-control reply it requires DATA[1] to equal the byte echoed from the request.
        /// Any other PGN, such as SwVerDiagResp, passes on the PGN match alone.
        /// </summary>
        bool CheckReceivedPgnMatchesExpectation(J1939Msg msg)
        {
            if (listeningPgn != msg.pgn)
                return false;

            // Relies on acceptValue already holding this step's values; reqEcuId and
            // reqTankHeaterState store them before they start listening.
            if (msg.pgn == PGN.DiagRead)
            {
                return UDA2DiagMsg.CheckReceivedDiagMsg(msg, acceptValue[0]).result;
            }
            if (msg.pgn == PGN.Gen3DiagSessionCtrlResp)
            {
                return  msg.payload[1] == acceptValue[1];
            }

            return true;
        }

        public bool isDone { get; private set; } = false;

        /// <summary>
        /// Sends the first request at once, and later steps run from PGNReceived. Calling execute
        /// again sends whatever request sigState names next, which skips ahead in the chain.
        /// </summary>
        public void execute()
        {
            state = ValueQueryState.ExecSignaling;
            execSignaling();
        }

        #region Signaling

//
// Handling requests and util
//
        private void addPgnListener(PGN pgn)
        {
            // Set before registering, because CheckReceivedPgnMatchesExpectation compares against
            // it as soon as a notification arrives.
            listeningPgn = pgn;
            sh.addNotifyOnPGN(pgn, PGNReceived, listeningPgn);
        }
        private void addPgnListener(uint pgn)
        {
            addPgnListener((PGN)pgn);
        }
        /// <summary>
        /// reqGen3DiagSession, reqEcuId and reqTankHeaterState pass the same arrays they stored in
        /// acceptValue and acceptMask, so the SignalHandler filter and the later check agree.
        /// </summary>
        private void addPgnListener(PGN pgn, byte[] acceptValue, byte[] acceptMask)
        {
            listeningPgn = pgn;
            sh.addNotifyOnPGN(pgn, acceptValue, acceptMask, PGNReceived, listeningPgn);
        }

        /// <summary>
        /// Drops the previous step's listener and clears listeningPgn, so a late reply to an
        /// earlier step no longer matches unless it shares the new PGN and accept values.
        /// </summary>
        private void removePgnListener()
        {
            sh.removePgnEventHandler(PGNReceived, listeningPgn);
            listeningPgn = null;
        }

        private void execSignaling()
        {
            removePgnListener();
            switch (sigState)
            {
                case ValueQuerySignalingState.ReqSwVerMomentRAV:
                    // PumpType becomes MOMENTSTM as soon as this first request is sent, before any
                    // reply. It changes to MOMENTRAV only after a SwVerDiagResp to this request has
                    // been accepted and the next step runs.
                    reqSwVer(UDA2SwType.MomentRav);
                    PumpType = PumpType.MOMENTSTM;
                    if (PumpTypeRx != null)
                        PumpTypeRx.SetText(PumpType.ToString());
                    sigState = ValueQuerySignalingState.ReqSwVerMomentStm;
                    break;
                case ValueQuerySignalingState.ReqSwVerMomentStm:
                    reqSwVer(UDA2SwType.MomentStm);
                    // NDUFC is kept once set; any other value, including the MOMENTSTM from the
                    // previous step, is replaced.
                    if (PumpType != PumpType.NDUFC)
                    {
                        PumpType = PumpType.MOMENTRAV;
                        if (PumpTypeRx != null)
                            PumpTypeRx.SetText(PumpType.ToString());
                    }
                    sigState = ValueQuerySignalingState.ReqProdInfo;
                    break;
                case ValueQuerySignalingState.ReqProdInfo:
                    reqProdInfo();
                    sigState = ValueQuerySignalingState.ReqGen3DiagSession;
                    break;
                case ValueQuerySignalingState.ReqGen3DiagSession:
                    // The Programming session is requested before the seed and answer pair, so the
                    // security steps follow only after the session reply has been accepted.
                    reqGen3DiagSession(Gen3DiagSesCtrl.DiagSesType.Programming);
                    sigState = ValueQuerySignalingState.ReqGen3SecuritySeed;
                    break;
                case ValueQuerySignalingState.ReqGen3SecuritySeed:
                    reqGen3SecuritySeed();
                    sigState = ValueQuerySignalingState.ReqGen3SecurityAnswer;
                    break;
                case ValueQuerySignalingState.ReqGen3SecurityAnswer:
                    reqGen3SecurityAnswer();
                    sigState = ValueQuerySignalingState.ReqEcuId;
                    break;
                case ValueQuerySignalingState.ReqEcuId:
                    reqEcuId();
                    sigState = ValueQuerySignalingState.ReqTankHeaterState;
                    break;
                case ValueQuerySignalingState.ReqTankHeaterState:
                    reqTankHeaterState();
                    // Last step: state becomes Done instead of sigState advancing, so the tank
                    // heater reply still reaches PGNReceived but starts nothing further.
                    state = ValueQueryState.Done;
                    isDone = true;
                    break;
                default:
                    state = ValueQueryState.Close;
                    break;
            }
        }

//
// actual signal requests
//
        private void reqSwVer(UDA2SwType type)
        {
            UDA2SwTypeHeatreqDiag msg = new UDA2SwTypeHeatreqDiag(type);
            DebugSend(msg);

            addPgnListener(PGN.SwVerDiagResp);
        }

        void reqProdInfo()
        {
            UDA2IDHeatreqDiag msg = new UDA2IDHeatreqDiag();
            DebugSend(msg);

            addPgnListener(PGN.IdDiagResp);
        }

        void reqGen3DiagSession(Gen3DiagSesCtrl.DiagSesType session)
        {
            Gen3DiagSesCtrl msg = new Gen3DiagSesCtrl(session);
            DebugSend(msg);

            // Echoes the request's first two bytes as the expected reply. With mask 0xFF, 0xFF
            // both bytes count in the SignalHandler filter, and DATA[1] is checked again when the
            // reply arrives.
            acceptValue = new byte[2] { msg.payload[0], msg.payload[1] };
            acceptMask = new byte[2] { 0xFF, 0xFF };
            addPgnListener(PGN.Gen3DiagSessionCtrlResp, acceptValue, acceptMask);
        }

        void reqGen3SecuritySeed()
        {
            Gen3SecurityReqSeed msg = new Gen3SecurityReqSeed();
            DebugSend(msg);

            addPgnListener(PGN.Gen3SecurityReqSeedResp);
        }
        void reqGen3SecurityAnswer()
        {
            Gen3SecurityRespSeed msg = new Gen3SecurityRespSeed(G3SecurityKey);
            DebugSend(msg);

            addPgnListener(PGN.Gen3SecurityRespSeedResp);
        }
        void reqEcuId()
        {
            UDA2EcuIdDiag msg = new UDA2EcuIdDiag();
            DebugSend(msg);

            // Mask { 0xFF, 0 } makes only the first accept byte significant, so any DiagRead reply
            // whose read command is PUMP_ID is accepted.
            acceptValue = new byte[] { (byte)UDA2DiagMsg.ReadDataCmd.PUMP_ID, 0 };
            acceptMask = new byte[] { 0xFF, 0 };
            addPgnListener(PGN.DiagRead, acceptValue, acceptMask);
        }

        /// <summary>
        /// Simulates an incoming message. After delayMs (100 by default), a WinForms timer raises a
        /// J1939DataEvent on the J1939DataReceiver singleton, then stops and disposes itself, so it
        /// fires once. The timer needs a thread with a message loop to tick.
        /// </summary>
        private void debugAddIncomingMsg(J1939Msg j1939Msg, int delayMs = 100)
        {
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
            t.Interval = delayMs;
            t.Tick += delegate
            {
                new J1939DataEvent(j1939Msg).RaiseEvent(J1939DataReceiver.Instance());
                t.Stop();
                t.Dispose();
            };
            t.Start();
        }

        void reqTankHeaterState()
        {
            UDA2TankHeaterStateDiag msg = new UDA2TankHeaterStateDiag();
            DebugSend(msg);

            acceptValue = new byte[] { (byte)UDA2DiagMsg.ReadDataCmd.TANK_HEATER_SUPP_STATE, 0 };
            acceptMask = new byte[] { 0xFF, 0 };
            addPgnListener(PGN.DiagRead, acceptValue, acceptMask);
        }

        /// <summary>
        /// The filter arrays go straight to addPgnListener, and acceptValue is left as an earlier
        /// step set it.
        /// </summary>
        void reqCalibInfo()
        {
            UDA2CalibInfoDiag msg = new UDA2CalibInfoDiag();
            DebugSend(msg);

            addPgnListener(PGN.DiagRead, new byte[] { (byte)UDA2DiagMsg.ReadDataCmd.CALIB_INFO, 0 }, new byte[] { 0xFF, 0 });
        }

//
// signaling sequence state machine
//
        private bool execSignalingSendReq()
        {
            // Handles only the two software-version steps and the tank heater step, registering
            // through addNotifyOnPGN with a SignalMsg. Any other sigState keeps the initial pgn.
            // state becomes Done in every case, and the method returns the registration result.
            Console.WriteLine(sigState);
            using (SignalMsg s = new SignalMsg())
            {
                PGN pgn = (PGN)0x12345678;
                switch (sigState)
                {
                    case ValueQuerySignalingState.ReqSwVerMomentRAV:
                        sendSwVerDiagPumpMomentRav();
                        pgn = PGN.SwVerDiagMomentRav;
                        sigState = ValueQuerySignalingState.ReqSwVerMomentStm;
                        break;
                    case ValueQuerySignalingState.ReqSwVerMomentStm:
                        sendSwVerDiagPumpMomentStm();
                        pgn = PGN.SwVerDiagMomentStm;
                        sigState = ValueQuerySignalingState.ReqTankHeaterState;
                        break;
                    case ValueQuerySignalingState.ReqTankHeaterState:
                        sendTankHeaterStateDiag();
                        pgn = PGN.DiagRead;
                        break;
                }

                // If on full screen, use pgn as filter, otherwise use empty string
                bool result = sh.addNotifyOnPGN(s, pgn, PGNReceived);

                state = ValueQueryState.Done;
                return result;
            }
        }
        /// <summary>
        /// Only sets disposedValue; a second call does nothing more.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        /// <summary>
        /// Stops listening for replies and the SignalUpdater if one was set, then marks the
        /// instance disposed; Dispose() routes here, so both paths do the same work.
        /// </summary>
        public void Close()
        {
            removePgnListener();
            if (su != null)
                su.stop();

            Dispose(true);
        }

        /// <summary>
        /// Key bytes handed to Gen3SecurityRespSeed when reqGen3SecurityAnswer builds its message.
        /// </summary>
        byte[] G3SecurityKey = new byte[] { 0x00, 0x00, 0x00, 0x00 };
        public void Dispose()
        {
            Close();
        }
        /// <summary>
        /// Sends msg to the pump and logs it at debug level.
        /// </summary>
        void DebugSend(J1939Msg msg)
        {
            Logger.WriteLine(Logger.Level.Debug, "ValueQuery sends " + msg);
            requestSendTime = DateTime.Now;
            sh.SendMessage(msg);
        }

        void sendSwVerDiagPumpMomentRav()
        {
            DebugSend(new UDA2SwTypeHeatreqDiag(UDA2SwType.MomentRav));
        }

        void sendSwVerDiagPumpMomentStm()
        {
            DebugSend(new UDA2SwTypeHeatreqDiag(UDA2SwType.MomentStm));
        }

        void sendTankHeaterStateDiag()
        {
            DebugSend(new UDA2TankHeaterStateDiag());
        }
        #endregion

        bool disposedValue;
    }
}

/*
 * Keeps a DataGridView of fault codes in step with incoming DM1 messages. Each code is packed as
 * spn shifted left 11 bits plus fmi, and that value is both the key of errors and the entry kept
 * in seenDM1s. Codes already in seenDM1s, whether seen in a DM1 or listed in a DM4, are skipped.
 * Every DM1 also ages out entries older than errorRemovalTimeout and sends a DM2 request for the
 * non-indicator ones. The grid is then rebuilt when anything changed, and Changed is raised when
 * IsActiveErrors flips.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SolbeRex.J1939Messaging;

namespace SolbeRex
{
    // Source for active errors to be displayed in the GUIs active errors window
    internal class ActiveErrorViewUpdater
    {
        // Pointer to the GUI datagridview object
        private DataGridView errorView;

        // Reference to attached ISignalHandler peripheral
        private ISignalHandler sh;

        // Seen DM1s
        private List<uint> seenDM1s;

        /// <summary>
        /// Keyed by the packed spn/fmi value, so a repeat of the same code overwrites its row
        /// instead of adding another.
        /// </summary>
        private Dictionary<uint, ErrorRow> errors; // Keeps track of the received dm1 messages, used to keep error on a fixed time after the dm1 unique w/spn and fmi

        // Datagridview entries
        private List<bool> errorLightAct { get; set; } // Clear/Active
        
        // Time before stale errors are removed
        public const double errorRemovalTimeout = 30;

        // Text contents to be displayed for missing, but necessary info
        private const String missingInput = "...";

        /// <summary>
        /// Becomes true when a rebuilt list holds a doAct row, and drops to false only when the
        /// list empties or on Reset; Changed fires only through this setter and only on a real
        /// flip.
        /// </summary>
        public bool IsActiveErrors
        {
            get { return _isActiveErrors; }
            private set
            {
                if (_isActiveErrors == value)
                    return;
                _isActiveErrors = value;
                Changed?.Invoke(this, EventArgs.Empty);
            }
        }
        public bool _isActiveErrors;

        // Event declaration 
        public delegate void IsActiveErrorsChanged(object sender, EventArgs e);
        public event IsActiveErrorsChanged Changed;

        /// <summary>
        /// Raised for a UDA2 diagnostic error reply that arrives while no DM1 has been seen, so
        /// the view is not up.
        /// </summary>
        public event EventHandler DiagUpdateReceivedButNotUp;

        // UDA2 diagnostic error replies received since the last reset, one line each
        private List<string> diagUpdateMessages = new List<string>();

        /// <summary>
        /// True once a DM1 has arrived since the last reset.
        /// </summary>
        public bool IsListening { get; private set; }

        /// <summary>
        /// The packed spn/fmi codes of the rows shown.
        /// </summary>
        public List<uint> ErrorCodes
        {
            get { return errors.Keys.ToList(); }
        }

        /// <summary>
        /// One line per row shown: spn-fmi, when it was received, active or indicator.
        /// </summary>
        public IEnumerable<string> StringifiedErrors
        {
            get
            {
                return errors.Values.Select(r => codeText(r.code) + ";" + r.time.ToString("yyyy-MM-dd HH:mm:ss") + ";"
                    + (r.doAct ? "active" : "indicator")).ToList();
            }
        }

        /// <summary>
        /// One line per code seen (in a DM1 or a DM4) since the last reset.
        /// </summary>
        public IEnumerable<string> StringifiedErrorLogs
        {
            get { return seenDM1s.Select(codeText).ToList(); }
        }

        public IEnumerable<string> DiagUpdateMessagesWritable
        {
            get
            {
                lock (diagUpdateMessages)
                    return diagUpdateMessages.ToList();
            }
        }

        private static string codeText(uint code)
        {
            return (code >> 11).ToString() + "-" + (code & 0x7FF).ToString();
        }


        public ActiveErrorViewUpdater(DataGridView dgv, ISignalHandler sh)
        {
            seenDM1s = new List<uint>();
            errors = new Dictionary<uint, ErrorRow>();

            errorLightAct = new List<bool>();

            errorView = dgv;

            // Configure datagrid options
            errorView.DefaultCellStyle.ForeColor = Color.White;
            errorView.DefaultCellStyle.BackColor = Color.FromArgb(51, 51, 51);
            errorView.ColumnHeadersDefaultCellStyle.ForeColor = Color.White;
            errorView.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(51, 51, 51);
            errorView.EnableHeadersVisualStyles = false;
            errorView.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // Enable double buffering
            System.Reflection.PropertyInfo dgvPropertyInfo = typeof(DataGridView).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
            // DoubleBuffered is protected on DataGridView, so it is set by reflection to cut
            // flicker when every row is cleared and re-added.
            dgvPropertyInfo.SetValue(errorView, true, null);

            this.sh = sh;

            Reset();

            sh.DMlist[0].CallBack += new EventHandler<PgnRecvEventArgs>(this.DM1Listener);
            sh.DMlist[3].CallBack += new EventHandler<PgnRecvEventArgs>(this.DM4Listener);
            sh.PGN_Received_Event += this.DiagListener;
        }

        /// <summary>
        /// Clears the codes, the grid and the diagnostic error replies.
        /// </summary>
        public void ResetDiagErrors()
        {
            Reset();
            lock (diagUpdateMessages)
                diagUpdateMessages.Clear();
            errorView.Rows.Clear();
        }

        private void DiagListener(object sender, PgnRecvEventArgs e)
        {
            UDA2DiagMsg diag;
            if (!UDA2DiagMsg.tryGetDiagMsg(e.msg, out diag) || !(diag is UDA2DiagReadErrors))
                return;
            lock (diagUpdateMessages)
                diagUpdateMessages.Add(e.msg.ToLongString());
            if (!IsListening)
                DiagUpdateReceivedButNotUp?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Has the EventHandler shape, so it can be wired straight to a control event.
        /// </summary>
        public void Reset(object sender, EventArgs e)
        {
            Reset();
        }


        private void Reset()
        {
            // Clear reference to errors
            seenDM1s.Clear();
            errors.Clear();
            errorLightAct.Clear();
            IsActiveErrors = false;
            IsListening = false;
        }

        private void DM1Listener(object sender, PgnRecvEventArgs e)
        {
            IsListening = true;
            DM1List dm1msg = new DM1List(e.msg.payload, e.msg.sourceAddr);
            // Requires the callback to carry a DM1. Aging happens inside updateErrorList, which
            // runs here once per DM1, so stale rows are only checked when a DM1 arrives, not on a
            // timer.
            updateErrorList(dm1msg.getDm1List);
        }

        private void DM4Listener(object sender, PgnRecvEventArgs e)
        {
            DM4List dm4msg = new DM4List(e.msg.payload);
            for (int i = 0; i < dm4msg.getDm4List.Count; ++i)
            {
                // DM4 codes go straight into seenDM1s, so later DM1 reports of them are skipped
                // until Reset.
                seenDM1s.Add((dm4msg.getDm4List[i].SPN << 11) + dm4msg.getDm4List[i].FMI);
            }

        }
        delegate void InvokeCallBack(object errList);


        private void InvokeGuiUpdate(object errList)
        {
            List<DM1> dm1list = (List<DM1>)errList;
            updateErrorListInner(dm1list);
        }

        // Inner thread with references
        private void updateErrorListInner(List<DM1> newErrs)
        {
            updateErrorList(newErrs);
        }


        private void updateErrorList(List<DM1> newErrs)
        {
            // We may need to change the static error list if something's changed
            bool changed = false;

            // Example: spn 100 and fmi 3 pack to 100 × 2048 + 3 = 204803, which the grid later
            // shows as 100-3; fmi must stay below 2048 for the key to decode back.
            foreach (var entry in newErrs) // For each received DM1 error
            {
                // the placeholder of a DM1 that carries no DTC
                if (!entry.isActive)
                    continue;

                // Does this error exist yet?
                // Convert newDm1Err into a uint
                UInt32 newErrInt = (entry.SPN << 11) + entry.FMI;

                // Skip if we're on the seenList
                int foundIdx = -1;
                // Once a code is in seenDM1s it is skipped for good, even after its row times out,
                // until Reset.
                for (int j = 0; j < seenDM1s.Count; ++j)
                {
                    if (seenDM1s[j] == newErrInt)
                    {
                        foundIdx = j;
                        break;
                    }
                }
                if (foundIdx > -1)
                {
                    continue;
                }

                if (entry.lamp_status == 1)
                {
                    errors.Remove(newErrInt);
                    errors[newErrInt] = new ErrorRow(newErrInt, entry.date_time);
                    seenDM1s.Add(newErrInt);
                }
                else if (entry.lamp_status == 2)
                {
                    // Lamp status 2 rows get doAct, which lights IsActiveErrors and errorLightAct.
                    // They also get doInd false, which makes their timeout send a DM2 request.
                    errors[newErrInt] = new ErrorRow(newErrInt, entry.date_time, doInd: false, doAct: true);
                    seenDM1s.Add(newErrInt);
                }
                // Set for every unseen code whatever its lamp status, so any new code forces a
                // rebuild.
                changed = true;
            }

            // Update timestamps on all presently seen errors
            List<uint> timedOut = new List<uint>();

            foreach (var entry in errors)
            {
                // The test is strictly greater than 30 seconds, so a row aged 31 seconds is
                // dropped and one at exactly 30 is kept.
                TimeSpan ts = DateTime.Now - entry.Value.time;
                if (ts.TotalSeconds > errorRemovalTimeout)
                {
                    // Keys are collected here and removed after the loop, because removing from a
                    // Dictionary while enumerating it throws.
                    timedOut.Add(entry.Key);
                    if (entry.Value.doInd == false)
                    {
                        // Unpacks the key: a right shift by 11 gives spn and masking with 0x7FF
                        // gives fmi, so 204803 gives 100 and 3.
                        uint spn = entry.Key >> 11;
                        DM2 newDm2 = new DM2();
                        newDm2.dtcs.Add(new DTC(spn, (byte)(entry.Key & 0x7FF), 1));
                        sh.SendPgnRequest(newDm2);
                    }
                }
            }
            // Remove stale errors
            foreach (var entry in timedOut)
            {
                changed = true;
                errors.Remove(entry);
            }

            updateErrorListGui(changed);
        }

        private void updateErrorListGui(bool changed)
        {
            if (changed)
            {
                createNewErrorList();
            }
        }

        private void createNewErrorList()
        {
            errorLightAct.Clear();

            if (errors.Count <= 0)
            {
                IsActiveErrors = false;
                errorView.Rows.Clear();
                return;
            }

            errorView.Rows.Clear();

            // Add each of the errors
            foreach (var entry in errors)
            {
                // Determine if we need to update the Active Error flag
                if (entry.Value.doAct == true)
                {
                    IsActiveErrors = true;
                }
                var text = (entry.Key >> 11).ToString() + "-" + (entry.Key & 0x7FF).ToString();
                if (entry.Value.doInd == true)
                {
                    text = "*" + text;
                }
                string desc;
                if (!ErrorNames.SPN.TryGetValue(entry.Key >> 11, out desc))
                    desc = missingInput;
                errorView.Rows.Add(text, desc, entry.Value.time.ToString("yyyy-MM-dd HH:mm:ss"));
                // Filled in the same loop as the rows, so errorLightAct[i] describes grid row i.
                errorLightAct.Add(entry.Value.doAct);
                errorView.ClearSelection();
            }
        }

        /// <summary>
        /// Returns false for any index outside the last rebuild, such as -1 for a header.
        /// </summary>
        internal bool IsActErrorAtRow(int rowIdx)
        {
           if(rowIdx >= 0 && rowIdx < errorLightAct.Count)
                return  errorLightAct[rowIdx];
            return false;
        }
    }
}

/*
 * Shows a dialog that lists each localized signal with a checkbox, so the user can pick which
 * signals are active. The ActiveSignals setter rebuilds the list and checks the given signals, and
 * its getter reads the checked ones back on each call. The constructor's pump type greys out and
 * unchecks signals a UDA2 or Gen3 pump does not send, and those stay out of ActiveSignals even if
 * re-checked. GetBaseSelector hands out one shared instance with pump type Unknown, which disables
 * nothing, and recreates it once it is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace SolbeRex
    {
    public class SignalSelector : Form
        {
        List<J1939Messaging.SignalName> signalNameList;

        internal List<J1939Messaging.SignalName> disabledSignalsList;

        /// <summary>
        /// Built in the constructor; SignalIsDisabled consults this list for UDA2 and
        /// disabledSignalsForGEN3 for Gen3.
        /// </summary>
        internal List<J1939Messaging.SignalName> disabledSignalsForUDA2;

        internal List<J1939Messaging.SignalName> disabledSignalsForGEN3;

        // used to disable signals for particular pump models
        PumpType pumpType;

        public SignalSelector(PumpType pumpType)
            {
            // pumpType is used to disable signals
            this.pumpType = pumpType;

            // Required for WinForms designer support
            InitializeComponent();

            // UDA2 pumps send no Gen3 pump signals and Gen3 pumps none of the UDA2 pump's own
            disabledSignalsForUDA2 = new List<J1939Messaging.SignalName> {
                J1939Messaging.SignalName.G3UreaConcentration, J1939Messaging.SignalName.G3BatVoltage, J1939Messaging.SignalName.G3PcbTemp,
                J1939Messaging.SignalName.G3PumpInternalPressure, J1939Messaging.SignalName.G3FlowRateMlPerH };
            disabledSignalsForGEN3 = new List<J1939Messaging.SignalName> {
                J1939Messaging.SignalName.BatVoltage, J1939Messaging.SignalName.PcbTemp, J1939Messaging.SignalName.FlowRateMlPerH,
                J1939Messaging.SignalName.PumpInternalPressure, J1939Messaging.SignalName.PumpCyclMinPress, J1939Messaging.SignalName.PumpCyclMaxPress,
                J1939Messaging.SignalName.PumpCyclRiseEdgPos, J1939Messaging.SignalName.PumpCyclFallEdgPos };
            }

        // the one selector the graph window shows (created on first use, with no pump type)
        private static SignalSelector baseSelector;

        /// <summary>
        /// Recreates the form when it is null or already disposed, for example after
        /// DisposeBaseSelector, so callers never get a disposed instance.
        /// </summary>
        internal static SignalSelector GetBaseSelector()
            {
            if (baseSelector == null || baseSelector.IsDisposed)
                {
                baseSelector = new SignalSelector(PumpType.Unknown);
                }
            return (baseSelector);
            }

        /// <summary>
        /// Disposes and drops the shared form; a later GetBaseSelector builds a new one.
        /// </summary>
        internal static void DisposeBaseSelector()
            {
            if (baseSelector != null)
                {
                baseSelector.Dispose();
                baseSelector = null;
                }
            }

        // lists all signals again, checking those in signalList
        internal void ResetSelectedItemsFromList(List<J1939Messaging.SignalName> signalList)
            {
            // Same as assigning ActiveSignals: the whole list is rebuilt, not just the checkmarks.
            ActiveSignals = signalList;
            }

        /// <summary>
        /// Only UDA2 and Gen3 have disabled signals; any other pump type, including Unknown,
        /// returns false for every signal.
        /// </summary>
        private bool SignalIsDisabled(J1939Messaging.SignalName s)
            {
            bool ret = false;

            switch (pumpType)
                {
                case PumpType.UDA2:
                if (this.disabledSignalsForUDA2.Contains(s) == true)
                    {
                    ret = true;
                    }
                break;

                case PumpType.Gen3:
                if (this.disabledSignalsForGEN3.Contains(s) == true)
                    {
                    ret = true;
                    }
                break;
                }

            return (ret);
            }

        /// <summary>
        /// Each read builds a new list from the current checkboxes, so changing that list does not
        /// affect the form.
        /// </summary>
        public List<J1939Messaging.SignalName> ActiveSignals
            {
            get { return GetActiveSignals(); }
            internal set { SetActiveSignals(value); }
            }

        /// <summary>
        /// Fills a map from each signal to its localized name through DEM.GetLangdSignals, then
        /// rebuilds the list view from it and checks the signals in signalList.
        /// </summary>
        private void SetActiveSignals(List<J1939Messaging.SignalName> signalList)
            {
            Dictionary<J1939Messaging.SignalName, string> langdSignalList = new Dictionary<J1939Messaging.SignalName, string>();
            J1939Messaging.DEM.GetLangdSignals(langdSignalList);

            // The two noNOx entries are dropped so they are never offered for selection.
            langdSignalList.Remove(J1939Messaging.SignalName.noNOx);
            langdSignalList.Remove(J1939Messaging.SignalName.noNOxVoltage);

            // Groups are copied out, sorted by header and put back, because a ListView's group
            // collection has no sort of its own.
            ListViewGroup[] lvg = new ListViewGroup[listViewSignalSelection.Groups.Count];
            listViewSignalSelection.Groups.CopyTo(lvg, 0);
            Array.Sort(lvg, delegate(ListViewGroup x, ListViewGroup y)
            {
                return String.Compare(x.Header, y.Header);
            });
            listViewSignalSelection.Groups.Clear();
            listViewSignalSelection.Groups.AddRange(lvg);

            // Clearing first lets repeated calls replace the items rather than add duplicates.
            listViewSignalSelection.Items.Clear();

            // populate the checkbox list box
            foreach (var name in langdSignalList.OrderBy(x => x.Value))
                {
                // Items follow localized-name order; the item text is the enum name, the localized
                // name is a subitem, and the Tag holds the enum value that GetActiveSignals casts
                // back.
                ListViewItem it = new ListViewItem(name.Key.ToString());
                it.Checked = false;
                it.Tag = name.Key;
                it.SubItems.Add(name.Value);
                listViewSignalSelection.Items.Add(it);
                // A signal in signalList with no localized name gets no item and is dropped;
                // duplicates in signalList change nothing.
                if (signalList.Contains(name.Key) == true)
                    {
                    it.Checked = true;
                    }
                else
                    {
                    it.Checked = false;
                    }

                // disable signals that are not relevant to this pump type
                if (SignalIsDisabled(name.Key) == true)
                    {
                    // Applied after the check above, so a disabled signal ends up unchecked even
                    // when signalList names it.
                    it.Checked = false;
                    it.ForeColor = Color.Silver;
                    }
                }
            }

        /// <summary>
        /// Returns the checked, not-disabled signals in list order, which is localized-name order
        /// rather than the order given to the setter.
        /// </summary>
        private List<J1939Messaging.SignalName> GetActiveSignals()
            {
            List<J1939Messaging.SignalName> ret = new List<J1939Messaging.SignalName>();

            // populate the checkbox list box
            foreach (ListViewItem item in listViewSignalSelection.Items)
                {
                // The disabled test is repeated here because the user can still check a greyed
                // item.
                if (item.Checked == true && SignalIsDisabled((J1939Messaging.SignalName)item.Tag) == false)
                    {
                    ret.Add((J1939Messaging.SignalName)item.Tag);
                    }
                }

            return (ret);
            }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
            {
            if (disposing && (components != null))
                {
                components.Dispose();
                }
            base.Dispose(disposing);
            }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewSignalSelection = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.buttonOk = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // listViewSignalSelection
            // 
            this.listViewSignalSelection.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listViewSignalSelection.CheckBoxes = true;
            this.listViewSignalSelection.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.listViewSignalSelection.FullRowSelect = true;
            this.listViewSignalSelection.GridLines = true;
            this.listViewSignalSelection.Location = new System.Drawing.Point(13, 14);
            this.listViewSignalSelection.Name = "listViewSignalSelection";
            this.listViewSignalSelection.Size = new System.Drawing.Size(573, 380);
            this.listViewSignalSelection.TabIndex = 8;
            this.listViewSignalSelection.UseCompatibleStateImageBehavior = false;
            this.listViewSignalSelection.View = System.Windows.Forms.View.List;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Signal Name";
            this.columnHeader1.Width = 500;
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Location = new System.Drawing.Point(507, 400);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 10;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // SignalSelector
            // 
            this.AcceptButton = this.buttonOk;
            this.ClientSize = new System.Drawing.Size(598, 435);
            this.Controls.Add(this.listViewSignalSelection);
            this.Controls.Add(this.buttonOk);
            this.Name = "SignalSelector";
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private ListView listViewSignalSelection;
        private ColumnHeader columnHeader1;
        private Button buttonOk;
        }
    }

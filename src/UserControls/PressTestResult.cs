/*
 * A read-only panel that shows pressure test figures. Three numeric properties write to text boxes
 * and parse back from them using the current culture, three write-only flags tint those boxes
 * green or coral, and TestResult toggles overlapping PASS and FAIL labels. Values round-trip
 * through the displayed text, so a getter returns what the box shows rather than the exact number
 * that was set.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using SolbeRex.Properties;

namespace SolbeRex.UserControls
{
    public class PressTestResult : UserControl
    {
        private System.ComponentModel.IContainer components;
        private Label labelPressureTestResult;
        private Label labelPressureTestResultPass;
        private Label labelPressureTestResultFail;
        private Label labelAveMinPressure;
        private TextBox textBoxAveMinValues;
        private TextBox textBoxMinCycleTimeS;
        private TextBox textBoxMaxCycleTimeS;
        private Label labelMinimumCycleTime;
        private Label labelPressTestMaxCycleTime;

        public PressTestResult()
        {
            InitializeComponent();
        }

        // Cycle Time Maximum
        public double MaxCycleTimeS
        {
            get { return ReadValue(textBoxMaxCycleTimeS); }
            set { WriteValue(textBoxMaxCycleTimeS, value); }
        }

        // Cycle Time Minimum
        public double MinCycleTimeS
        {
            get { return ReadValue(textBoxMinCycleTimeS); }
            set { WriteValue(textBoxMinCycleTimeS, value); }
        }

        // Pressure Result - Average Minimums
        public double AverageMins
        {
            get { return ReadValue(textBoxAveMinValues); }
            set { WriteValue(textBoxAveMinValues, value); }
        }

        public bool MaxCycleTimePass
        {
            set { textBoxMaxCycleTimeS.BackColor = PassColor(value); }
        }

        public bool MinCycleTimePass
        {
            set { textBoxMinCycleTimeS.BackColor = PassColor(value); }
        }

        public bool AverageMinsPass
        {
            set { textBoxAveMinValues.BackColor = PassColor(value); }
        }

        /// <summary>
        /// The PASS and FAIL labels sit at the same spot and both start hidden, so until the first
        /// set neither shows and the getter reports false; after a set exactly one is visible.
        /// </summary>
        public bool TestResult
        {
            get { return labelPressureTestResultPass.Visible; }
            set
            {
                labelPressureTestResultPass.Visible = value;
                labelPressureTestResultFail.Visible = !value;
            }
        }

        /// <summary>
        /// Text that does not parse, such as an empty box before any value is written, reads as
        /// 0.0.
        /// </summary>
        private static double ReadValue(TextBox textBox)
        {
            double result;
            if (double.TryParse(textBox.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out result))
            {
                return result;
            }
            return 0.0;
        }

        /// <summary>
        /// Writes two decimals in the current culture: 2.5 shows as "2.50", or "2,50" where the
        /// comma is the decimal separator, and ReadValue parses either back to 2.5.
        /// </summary>
        private static void WriteValue(TextBox textBox, double value)
        {
            textBox.Text = value.ToString("F2", CultureInfo.CurrentCulture);
        }

        private static Color PassColor(bool pass)
        {
            return pass ? Color.LightGreen : Color.LightCoral;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();

            }
            base.Dispose(disposing);

        }
        private void InitializeComponent()
        {
            this.labelPressureTestResult = new System.Windows.Forms.Label();
            this.labelPressureTestResultPass = new System.Windows.Forms.Label();
            this.labelPressureTestResultFail = new System.Windows.Forms.Label();
            this.labelAveMinPressure = new System.Windows.Forms.Label();
            this.textBoxAveMinValues = new System.Windows.Forms.TextBox();
            this.textBoxMinCycleTimeS = new System.Windows.Forms.TextBox();
            this.textBoxMaxCycleTimeS = new System.Windows.Forms.TextBox();
            this.labelMinimumCycleTime = new System.Windows.Forms.Label();
            this.labelPressTestMaxCycleTime = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelPressureTestResult
            // 
            this.labelPressureTestResult.AutoSize = true;
            this.labelPressureTestResult.Location = new System.Drawing.Point(3, 90);
            this.labelPressureTestResult.Name = "labelPressureTestResult";
            this.labelPressureTestResult.Size = new System.Drawing.Size(104, 13);
            this.labelPressureTestResult.TabIndex = 6;
            this.labelPressureTestResult.Text = "Pressure test result:";
            // 
            // labelPressureTestResultPass
            // 
            this.labelPressureTestResultPass.AutoSize = true;
            this.labelPressureTestResultPass.ForeColor = System.Drawing.Color.Green;
            this.labelPressureTestResultPass.Location = new System.Drawing.Point(160, 90);
            this.labelPressureTestResultPass.Name = "labelPressureTestResultPass";
            this.labelPressureTestResultPass.Size = new System.Drawing.Size(35, 13);
            this.labelPressureTestResultPass.TabIndex = 7;
            this.labelPressureTestResultPass.Text = "PASS";
            this.labelPressureTestResultPass.Visible = false;
            // 
            // labelPressureTestResultFail
            // 
            this.labelPressureTestResultFail.AutoSize = true;
            this.labelPressureTestResultFail.ForeColor = System.Drawing.Color.Red;
            this.labelPressureTestResultFail.Location = new System.Drawing.Point(160, 90);
            this.labelPressureTestResultFail.Name = "labelPressureTestResultFail";
            this.labelPressureTestResultFail.Size = new System.Drawing.Size(31, 13);
            this.labelPressureTestResultFail.TabIndex = 8;
            this.labelPressureTestResultFail.Text = "FAIL";
            this.labelPressureTestResultFail.Visible = false;
            // 
            // labelAveMinPressure
            // 
            this.labelAveMinPressure.AutoSize = true;
            this.labelAveMinPressure.Location = new System.Drawing.Point(3, 64);
            this.labelAveMinPressure.Name = "labelAveMinPressure";
            this.labelAveMinPressure.Size = new System.Drawing.Size(125, 13);
            this.labelAveMinPressure.TabIndex = 4;
            this.labelAveMinPressure.Text = "Average min pressure:";
            // 
            // textBoxAveMinValues
            // 
            this.textBoxAveMinValues.Location = new System.Drawing.Point(160, 61);
            this.textBoxAveMinValues.Name = "textBoxAveMinValues";
            this.textBoxAveMinValues.ReadOnly = true;
            this.textBoxAveMinValues.Size = new System.Drawing.Size(80, 20);
            this.textBoxAveMinValues.TabIndex = 5;
            // 
            // textBoxMinCycleTimeS
            // 
            this.textBoxMinCycleTimeS.Location = new System.Drawing.Point(160, 35);
            this.textBoxMinCycleTimeS.Name = "textBoxMinCycleTimeS";
            this.textBoxMinCycleTimeS.ReadOnly = true;
            this.textBoxMinCycleTimeS.Size = new System.Drawing.Size(80, 20);
            this.textBoxMinCycleTimeS.TabIndex = 3;
            // 
            // textBoxMaxCycleTimeS
            // 
            this.textBoxMaxCycleTimeS.Location = new System.Drawing.Point(160, 9);
            this.textBoxMaxCycleTimeS.Name = "textBoxMaxCycleTimeS";
            this.textBoxMaxCycleTimeS.ReadOnly = true;
            this.textBoxMaxCycleTimeS.Size = new System.Drawing.Size(80, 20);
            this.textBoxMaxCycleTimeS.TabIndex = 1;
            // 
            // labelMinimumCycleTime
            // 
            this.labelMinimumCycleTime.AutoSize = true;
            this.labelMinimumCycleTime.Location = new System.Drawing.Point(3, 38);
            this.labelMinimumCycleTime.Name = "labelMinimumCycleTime";
            this.labelMinimumCycleTime.Size = new System.Drawing.Size(104, 13);
            this.labelMinimumCycleTime.TabIndex = 2;
            this.labelMinimumCycleTime.Text = "Min cycle time [s]:";
            // 
            // labelPressTestMaxCycleTime
            // 
            this.labelPressTestMaxCycleTime.AutoSize = true;
            this.labelPressTestMaxCycleTime.Location = new System.Drawing.Point(3, 12);
            this.labelPressTestMaxCycleTime.Name = "labelPressTestMaxCycleTime";
            this.labelPressTestMaxCycleTime.Size = new System.Drawing.Size(107, 13);
            this.labelPressTestMaxCycleTime.TabIndex = 0;
            this.labelPressTestMaxCycleTime.Text = "Max cycle time [s]:";
            // 
            // PressTestResult
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelPressTestMaxCycleTime);
            this.Controls.Add(this.textBoxMaxCycleTimeS);
            this.Controls.Add(this.labelMinimumCycleTime);
            this.Controls.Add(this.textBoxMinCycleTimeS);
            this.Controls.Add(this.labelAveMinPressure);
            this.Controls.Add(this.textBoxAveMinValues);
            this.Controls.Add(this.labelPressureTestResult);
            this.Controls.Add(this.labelPressureTestResultPass);
            this.Controls.Add(this.labelPressureTestResultFail);
            this.Name = "PressTestResult";
            this.Size = new System.Drawing.Size(250, 115);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

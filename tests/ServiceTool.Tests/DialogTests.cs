using System;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace SolbeRex.Tests
{
    public class DialogTests
    {
        [Fact]
        public void ScaleEditorKeepsMinBelowMaxAndLoadsDefaults()
        {
            using (var ed = new ScaleEditor("NOx", 10, 100, -5, 50))
            {
                var min = TestUtil.Field<NumericUpDown>(ed, "numericUpDownMin");
                var max = TestUtil.Field<NumericUpDown>(ed, "numericUpDownMax");
                min.Value = 200;
                Assert.Equal(200m, ed.max);
                max.Value = 3;
                Assert.Equal(3m, ed.min);
                TestUtil.Field<CheckBox>(ed, "checkBoxUseDefaultScale").Checked = true;
                Assert.Equal(-5m, ed.min);
                Assert.Equal(50m, ed.max);
            }
        }

        [Fact]
        public void ScaleEditorLabelsItsBoxesMinAndMax()
        {
            using (var ed = new ScaleEditor("NOx", 10, 100, -5, 50))
            {
                Assert.Equal("Min", TestUtil.Field<Label>(ed, "labelMin").Text);
                Assert.Equal("Max", TestUtil.Field<Label>(ed, "labelMax").Text);
            }
        }

        [Fact]
        public void LogLevelFollowsCheckedButton()
        {
            using (var q = new LogLevelQuery())
            {
                TestUtil.Field<RadioButton>(q, "radioButton_logLevelDebug").Checked = true;
                Assert.Equal(Logger.Level.Debug, q.level);
                TestUtil.Field<RadioButton>(q, "radioButton_logLevelWarnings").Checked = true;
                Assert.Equal(Logger.Level.Warning, q.level);
            }
        }

        [Fact]
        public void BaudrateFollowsClickedRadioButton()
        {
            using (var d = new DialogBoxBaudrate(250000))
            {
                TestUtil.Field<RadioButton>(d, "radioButton_500k").PerformClick();
                Assert.Equal(500000u, d.baudrate);
                TestUtil.Field<RadioButton>(d, "radioButton_1M").PerformClick();
                Assert.Equal(1000000u, d.baudrate);
            }
        }
    }

    public class CalcTests
    {
        [Fact]
        public void AveCalcDropsValuesOlderThanItsWindow()
        {
            var ave = new AveCalc(TimeSpan.FromMilliseconds(300));
            ave.Add(2);
            ave.Add(4);
            Assert.Equal(3.0, ave.Value);
            Thread.Sleep(400);
            ave.Add(10);
            Assert.Equal(10.0, ave.Value);
        }

        [Fact]
        public void MinMaxCurrKeepsExtremes()
        {
            var m = new MinMaxCurr();
            var t0 = new DateTime(2026, 1, 1);
            m.SetCurrValue(5, t0);
            m.SetCurrValue(-2, t0.AddSeconds(1));
            m.SetCurrValue(3, t0.AddSeconds(2));
            Assert.Equal(-2, m.min(out var tMin));
            Assert.Equal(t0.AddSeconds(1), tMin);
            Assert.Equal(5, m.max());
            Assert.Equal(3, m.curr());
        }
    }
}

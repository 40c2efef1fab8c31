/*
 * The dialog for the number of samples on the X axis: a NumberEditorBox in whole samples whose
 * value the caller reads as chartSamples after OK.
 */
namespace SolbeRex
{
    public class SampleScaleForm : NumberEditorBox
    {
        public int chartSamples
        {
            get { return (int)Value; }
        }

        public SampleScaleForm() : base(0, "Samples at X axis", "Cancel", 10, 100000)
        {
            Value = 1000;
        }
    }
}

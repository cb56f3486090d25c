/*
 * Holds heat-capacity calibration points. A point is a temperature paired with one Cp factor, or
 * with three factors CpA, CpB and CpC. Both types copy field by field through CopyFrom or Clone.
 * IsValid accepts a point only when every factor lies within 0.5 of 1.
 */
namespace CalroVex.InstrumentSupport
{
    using System;
    using CalroVex.CommonComponents.General;

    public class MultiSampleHeatCapacityValues : ICloneable, IDeepCopyableFrom
    {
        public MultiSampleHeatCapacityValues()
        {
        }

        public MultiSampleHeatCapacityValues(
          float temp,
          float cpA,
          float cpB,
          float cpC)
        {
            this.Temp = temp;
            this.CpA = cpA;
            this.CpB = cpB;
            this.CpC = cpC;
        }

        public float Temp { get; set; }

        public float CpA { get; set; }

        public float CpB { get; set; }

        public float CpC { get; set; }

        public void CopyFrom(object o)
        {
            // The source is checked for null and for being the same type before any field is
            // written.
            CheckParameter.ForNull(o);
            MultiSampleHeatCapacityValues heatCapacityValues = o as MultiSampleHeatCapacityValues;
            CheckParameter.ForAsFailure(heatCapacityValues);
            this.Temp = heatCapacityValues.Temp;
            this.CpA = heatCapacityValues.CpA;
            this.CpB = heatCapacityValues.CpB;
            this.CpC = heatCapacityValues.CpC;
        }

        /// <summary>
        /// Builds a new instance holding the same four floats, so the clone shares no state with
        /// the source.
        /// </summary>
        public object Clone() => new MultiSampleHeatCapacityValues()
        {
            Temp = this.Temp,
            CpA = this.CpA,
            CpB = this.CpB,
            CpC = this.CpC
        };

        /// <summary>
        /// Each factor must lie in the inclusive range 0.5 to 1.5. For example, CpA 1.4, CpB 0.6
        /// and CpC 1.5 is valid, but CpC 1.51 makes the whole point invalid.
        /// </summary>
        public bool IsValid => Math.Abs(1f - this.CpA) <= 0.5 && Math.Abs(1f - this.CpB) <= 0.5 && Math.Abs(1f - this.CpC) <= 0.5;
    }

    public class HeatCapacityValues : ICloneable, IDeepCopyableFrom
    {
        public HeatCapacityValues()
        {
        }

        public HeatCapacityValues(float temp, float cp)
        {
            this.Temp = temp;
            this.Cp = cp;
        }

        public float Temp { get; set; }

        public float Cp { get; set; }

        public void CopyFrom(object o)
        {
            CheckParameter.ForNull(o);
            HeatCapacityValues heatCapacityValues = o as HeatCapacityValues;
            CheckParameter.ForAsFailure(heatCapacityValues);
            this.Temp = heatCapacityValues.Temp;
            this.Cp = heatCapacityValues.Cp;
        }

        public object Clone() => new HeatCapacityValues()
        {
            Temp = this.Temp,
            Cp = this.Cp
        };

        /// <summary>
        /// The same rule applies to the single factor: Cp 0.5 passes and Cp 0.49 fails.
        /// </summary>
        public bool IsValid => Math.Abs(1f - this.Cp) <= 0.5;
    }
}

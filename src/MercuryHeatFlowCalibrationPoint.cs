/*
 * Stores one heat-flow calibration point: a temperature with its ECurve and Baseline values.
 * CopyFrom checks that the source is a non-null point of this type, then copies all three floats.
 * Clone creates an empty point and fills it through CopyFrom, so both share a single copy path.
 */
namespace CalroVex.InstrumentSupport
{
    using System;
    using CalroVex.CommonComponents.General;

    public class MercuryHeatFlowCalibrationPoint : ICloneable, IDeepCopyableFrom
    {
        public float Temperature { get; set; }

        public float ECurve { get; set; }

        public float Baseline { get; set; }

        public void CopyFrom(object o)
        {
            CheckParameter.ForNull(o);
            MercuryHeatFlowCalibrationPoint calibrationPoint = o as MercuryHeatFlowCalibrationPoint;
            CheckParameter.ForAsFailure(calibrationPoint);
            this.Temperature = calibrationPoint.Temperature;
            this.ECurve = calibrationPoint.ECurve;
            this.Baseline = calibrationPoint.Baseline;
        }

        public object Clone()
        {
            MercuryHeatFlowCalibrationPoint calibrationPoint = new MercuryHeatFlowCalibrationPoint();
            // Because Clone goes through CopyFrom, a new property only has to be copied in
            // CopyFrom for clones to include it.
            calibrationPoint.CopyFrom(this);
            return calibrationPoint;
        }
    }
}

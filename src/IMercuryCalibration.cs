/*
 * Calibration record contract with a read-only CalibrationTypes kind, a settable Guid, a validity
 * flag, and clone and deep-copy support.
 */
using System;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentSupport
{
    public interface IMercuryCalibration : ICloneable, IDeepCopyableFrom,ISupportTimeApplied
    {
        CalibrationTypes CalibrationType { get; }
        Guid GUID { get; set; }
        bool IsValid { get; }
    }
}

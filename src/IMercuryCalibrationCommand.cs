/*
 * Command contract that is filled from an IMercuryCalibration response and carries a settable
 * Guid.
 */
using System;

namespace CalroVex.InstrumentSupport
{
    public interface IMercuryCalibrationCommand : ISupportTimeApplied
    {
        void InitWithCalibration(IMercuryCalibration response);
        Guid GUID { get;set; }
    }
}

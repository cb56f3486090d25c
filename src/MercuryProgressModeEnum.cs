using System;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// Activity flags of the instrument's 16-bit progress word, one bit each.
    /// </summary>
    [Flags]
    public enum MercuryProgressModeEnum
    {
        kHBEndOfSequenceInProgress = 0x0001,
        kHBFirmwareUpdateInProgress = 0x0002,
        kHBFurnaceInMotion = 0x0004,
        kHBMotionActive = 0x0008,
        kHBNegPathExpTermInProgress = 0x0010,
        kHBPositionCalibration = 0x0020,
        kHBPreWeighInProgress = 0x0040,
        kHBProcedureInProgress = 0x0080,
        kHBTareInProgress = 0x0100,
        kHBWeightCalInProgress = 0x0200,
        kHBCalibrationInProgress = 0x0400
    }
}

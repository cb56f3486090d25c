/*
 * Calibration kinds with explicit values from 0 to 26 and no gaps. None sits at 10 rather than 0,
 * so an unset field of this type reads as Tzero, not None.
 */
namespace CalroVex.InstrumentSupport
{
    public enum CalibrationTypes
    {
        Tzero=0,
        T1=1,
        KCell=2,
        Temperature=3,
        DirectCp=4,
        RevCp=5,
        Weight=6,
        Curie=7,
        HeatFlow=8,
        Baseline=9,
        None=10,
        Ecal = 11,
        RoomTemperature = 12,
        MagnetTemperature = 13,
        GDM=14,
        CalibrationTgaDta = 15,
        DualWeight = 16,
        DualDeltaT=17,
        PressureCell=18,
        ExtEcal=19,
        ForceCal = 20,
        ProbeCal = 21,
        PhaseCal = 22,
        CTE = 23,
        OscillatoryCal = 24,
        MTMACTE = 25,
        StageMotor =26,
    }
}

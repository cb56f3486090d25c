/*
 * Maps each CalibrationTypes value to display text in one switch. Most labels come from the
 * Resources localization class, but a few are fixed English literals. Nothing is cached or shared,
 * so each call simply picks a string and returns it.
 */
using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentSupport
{
    public static class CalibrationTypesClass
    {
        /// <summary>
        /// Returns the label for the given calibration type. Any value without a case here falls to
        /// the default branch and yields Resources.Unknown instead of throwing, so an unlisted
        /// value still shows something readable.
        /// </summary>
        public static string GetCalibrationTypeLocalizedString(
          CalibrationTypes type)
        {
            switch (type)
            {
                case CalibrationTypes.Curie:
                    return Resources.CuriePoint;
                case CalibrationTypes.Baseline:
                    return Resources.Baseline;
                // CalibrationTgaDta is shown with the DTA signal resource, not a label built from
                // its enum name.
                case CalibrationTypes.CalibrationTgaDta:
                    return Resources.DTASignal;
                case CalibrationTypes.DirectCp:
                    return Resources.DirectHeatCapacity;
                // Ecal, ExtEcal and RoomTemperature return literal strings rather than resource
                // entries, so their text is the same whatever language the resources are in.
                case CalibrationTypes.Ecal:
                    return "Ecal";
                case CalibrationTypes.ExtEcal:
                    return "Extended Ecal";
                case CalibrationTypes.GDM:
                    return Resources.GDM;
                case CalibrationTypes.HeatFlow:
                    return Resources.HeatFlow;
                case CalibrationTypes.DualDeltaT:
                    return Resources.DualDeltaT;
                case CalibrationTypes.DualWeight:
                    return Resources.DualWeight;
                case CalibrationTypes.KCell:
                    return Resources.KCell;
                case CalibrationTypes.MagnetTemperature:
                    return Resources.MagnetTemperatureCalibration;
                case CalibrationTypes.None:
                    return Resources.None;
                case CalibrationTypes.RevCp:
                    return Resources.RevHeatCapacity;
                case CalibrationTypes.RoomTemperature:
                    return "Room Temperature";
                case CalibrationTypes.T1:
                    return Resources.T1HeatFlow;
                case CalibrationTypes.Temperature:
                    return Resources.Temperature;
                case CalibrationTypes.Tzero:
                    return Resources.Tzero;
                case CalibrationTypes.Weight:
                    return Resources.Weight;
                case CalibrationTypes.CTE:
                    return Resources.CTE;
                default:
                    return Resources.Unknown;
            }
        }
    }
}

/*
 * Calibration table access that IMercuryGDM and IMercuryBlendingGDM both inherit. Each sensor
 * number and gas has one float-to-float Dictionary, so each key appears once, and the table is
 * read and replaced as a whole; the setter reports success as a bool.
 */
using System.Collections.Generic;
using System.ComponentModel;
using CalroVex.MercuryDeviceSupport;


namespace CalroVex.InstrumentSupport
{
    public interface IBaseMercuryGDM : IMercuryNode, INotifyPropertyChanged
    {
        Dictionary<float, float> GetCalibrationTable(uint sensorNumber, CalibrationGasType gas);
        bool SetCalibrationTable(uint sensorNumber, CalibrationGasType gas, Dictionary<float, float> values);
    }
}

// Stand-in for the FEP node of a connected instrument, which has none on this machine: plain
// properties, and a way for the caller to raise PropertyChanged.
using System;
using System.ComponentModel;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport.Stubs
{
    public class StandInFep : IMercuryFEP
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public MercuryNodeRole Role => MercuryNodeRole.FEP;

        public float StandbyTemperature { get; set; }

        public string CellSerialNumber { get; set; }

        public bool AtRequestedTemp { get; set; }

        public void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public bool GotoStandby() => throw new NotSupportedException();

        public bool OnGetStandByTemperature() => throw new NotSupportedException();
    }
}

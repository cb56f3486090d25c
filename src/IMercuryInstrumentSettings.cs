/*
 * Instrument settings item with property change notification, cloning, deep copy and an
 * AutoSamplerEnabled flag.
 */
using System;
using System.ComponentModel;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport
{
    public interface IMercuryInstrumentSettings : INotifyPropertyChanged, IInstrumentItem, ICloneable, IDeepCopyableFrom
    {
        bool AutoSamplerEnabled { get; set; }
    }
}

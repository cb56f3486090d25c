/*
 * Returns signal numbers as int lists: basic or extended sets, each with a modulated variant, plus
 * defaults for each procedure type.
 */
using System.Collections.Generic;

namespace CalroVex.InstrumentSupport
{
    public interface ICortexSignalSelection
    {
        List<int> GetModulatedBasicSignals();
        List<int> GetModulatedExtendedSignals();
        List<int> GetBasicSignals();
        List<int> GetExtendedSignals();
        List<int> GetDefaultProcedureSignals(MercuryProcedureType type);
    }
}

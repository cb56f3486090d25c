using System.ComponentModel;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// Furnace controller: standby temperature and cell identity.
    /// </summary>
    public interface IMercuryFEP : IMercuryNode, INotifyPropertyChanged
    {
        /// <summary>
        /// Returns true if successfully queued up to be sent. If it does get sent. True if the MUI expects it will be able to cool the cell to the standby temp
        /// </summary>
        /// <returns></returns>
        bool GotoStandby();

        /// <summary>
        /// Target temperature for GotoStandby.
        /// </summary>
        float StandbyTemperature { get; set; }

        string CellSerialNumber { get; set; }

        /// <summary>
        /// True if The FEP has indicated it is at the final temp for a sequence step
        /// </summary>
        bool AtRequestedTemp { get; set; }

        /// <summary>
        /// Requests the standby temperature from the node; returns whether the request was made.
        /// </summary>
        bool OnGetStandByTemperature();
    }
}

/*
 * Base class that keeps the instrument's temperature, pressure and flow limits current. The
 * constructor finds the FEP and Cortex nodes, computes the limits once through the subclass's
 * UpdateLimits, then subscribes to node online changes and to selected node properties. Each
 * relevant event reruns UpdateLimits on a separate task. Dispose removes the subscriptions, and
 * listeners learn of new limits through a single "Limits" property-changed event.
 */
namespace CalroVex.InstrumentSupport
{
    using MercuryDeviceSupport;
    using System.ComponentModel;
    using System.Linq;
    using System.Threading.Tasks;

    public abstract class MercuryInstrumentLimits : IMercuryInstrumentLimits, INotifyPropertyChanged, System.IDisposable
    {
        /// <summary>
        /// Protected so that subclasses can read instrument state inside UpdateLimits.
        /// </summary>
        protected IMercuryInstrument _instrument;
        private IMercuryFEP _fep;
        private IMercuryCortex _cortex;

        protected abstract void UpdateLimits();

        protected abstract float GetMaxServiceUserTemperature();

        public float MaxTemperature { get; protected set; }

        public float MaxServiceTemperature { get; protected set; }

        public float MinTemperature { get; protected set; }

        public float MaxPressure { get; protected set; }

        public float MinPressure { get; protected set; }

        public float MaxFlow { get; protected set; }

        public float MinFlow { get; protected set; }

        public MercuryInstrumentLimits(IMercuryInstrument instrument)
        {
            this._instrument = instrument;
            // Each node is looked up once. If the instrument has no node with that role, the field
            // stays null and that node's property events are never handled.
            this._fep = (IMercuryFEP)this._instrument.Nodes.ToList().Find(n => n.Role == MercuryNodeRole.FEP);
            this._cortex = (IMercuryCortex)this._instrument.Nodes.ToList().Find(n => n.Role == MercuryNodeRole.Cortex);
            // This first update runs inside the base constructor, before the subclass constructor
            // body, so an override must not rely on fields the subclass constructor sets.
            this.UpdateLimits();
            this._instrument.NodeOnlineStatusChanged += this.Instrument_NodeOnlineStatusChanged;
            if (this._fep != null)
                this._fep.PropertyChanged += this.Fep_PropertyChanged;
            if (this._cortex != null)
                this._cortex.PropertyChanged += this.Cortex_PropertyChanged;
        }

        /// <summary>
        /// The handler returns at once, and the new limits exist only after the started task
        /// finishes.
        /// </summary>
        private void Instrument_NodeOnlineStatusChanged(object sender, IMercuryNode e) => Task.Factory.StartNew(() => this.UpdateLimits());

        /// <summary>
        /// Only changes to lid type, thermocouple type, pressure-cell gas type and the two soft
        /// limits trigger a recompute. The method is virtual so a subclass can react to further
        /// Cortex properties.
        /// </summary>
        protected virtual void Cortex_PropertyChanged(object sender, PropertyChangedEventArgs e) => Task.Factory.StartNew(() =>
        {
            switch (e.PropertyName)
            {
                case "LidType":
                case "ThermocoupleType":
                case "SelectedPressureCellGasType":
                case "HighSoftLimit":
                case "LowSoftLimit":
                    this.UpdateLimits();
                    break;
            }
        });

        private void Fep_PropertyChanged(object sender, PropertyChangedEventArgs e) => Task.Factory.StartNew(() =>
        {
            // On the FEP, only CoolerType and CellType changes affect the limits; every other
            // property is ignored.
            if (e.PropertyName != "CoolerType" && e.PropertyName != "CellType")
                return;
            this.UpdateLimits();
        });

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Only a call without a name is supported, and it raises PropertyChanged with the name
        /// "Limits". A non-null name throws NotSupportedException, but only when a listener is
        /// attached, because the null-handler check runs first.
        /// </summary>
        public void RaisePropertyChanged(string propertyName = null)
        {
            if (this.PropertyChanged == null)
                return;
            if (propertyName != null)
                throw new System.NotSupportedException("MercuryInstrumentLimits only supports LIMITS property changed!");
            this.PropertyChanged(this, new PropertyChangedEventArgs("Limits"));
        }

        /// <summary>
        /// Removes the three handlers the constructor attached. It is virtual so subclasses can
        /// release their own resources as well.
        /// </summary>
        public virtual void Dispose()
        {
            if (this._fep != null)
                this._fep.PropertyChanged -= this.Fep_PropertyChanged;
            if (this._cortex != null)
                this._cortex.PropertyChanged -= this.Cortex_PropertyChanged;
            if (this._instrument == null)
                return;
            this._instrument.NodeOnlineStatusChanged -= this.Instrument_NodeOnlineStatusChanged;
        }
    }
}

/*
 * Wraps one float so bindings can observe it. Every assignment to Float raises PropertyChanged for
 * "Float", including one that leaves the value the same.
 */
using CalroVex.PrismUtility;

namespace CalroVex.InstrumentSupport
{
    public class FloatPropertyChangeWrapper : NotificationObject
    {
        private float _float;

        public float Float
        {
            get => this._float;
            set
            {
                this._float = value;
                this.RaisePropertyChanged(nameof(Float));
            }
        }

        public override string ToString() => this.Float.ToString();
    }
}

/*
 * Tracks the tare status of one pan: tray location, pan type, sensor location, selection flag, use
 * flag, tare state and tare value. Every setter raises PropertyChanged only when its value
 * actually changes. Set, CopyFrom and Clone all assign through these setters, so listeners are
 * told only about fields that differ. EqualTo compares the same seven fields.
 */
using System;
using System.ComponentModel;
using CalroVex.CommonComponents.General;
using CalroVex.InstrumentSupport.TrayAndPans;

namespace CalroVex.InstrumentSupport
{
    public class MercuryTareStatusItem : INotifyPropertyChanged, ICloneable, IDeepCopyableFrom
    {
        private uint _trayLocation;
        private bool _selectForTare;
        /// <summary>
        /// A new item reports UnSet for pan type, sensor location and tare state until a value is
        /// assigned.
        /// </summary>
        private MercuryPanTypesEnum _panType = MercuryPanTypesEnum.UnSet;
        private MercurySensorLocation _sensorLocation = MercurySensorLocation.UnSet;
        private MercuryTareState _tareState = MercuryTareState.UnSet;
        private bool _isUsed;
        private double _tare;

        /// <summary>
        /// Public so that outside code can raise a notification for any property name. It does
        /// nothing when no listener is attached.
        /// </summary>
        public void RaisePropertyChanged(string propertyName)
        {
            if (this.PropertyChanged == null)
                return;
            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Unlike CopyFrom, Set does no null or type check. It assigns the seven values in
        /// declaration order, and each setter fires only if its value differs.
        /// </summary>
        public void Set(MercuryTareStatusItem item)
        {
            this.TrayLocation = item.TrayLocation;
            this.SelectForTare = item.SelectForTare;
            this.PanType = item.PanType;
            this.SensorLocation = item.SensorLocation;
            this.TareState = item.TareState;
            this.IsUsed = item.IsUsed;
            this.Tare = item.Tare;
        }

        /// <summary>
        /// Tare is compared with ==, so two NaN tares count as unequal here, even though the Tare
        /// setter treats them as equal.
        /// </summary>
        public bool EqualTo(MercuryTareStatusItem item) => this.TrayLocation == item.TrayLocation && this.SelectForTare == item.SelectForTare && this.PanType == item.PanType && this.SensorLocation == item.SensorLocation && this.TareState == item.TareState && this.IsUsed == item.IsUsed && this.Tare == item.Tare;

        public uint TrayLocation
        {
            get => this._trayLocation;
            set
            {
                if (this._trayLocation == value)
                    return;
                this._trayLocation = value;
                this.RaisePropertyChanged(nameof(TrayLocation));
            }
        }

        public bool SelectForTare
        {
            get => this._selectForTare;
            set
            {
                if (this._selectForTare == value)
                    return;
                this._selectForTare = value;
                this.RaisePropertyChanged(nameof(SelectForTare));
            }
        }

        public MercuryPanTypesEnum PanType
        {
            get => this._panType;
            set
            {
                if (this._panType == value)
                    return;
                this._panType = value;
                this.RaisePropertyChanged(nameof(PanType));
            }
        }

        public MercurySensorLocation SensorLocation
        {
            get => this._sensorLocation;
            set
            {
                if (this._sensorLocation == value)
                    return;
                this._sensorLocation = value;
                this.RaisePropertyChanged(nameof(SensorLocation));
            }
        }

        public MercuryTareState TareState
        {
            get => this._tareState;
            set
            {
                if (this._tareState == value)
                    return;
                this._tareState = value;
                this.RaisePropertyChanged(nameof(TareState));
            }
        }

        public bool IsUsed
        {
            get => this._isUsed;
            set
            {
                if (this._isUsed == value)
                    return;
                this._isUsed = value;
                this.RaisePropertyChanged(nameof(IsUsed));
            }
        }

        public double Tare
        {
            get => this._tare;
            set
            {
                // Equals is used instead of ==, so assigning NaN to a tare that is already NaN
                // raises no event.
                if (this._tare.Equals(value))
                    return;
                this._tare = value;
                this.RaisePropertyChanged(nameof(Tare));
            }
        }

        /// <summary>
        /// The placeholders are not in argument order: {3} is TrayLocation, so the text begins with
        /// the location. The "Tare Type" label shows SensorLocation, and the output reads like
        /// "Pan: Location:2 Selected:True ...".
        /// </summary>
        public override string ToString() => string.Format("Pan: Location:{3} Selected:{0} Pan type:{1} Tare Type:{2} Tared State:{4} Tare:{5} Is Used:{6}", this.SelectForTare, this.PanType, this.SensorLocation, this.TrayLocation, this.TareState, this.Tare, this.IsUsed);

        /// <summary>
        /// Copies in a different order from Set, with Tare first and PanType and IsUsed last, so
        /// change events arrive in that order.
        /// </summary>
        public void CopyFrom(object o)
        {
            CheckParameter.ForNull(o);
            MercuryTareStatusItem tareStatusItem = o as MercuryTareStatusItem;
            CheckParameter.ForAsFailure(tareStatusItem);
            this.Tare = tareStatusItem.Tare;
            this.TareState = tareStatusItem.TareState;
            this.TrayLocation = tareStatusItem.TrayLocation;
            this.SelectForTare = tareStatusItem.SelectForTare;
            this.SensorLocation = tareStatusItem.SensorLocation;
            this.PanType = tareStatusItem.PanType;
            this.IsUsed = tareStatusItem.IsUsed;
        }

        /// <summary>
        /// The fresh item starts from its UnSet defaults. CopyFrom then raises events on it, but
        /// nothing is subscribed yet.
        /// </summary>
        public object Clone()
        {
            MercuryTareStatusItem tareStatusItem = new MercuryTareStatusItem();
            tareStatusItem.CopyFrom(this);
            return tareStatusItem;
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}

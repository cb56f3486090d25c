using System.ComponentModel;

namespace CalroVex.PrismUtility
{
    /// <summary>
    /// Base for bindable objects; derived setters report changes through RaisePropertyChanged.
    /// </summary>
    public abstract class NotificationObject : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

namespace PIMdeV5.dalnetor
{
    using System;
    using System.ComponentModel;

    ///<summary>
    ///Base implementation of INotifyPropertyChanged.
    ///</summary>
    [Serializable]
    public abstract class Notifier : INotifyPropertyChanged
    {
        ///<summary>
        ///Fired when a property value has changed.
        ///</summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        ///<summary>
        ///Raises the PropertyChanged event.
        ///</summary>
        ///<param name="propertyName"></param>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            // Raises only when something listens. The name passed must match the property name
            // exactly, or bound controls won't refresh.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}

using System;
using System.ComponentModel;
using pellenix.licensing;

namespace pellenix.centro.core.client.source.common
{
    /// <summary>
    /// Class derived from pellenix Credentilas class used to identify the 
    /// external application source using Pellenix Licensing engine.
    /// </summary>
    public class PubCredentials : Credentials, INotifyPropertyChanged
    {
        /// <summary>
        /// PubCore Credential Name accessor.
        /// </summary>
        [Bindable(true)]
        public string AppName
        {

            get { return m_name; }
            set
            {
                // Notification is raised only when the value actually changes.
                if (m_name == value)
                {
                    return;
                }
                m_name = value;
                this.OnPropertyChanged("AppName", null);
            }
        }

        /// <summary>
        /// PubCore Credential ID accessor.
        /// </summary>
        [Bindable(true)]
        public Guid AppID
        {
            get { return m_id; }
            set
            {
                if (m_id == value)
                {
                    return;
                }
                m_id = value;
                this.OnPropertyChanged("AppID", null);
            }
        }

        #region Public events
        /// <summary>
        /// Only handlers attached to this event, through PubCredentials or INotifyPropertyChanged,
        /// receive the notifications raised below.
        /// </summary>
        public new event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Protected methods
        /// <summary>
        /// Event called when property are changed, raised to let the UI reload the control state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="propertyChangedEventArgs"></param>
        protected void OnPropertyChanged(object sender, PropertyChangedEventArgs propertyChangedEventArgs)
        {
            if (this.PropertyChanged == null)
            {
                return;
            }
            // The first argument is used as the property name through ToString, so it must not be
            // null. The second argument is ignored, and the sender is always this instance.
            this.PropertyChanged(this, new PropertyChangedEventArgs(sender.ToString()));
        }
        #endregion
  
    }
}

/*
 * Base for view models that raise PropertyChanged by property name so WPF bindings refresh.
 */
using System.ComponentModel;

namespace DcrWpf
{
   public class ViewMode: INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Does nothing when no handler is subscribed.
        /// </summary>
        protected void InvokePropertyChanged(string property)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }
    }
}

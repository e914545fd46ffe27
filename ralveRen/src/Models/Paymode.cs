/*
 * Describes a payment option a list can show as selected: setting IsSelected raises
 * PropertyChanged so bound views refresh.
 */
using System;
using System.ComponentModel;

namespace ralveRen.Models
{
    public class Paymode:INotifyPropertyChanged
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Tip { get; set; }
        public string Icon { get; set; }
        public string Modified { get; set; }

        /// <summary>
        /// Backing field for IsSelected; it is public, and writing it directly raises no change
        /// notification.
        /// </summary>
        public bool isSelected;
        public Boolean IsSelected
        {
            get
            {
                return isSelected;
            }
            set
            {
                isSelected = value;
                // Raised on every set, even when the new value equals the old one.
                this.OnPropertyChanged("IsSelected");
            }
        }
        protected internal virtual void OnPropertyChanged(String propertyName)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;
    }
}

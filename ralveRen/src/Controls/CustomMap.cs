/*
 * Bindable map view holding pins, a center point, a route polyline, a terminal id and a theme,
 * which bindings or code set. It holds values only and has no drawing logic of its own.
 */
using ralveRen.Models;
using ralveRen.Models.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace ralveRen.Controls
{
    public class CustomMap : View
    {
        /// <summary>
        /// Theme is a plain CLR property, not bindable, so changing it raises no property-changed
        /// notification.
        /// </summary>
        public string Theme { get; set; }

        /// <summary>
        /// OneWay binding, so source changes flow into Pins but the map never writes back; the
        /// default is null, and only replacing the whole collection changes this property, not
        /// adding or removing items inside it.
        /// </summary>
        public static BindableProperty PinsProperty = BindableProperty.Create(nameof(Pins), typeof(ObservableCollection<CustomPin>),
           typeof(CustomMap), defaultValue: default(ObservableCollection<CustomPin>), BindingMode.OneWay);
        public ObservableCollection<CustomPin> Pins
        {
            get
            {
                return (ObservableCollection<CustomPin>)GetValue(PinsProperty);
            }
            set
            {
                SetValue(PinsProperty, value);
            }
        }
        public static BindableProperty CenterProperty = BindableProperty.Create(nameof(Center), typeof(Location),
         typeof(CustomMap), defaultValue: default(Location), BindingMode.OneWay);
        public Location Center
        {
            get
            {
                return (Location)GetValue(CenterProperty);
            }
            set
            {
                SetValue(CenterProperty, value);
            }
        }

        /// <summary>
        /// Polyline is a List rather than an observable collection, so appending points to the same
        /// list goes unseen; assign a new list to register a change.
        /// </summary>
        public static BindableProperty PolylineProperty = BindableProperty.Create(nameof(Polyline), typeof(List<ShortLocation>),
         typeof(CustomMap), defaultValue: default(List<ShortLocation>), BindingMode.OneWay);
        public List<ShortLocation> Polyline
        {
            get
            {
                return (List<ShortLocation>)GetValue(PolylineProperty);
            }
            set
            {
                SetValue(PolylineProperty, value);
            }
        }

        /// <summary>
        /// Defaults to 0 when no binding supplies a terminal id.
        /// </summary>
        public static BindableProperty TerminalIdProperty = BindableProperty.Create(nameof(TerminalId), typeof(int), typeof(CustomMap), defaultValue: 0, BindingMode.OneWay);
        public int TerminalId
        {
            get => (int)GetValue(TerminalIdProperty);
            set => SetValue(TerminalIdProperty, value);
        }
        #region Set
        /// <summary>
        /// Equal values, judged by EqualityComparer, leave the store untouched and return false;
        /// otherwise it stores the value, runs onChanged, then raises PropertyChanged with the
        /// caller's member name.
        /// </summary>
        protected bool SetProperty<T>(ref T backingStore, T value, [System.Runtime.CompilerServices.CallerMemberName]string propertyName = "", Action onChanged = null)
        {
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;
            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }
        #endregion

    }
}

/*
 * Base for every view model shown here. It supplies one static RestClient and one set of JSON
 * options shared by all instances, plus IsBusy, Title, and a SetProperty helper that raises
 * PropertyChanged only when a value actually changes.
 */
using RestSharp;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace ralveRen.ViewModels
{
    public class BaseViewModel : INotifyPropertyChanged
    {
        public static readonly RestClient restClient = new RestClient(Utility.ServerSetting.Address("https://api.service.example"));

        /// <summary>
        /// With camelCase naming, deserialization expects keys such as "id" for Id; WriteIndented
        /// only affects output.
        /// </summary>
        public static readonly JsonSerializerOptions options = new JsonSerializerOptions
        {
            WriteIndented = true,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
        };

        bool isBusy = false;

        public bool IsBusy
        {
            get { return isBusy; }
            set { SetProperty(ref isBusy, value); }
        }

        string title = string.Empty;
        public string Title
        {
            get { return title; }
            set { SetProperty(ref title, value); }
        }

        protected bool SetProperty<T>(ref T backingStore, T value, [CallerMemberName] string propertyName = "", Action onChanged = null)
        {
            // Equal values return false and raise no event; otherwise onChanged runs before
            // PropertyChanged is raised.
            if (EqualityComparer<T>.Default.Equals(backingStore, value))
                return false;

            backingStore = value;
            onChanged?.Invoke();
            OnPropertyChanged(propertyName);
            return true;
        }

        #region INotifyPropertyChanged
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            // Copying the handler first means an unsubscribe between the null check and the call
            // cannot leave it null at invocation.
            var changed = PropertyChanged;
            if (changed == null)
                return;

            changed.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}

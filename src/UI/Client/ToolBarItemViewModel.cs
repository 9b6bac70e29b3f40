/*
 * Backs one toolbar button. A click marks the item checked, sends a ToolBarItemClickMessage
 * carrying the item, then awaits DoClick with the command parameter. IsNotChecked mirrors
 * IsChecked for bindings.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Flow_Capture_Connect.Messages;

namespace Flow_Capture_Connect.UI.Client
{
    public class ToolBarItemViewModel : ObservableObject
    {
        public int Index
        {
            get; 
            set;
        }
        
        private bool _enabled;
        private bool _isChecked;
        private bool _isNotChecked;

        public bool Enabled
        {
            get => _enabled;
            set => SetProperty(ref _enabled, value);
        }

        public bool IsChecked
        {
            get => _isChecked;
            set
            {
                SetProperty(ref _isChecked, value);
                IsNotChecked = !value;
            }
        }

        public bool IsNotChecked
        {
            get => _isNotChecked;
            protected set => SetProperty(ref _isNotChecked, value);
        }

        public ICommand ItemClickCommand { get; }

        public ToolBarItemViewModel()
        {
            // Assigned through the setter so IsNotChecked starts true; the field defaults alone
            // would leave both flags false.
            IsChecked = false;
            ItemClickCommand = new AsyncRelayCommand<string>(ItemClick);
        }

        private async Task ItemClick(string args)
        {
            // Checked before the message is sent, so receivers already see this item as checked.
            IsChecked = true;
            App.Current.Services.GetRequiredService<IMessenger>().Send(new ToolBarItemClickMessage(this));
            await DoClick(args);
        }
        
        /// <summary>
        /// Does nothing here; derived items override it with their own click work.
        /// </summary>
        protected virtual async Task DoClick(string args)
        {
            await Task.CompletedTask;
        }
    }
}

/*
 * Base for every explorer row: it holds the id, display name and selection state, and reports
 * clicks through the shared messenger. A click toggles IsSelected, which sends a
 * DirectoryItemClickMessage, and then calls the DoClick hook. A double click sends a
 * DirectoryItemDoubleClickMessage and then calls DoDoubleClick, so the listener acts before any
 * subclass hook runs.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;

namespace Flow_Capture_Connect.UI.Elements.FileExplorer.Internal
{
    public class DirectoryItemViewModel : ObservableObject
    {
        private readonly IMessenger _messenger;
        private string _displayName;
        private bool _isSelected;

        public string Id { get; set; }

        public object Data { get; set; }

        public string DisplayName
        {
            get => _displayName;
            set => SetProperty(ref _displayName, value);
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // The message is sent on every assignment, even when the value is unchanged,
                // because the result of SetProperty is not checked.
                SetProperty(ref _isSelected, value);
                _messenger.Send(new DirectoryItemClickMessage(this));
            }
        }

        public ICommand ClickCommand { get; }
        public ICommand DoubleClickCommand { get; }

        public DirectoryItemViewModel(IMessenger messenger)
        {
            _messenger = messenger;

            ClickCommand = new RelayCommand(Click);
            DoubleClickCommand = new RelayCommand(DoubleClick);
        }

        private void Click()
        {
            IsSelected = !IsSelected;
            DoClick();
        }

        private void DoubleClick()
        {
            _messenger.Send(new DirectoryItemDoubleClickMessage(this));
            DoDoubleClick();
        }

        protected virtual void DoClick() { }

        protected virtual void DoDoubleClick() { }
    }
}

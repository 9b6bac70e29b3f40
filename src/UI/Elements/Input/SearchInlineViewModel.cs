using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Elements.Input
{
    /// <summary>
    /// ViewModel for an inline search input field
    /// </summary>
    public class SearchInlineViewModel : ObservableObject
    {
        private readonly Func<string, bool> _searchFunc;
        private string _searchText;
        private bool _searchEnabled;

        /// <summary>
        /// Inline search
        /// </summary>
        /// <param name="searchFunc">A function to run on `SearchText` change with `SearchText` as parameter</param>
        public SearchInlineViewModel(Func<string, bool> searchFunc)
        {
            _searchFunc = searchFunc;
            // The search function is stored first, so this initial assignment already calls it
            // with an empty string.
            SearchText = string.Empty;
            CancelCommand = new RelayCommand(Cancel);
        }

        /// <summary>
        /// Command to cancel the search
        /// </summary>
        /// <remarks>
        /// This command clears the value of `SearchText`
        /// </remarks>
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Text value of the search-box
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                SetProperty(ref _searchText, value);
                // SearchEnabled is recomputed before the callback runs, so the callback sees it up
                // to date.
                SearchEnabled = !String.IsNullOrEmpty(value);
                // The callback runs on every assignment, including the empty string set in the
                // constructor and by Cancel; its return value is ignored.
                _searchFunc?.Invoke(SearchText);
            }
        }

        /// <summary>
        /// Search enabled
        /// </summary>
        /// <remarks>
        /// `SearchEnabled` is enabled whenever the `SearchText`-value is not empty.
        /// </remarks>
        public bool SearchEnabled
        {
            get => _searchEnabled;
            set => SetProperty(ref _searchEnabled, value);
        }

        /// <summary>
        /// Cancels the search-box
        /// </summary>
        public void Cancel()
        {
            SearchText = string.Empty;
        }
    }
}

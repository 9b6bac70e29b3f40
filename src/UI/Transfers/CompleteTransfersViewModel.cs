/*
 * Holds the CompleteItemViewModel rows for finished batches inside an expander panel. The
 * constructor stores the messenger and calls the base ShowHidePanel once; nothing in this class
 * adds to or removes from Items.
 */
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.UI.Client;
using SolroVan;
using System.Collections.ObjectModel;
using System.Timers;

namespace Flow_Capture_Connect.UI.Transfers
{
    /// <summary>
    /// Panel listing finished batches; _transfersModuleViewModel and TIME_INTERVAL are never used here.
    /// </summary>
    public class CompleteTransfersViewModel : ExpanderPanelViewModel
    {
        private readonly TransfersModuleViewModel _transfersModuleViewModel;
        protected const int TIME_INTERVAL = 1000;
        private IMessenger _messenger;
        /// <summary>
        /// An ObservableCollection, so bound views update on each add or remove made by other code.
        /// </summary>
        public ObservableCollection<CompleteItemViewModel> Items { get; } = new ObservableCollection<CompleteItemViewModel>();
       
        public CompleteTransfersViewModel(IMessenger messenger)
        {
            _messenger = messenger;
            ShowHidePanel();
            
        }
    }
}

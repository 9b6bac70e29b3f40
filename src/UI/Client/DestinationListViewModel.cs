/*
 * Backs a WPF panel that lists stream destinations and the sources that can be attached to them.
 * The constructor subscribes to seven message types and sets up a five-second timer that stays off
 * until started. Each tick refreshes the source list on a background task, unless a refresh is
 * already running, and then rebuilds the filtered Sources collection on the UI thread. Commands
 * and message handlers share SelectedDestination, AddStreamButtonVisible and AddStreamPanelVisible
 * to switch between a destination's source panel and the add-stream panel. Adds and deletes go
 * through StreamConfigurationModel's shared streamContext and then write the config file.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.DependencyInjection;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Timers;

namespace Flow_Capture_Connect.UI.Client
{
    public class DestinationListViewModel :  ObservableRecipient, IRecipient<ShowAddConnectionButtonMessage>, IRecipient<HideAddConnectionButtonMessage>, IRecipient<StreamStatusChangedMessage>, IRecipient<SourceFilterItemClickMessage>, IRecipient<DeleteDestinationMessage>, IRecipient<StreamViewPanelExpandedMessage>, IRecipient<StreamViewPanelCollapsedMessage>
    {
        /// <summary>
        /// Repeats on every interval once started; EnsurePolling and StopPolling only start and
        /// stop it.
        /// </summary>
        private System.Timers.Timer _timer;
        private readonly IMessenger _messenger;
        /// <summary>
        /// Set before Task.Run and cleared in its finally block, so a tick that fires while a poll
        /// is still running returns without starting a second one.
        /// </summary>
        private bool _isPolling;

        /// <summary>
        /// One DestinationViewModel per output id, rebuilt from the model by UpdateOutputList.
        /// </summary>
        public ObservableCollection<DestinationViewModel> OutputIds { private set; get; } = new ObservableCollection<DestinationViewModel>();
        public ObservableCollection<SourceFilterItemViewModel> SourceFilterItems { private set; get; } = new ObservableCollection<SourceFilterItemViewModel>();

        /// <summary>
        /// Milliseconds between polls, so a tick fires every five seconds.
        /// </summary>
        protected const int TIME_INTERVAL = 5000;

        SourceFilterItemViewModel _sourceFilter;
        bool _showFilterDropDown;
        bool _addStreamPanelVisible;
        bool _AddStreamButtonVisible;

        int numGridColumns = 2;
        /// <summary>
        /// Sources is the filtered list shown to the user; _settingsSourceList holds every source
        /// from the last fill and is what FilterSource draws from.
        /// </summary>
        public ObservableCollection<SourceViewModel> Sources { get; set; } = new ObservableCollection<SourceViewModel>();
        List<SourceViewModel> _settingsSourceList = new List<SourceViewModel>();
        SourceViewModel _selectedSource;

        bool _canAddSource;

        /// <summary>
        /// Starting row count; FilterSource never sets it below this.
        /// </summary>
        int numGridRows = 3;

        public DestinationListViewModel(IMessenger messenger)
        {
            _messenger = messenger;
            _messenger.Register<ShowAddConnectionButtonMessage>(this);
            _messenger.Register<HideAddConnectionButtonMessage>(this);
            _messenger.Register<StreamStatusChangedMessage>(this);
            _messenger.Register<SourceFilterItemClickMessage>(this);
            _messenger.Register<DeleteDestinationMessage>(this);
            _messenger.Register<StreamViewPanelExpandedMessage>(this);
            _messenger.Register<StreamViewPanelCollapsedMessage>(this);

            _timer = new System.Timers.Timer();
            _timer.AutoReset = true;
            _timer.Interval = TIME_INTERVAL;
            _timer.Elapsed += OnElapsed;
            // Created disabled, so nothing polls until EnsurePolling is called.
            _timer.Enabled = false;

            // No destination is selected yet, and the AddStreamButtonVisible setter stores false
            // without one anyway.
            AddStreamButtonVisible = false;
            AddStreamPanelVisible = false;

            AddSourceCommand = new RelayCommand(AddSource);
            CancelCommand = new RelayCommand(Cancel);
            ShowAddStreamPanelCommand = new RelayCommand(ShowAddStreamPanel);
            ShowFilterSourceCommand = new RelayCommand(ShowFilterSource);

            // Values are compared with each source's lowercased SourceType in FilterSource, except
            // "all", which lets every source through.
            SourceFilterItems.Add(new SourceFilterItemViewModel() { DisplayName = "All Sources", Value = "all", IsSelected = true });
            SourceFilterItems.Add(new SourceFilterItemViewModel() { DisplayName = "Displays", Value = "display" });
            SourceFilterItems.Add(new SourceFilterItemViewModel() { DisplayName = "Windows", Value = "window" });
            SourceFilterItems.Add(new SourceFilterItemViewModel() { DisplayName = "NDI", Value = "ndi" });
            SourceFilterItems.Add(new SourceFilterItemViewModel() { DisplayName = "DeckLink", Value = "decklink" });

            // Starts on "All Sources", so the first filtering shows the whole list.
            SourceFilter = SourceFilterItems[0];
        }

        public SourceFilterItemViewModel SourceFilter
        {
            get { return _sourceFilter; }

            set { SetProperty(ref _sourceFilter, value); }
        }

        public bool ShowFilterDropDown
        {
            get { return _showFilterDropDown; }

            set { SetProperty(ref _showFilterDropDown, value); }
        }

        private void OnElapsed(Object sender, ElapsedEventArgs e)
        {
            if (_isPolling)
            {
                return;
            }

            _isPolling = true;
            // System.Timers.Timer raises Elapsed on a pool thread; Task.Run hands the poll off and
            // returns at once.
            Task.Run(() =>
            {
                try
                {
                    MileTraModel.RegisterSignalHandlers();
                    PollTheSources();
                }
                finally
                {
                    _isPolling = false;
                }
            });
        }

        /// <summary>
        /// Runs on the background task; the model refresh happens here, while the bound collections
        /// and properties change only inside Dispatcher.Invoke, which blocks this task until the UI
        /// work completes.
        /// </summary>
        private void PollTheSources()
        {
            // Request Sources list.
            StreamConfigurationModel.UpdateSourcesAndOutputs(StreamConfigurationModel.streamContext);

            // Update UI.
            Application.Current.Dispatcher.Invoke(() =>
            {
                if (SelectedDestination != null)
                {
                    SelectedDestination.UpdateSources();
                }

                // The id is captured before refilling because FillStreamSourceList replaces every
                // SourceViewModel, so the old object no longer matches any list item.
                string previouslySelectedSourceID = "";
                if (this.SelectedSource != null)
                {
                    previouslySelectedSourceID = this.SelectedSource.SourceId;
                }

                FillStreamSourceList();
                FilterSource(SourceFilter);

                // Reselects by id among the new objects, with the last match winning; if none
                // matches, SelectedSource stays the earlier object.
                foreach (var source in _settingsSourceList)
                {
                    if (source.SourceId == previouslySelectedSourceID)
                    {
                        this.SelectedSource = source;
                    }
                }
            });
        }

        public void UpdateOutputList()
        {
            string[] ids = StreamConfigurationModel.GetOutputIds(StreamConfigurationModel.streamContext);

            OutputIds.Clear();
            // The old destinations are discarded, so none stays selected and nothing is offered
            // to add a source to.
            SelectedDestination = null;
            AddStreamButtonVisible = false;
            AddStreamPanelVisible = false;
            foreach (string id in ids)
            {
                OutputIds.Add(new DestinationViewModel(id));
            }
        }

        public void EnsurePolling()
        {
            _timer.Start();
        }

        public void StopPolling()
        {
            _timer.Stop();
        }

        /// <summary>
        /// Rebuilds only the unfiltered list; Sources stays unchanged until FilterSource runs.
        /// </summary>
        private void FillStreamSourceList()
        {
            string[] ids = StreamConfigurationModel.GetSourceIds(StreamConfigurationModel.streamContext);

            _settingsSourceList.Clear();
            for (int i = 0; i < ids.Length; ++i)
            {
                _settingsSourceList.Add(new SourceViewModel(ids[i]));
            }
        }

        public ICommand AddSourceCommand { get;  }
        public ICommand CancelCommand { get;  }
        public ICommand ShowAddStreamPanelCommand { get;  }
        public ICommand ShowFilterSourceCommand { get;  }

        private void ShowFilterSource()
        {
            ShowFilterDropDown = !ShowFilterDropDown;
        }

        /// <summary>
        /// filterObj must be a non-null SourceFilterItemViewModel, because filter.Value is read for
        /// every source.
        /// </summary>
        private void FilterSource(object filterObj)
        {
            SourceFilterItemViewModel filter = filterObj as SourceFilterItemViewModel;

            Sources.Clear();

            foreach (SourceViewModel source in _settingsSourceList)
            {
                if (string.Equals(filter.Value, "all"))
                { 
                    Sources.Add(source);
                }
                else if (string.Equals(source.SourceType.ToLowerInvariant(), filter.Value))
                {
                    Sources.Add(source);
                }
            }
            
            // With two columns, 7 sources give (7 + 1) / 2 = 4 rows, while 3 sources give 2, which
            // is raised to the minimum of 3.
            this.NumGridRows = Math.Max(3, (Sources.Count() + 1) / NumGridColumns);
        }

        /// <summary>
        /// Needs both SelectedSource and SelectedDestination to be set. It links the source to the
        /// destination's AssetName, saves the config, then has the destination reread its sources
        /// and show them again.
        /// </summary>
        private void AddSource()
        {
            AddStreamPanelVisible = false;
            // Comes out true, since a destination must be selected for this command to work.
            AddStreamButtonVisible = true;
            StreamConfigurationModel.AddOutputToSource(StreamConfigurationModel.streamContext, SelectedSource.SourceId, SelectedDestination.AssetName);
            StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
            SelectedDestination.FillStreamSources();
            SelectedDestination.ShowSourcesPanel = true;
        }
        /// <summary>
        /// Leaves the add-stream panel without changing the configuration and returns to the
        /// selected destination's sources.
        /// </summary>
        private void Cancel()
        {
            if(SelectedDestination != null)
            {
                SelectedDestination.ShowSourcesPanel = true;
            }
            AddStreamPanelVisible = false;
            AddStreamButtonVisible = true;
        }
        /// <summary>
        /// Refreshes the model synchronously on the UI thread and hides the destination's sources
        /// before the picker is shown.
        /// </summary>
        private void ShowAddStreamPanel()
        {
            if (SelectedDestination != null)
            {
                SelectedDestination.ShowSourcesPanel = false;
            }
            StreamConfigurationModel.UpdateSourcesAndOutputs(StreamConfigurationModel.streamContext);
            FillStreamSourceList();
            SetFilterSourceToAll();
            AddStreamPanelVisible = true;
            AddStreamButtonVisible = false;
            // Clearing the selection also sets CanAddSource to false until the user picks a
            // source.
            SelectedSource = null;
        }
        /// <summary>
        /// Routes through the same handler a filter click uses, so the IsSelected flags,
        /// SourceFilter, Sources and the closed drop-down all update together.
        /// </summary>
        private void SetFilterSourceToAll() 
        {
            SourceFilterItemClickMessage sourceFilterItemClickMessage = new SourceFilterItemClickMessage(SourceFilterItems.FirstOrDefault(x => x.Value == "all"));
            Receive(sourceFilterItemClickMessage);
        }

        public void ShowAllOutputs()
        {
            foreach (var destination in OutputIds)
            {
                destination.IsVisible = true;
            }
        }
        
        public DestinationViewModel SelectedDestination { get; protected set; }

        /// <summary>
        /// Selects the destination the message carries. It is assigned first so the
        /// AddStreamButtonVisible setter lets true through.
        /// </summary>
        public void Receive(HideAddConnectionButtonMessage message)
        {
            SelectedDestination = message.Value as DestinationViewModel;
            AddStreamButtonVisible = true;
        }

        public void Receive(ShowAddConnectionButtonMessage message)
        {
            AddStreamPanelVisible = false;
            AddStreamButtonVisible = false;
        }

        /// <summary>
        /// The config file is written only when the model reports the output was removed from the
        /// server.
        /// </summary>
        public void Receive(DeleteDestinationMessage message)
        {
            DestinationViewModel destination = message.Value as DestinationViewModel;

            // Save the configuration if the destination was removed from the server
            bool destinationRemovedFromServer = StreamConfigurationModel.DeleteOutputStream(StreamConfigurationModel.streamContext, destination.AssetName);
            if (destinationRemovedFromServer) 
            {
                StreamConfigurationModel.UpdateConfigFile(StreamConfigurationModel.streamContext);
            }

            // Read before DeleteDestination, which clears SelectedDestination when it matches.
            bool wasSelected = this.SelectedDestination == destination;
            DeleteDestination(destination);
            ShowAllOutputs();
            AddStreamButtonVisible = false;
            AddStreamPanelVisible = false;
            if (OutputIds.Count == 0 || wasSelected)
            {
                // This class is registered on _messenger for this message, so its own handler also
                // runs and hides the panel and button again.
                _messenger.Send(new ShowAddConnectionButtonMessage());
            }
        }
        /// <summary>
        /// The destination's streaming flag comes from its own sources, while the activated or
        /// deactivated message depends on the model's count of active streams across all
        /// destinations.
        /// </summary>
        public void Receive(StreamStatusChangedMessage message)
        {

            StreamViewModel changed = message.Value as StreamViewModel;

            var destination = OutputIds.FirstOrDefault(x => x.AssetName == changed.DestinationId);
            if (destination != null)
            {
                destination.IsStreaming = destination.StreamSources.Any(x => x.IsStreaming);
            }
            bool anyStreaming = StreamConfigurationModel.GetNumActiveStreams(StreamConfigurationModel.streamContext) > 0;
            // Sends through the messenger from the application's service provider, not the one
            // passed to the constructor.
            var messenger = App.Current.Services.GetRequiredService<IMessenger>();
            if(anyStreaming)
                messenger.Send(new StreamingActivatedMessage());
            else
                messenger.Send(new StreamingDeactivatedMessage());
        }

        public bool AddStreamPanelVisible
        {
            get { return _addStreamPanelVisible; }
            set { SetProperty(ref _addStreamPanelVisible, value); }
        }
        /// <summary>
        /// The selection is cleared before removal so it never points at a destination that is no
        /// longer listed; polling is then started.
        /// </summary>
        public void DeleteDestination(DestinationViewModel item)
        {
            if (SelectedDestination == item)
            {
                SelectedDestination = null;
            }
            OutputIds.Remove(item);
            EnsurePolling();
        }

        /// <summary>
        /// Matches by reference: only the clicked item becomes selected and filtered on. An item
        /// that is not in SourceFilterItems leaves all of them deselected and Sources unchanged.
        /// </summary>
        public void Receive(SourceFilterItemClickMessage message)
        {
            SourceFilterItemViewModel itemClicked = message.Value as SourceFilterItemViewModel;
            
            foreach(var item in SourceFilterItems)
            {
                if (item == itemClicked){
                    item.IsSelected = true;
                    SourceFilter = item;
                    FilterSource(item);
                }
                else
                {
                    item.IsSelected = false;
                }
            }

            ShowFilterDropDown = false;
        }

        /// <summary>
        /// Hidden while the stream view is expanded and offered again when it collapses, if a
        /// destination is selected.
        /// </summary>
        public void Receive(StreamViewPanelExpandedMessage message)
        {
            AddStreamButtonVisible = false;
        }

        public void Receive(StreamViewPanelCollapsedMessage message)
        {
            AddStreamButtonVisible = true;
        }
        /// <summary>
        /// Because of the mask in the setter, assigning true with no selected destination stores
        /// false, and a later selection does not raise it until something assigns true again.
        /// </summary>
        public bool AddStreamButtonVisible
        {
            get { return _AddStreamButtonVisible; }
            // Offered only while a destination is selected, the one a source is added to.
            set { SetProperty(ref _AddStreamButtonVisible, value && SelectedDestination != null); }
        }
        public int NumGridColumns { 
            get { return numGridColumns; }
            set { SetProperty(ref numGridColumns, value); }
        }
        /// <summary>
        /// CanAddSource follows every assignment, true only for a non-null source.
        /// </summary>
        public SourceViewModel SelectedSource 
        { 
            get { return _selectedSource; } 
            set { 
                SetProperty(ref _selectedSource, value);
                this.CanAddSource = value != null;
            } 
        }
        /// <summary>
        /// Set by FilterSource from the number of visible sources and NumGridColumns.
        /// </summary>
        public int NumGridRows
        {
            get { return numGridRows; }
            set { SetProperty(ref numGridRows, value); }
        }
        public bool CanAddSource { 
            get { return _canAddSource; }
            set { SetProperty(ref _canAddSource, value); }
        }
    }
}

/*
 * Coordinates the live streams page. On activation it refreshes the destination list, starts its
 * polling and decides whether the new-connection panel or the add button shows; on deactivation it
 * stops both. Through the messenger it hears when the panel is closed, a connection is added, the
 * button is asked back, or a source is removed from a destination. Showing or hiding the panel
 * always flips the button the other way and starts or stops the panel's work.
 */
using System.Threading;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Services;

namespace Flow_Capture_Connect.UI.Client;

/// <summary>
/// The live streams page: the destinations with their sources, and the new-connection panel that
/// pairs a new destination.
/// </summary>
public class LiveStreamsViewModel : ObservableObject,
                                    IActivable,
                                    IRecipient<HideNewConnectionViewMessage>,
                                    IRecipient<StreamConnectionAddedMessage>,
                                    IRecipient<ShowAddConnectionButtonMessage>,
                                    IRecipient<DeleteDestinationSourceMessage>
{
    // The context of the thread that built this view model: the UI thread's in the app.
    private readonly SynchronizationContext _uiContext = SynchronizationContext.Current;
    private bool _addConnectionButtonVisible;

    public AddNewConnectionViewModel AddNewConnection { get; }
    public DestinationListViewModel DestinationList { get; }

    public bool AddConnectionButtonVisible
    {
        get => _addConnectionButtonVisible;
        set => SetProperty(ref _addConnectionButtonVisible, value);
    }

    public ICommand ShowNewConnectionCommand { get; }

    public LiveStreamsViewModel(IMessenger messenger, AddNewConnectionViewModel addNewConnection, DestinationListViewModel destinationList)
    {
        AddNewConnection = addNewConnection;
        DestinationList = destinationList;
        messenger.Register<HideNewConnectionViewMessage>(this);
        messenger.Register<StreamConnectionAddedMessage>(this);
        messenger.Register<ShowAddConnectionButtonMessage>(this);
        messenger.Register<DeleteDestinationSourceMessage>(this);

        ShowNewConnectionCommand = new RelayCommand(ShowNewConnection);
    }

    public Task ActivateAsync(object parameter)
    {
        DestinationList.UpdateOutputList();
        DestinationList.EnsurePolling();
        // With no destinations yet, the panel opens straight away and the button stays hidden;
        // with one or more, only the button shows.
        if (DestinationList.OutputIds.Count == 0)
        {
            ShowNewConnection();
        }
        else
        {
            AddConnectionButtonVisible = true;
        }
        return Task.CompletedTask;
    }

    public Task DesactivateAsync()
    {
        DestinationList.StopPolling();
        // Hiding here also stops the panel's work and leaves the button visible for the next
        // activation.
        HideNewConnection();
        return Task.CompletedTask;
    }

    private void ShowNewConnection()
    {
        AddConnectionButtonVisible = false;
        AddNewConnection.IsVisible = true;
        AddNewConnection.Start();
    }

    private void HideNewConnection()
    {
        AddNewConnection.IsVisible = false;
        AddNewConnection.Stop();
        AddConnectionButtonVisible = true;
    }

    public void Receive(HideNewConnectionViewMessage message)
    {
        HideNewConnection();
    }

    /// <summary>
    /// Sent from the pairing timer's thread: the panel and the list change on the UI thread.
    /// </summary>
    public void Receive(StreamConnectionAddedMessage message)
    {
        void Added()
        {
            HideNewConnection();
            DestinationList.UpdateOutputList();
        }

        // Without a captured context the work runs on the calling thread; otherwise Send blocks
        // the caller until the UI thread has finished it.
        if (_uiContext == null)
        {
            Added();
        }
        else
        {
            _uiContext.Send(_ => Added(), null);
        }
    }

    public void Receive(ShowAddConnectionButtonMessage message)
    {
        AddConnectionButtonVisible = true;
    }

    public void Receive(DeleteDestinationSourceMessage message)
    {
        // The message value must be a StreamViewModel, or this cast throws.
        var stream = (StreamViewModel)message.Value;
        IntPtr engine = StreamConfigurationModel.streamContext;
        // The link is removed before UpdateConfigFile so that the written file already lacks it.
        StreamConfigurationModel.RemoveOutputFromSource(engine, stream.SourceId, stream.DestinationId);
        StreamConfigurationModel.UpdateConfigFile(engine);
        // The matching destination rebuilds its source list; if no listed destination has that id,
        // nothing is refreshed.
        DestinationList.OutputIds.FirstOrDefault(d => d.AssetName == stream.DestinationId)?.FillStreamSources();
    }
}

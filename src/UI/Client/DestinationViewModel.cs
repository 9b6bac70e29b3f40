/*
 * Wraps one stream output. The constructor reads its names, URL, breadcrumbs and active source
 * count from StreamConfigurationModel once, using the shared streamContext handle and the output
 * id. StreamSources is filled only on selection or by an explicit FillStreamSources call.
 * UpdateSources refreshes each listed source and the count in place. Selecting and deleting are
 * announced through the app's IMessenger so that other view models react.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Microsoft.Extensions.DependencyInjection;

namespace Flow_Capture_Connect.UI.Client;

/// <summary>
/// One output (destination) of the stream configuration and the streams sent to it. AssetName
/// holds the output id, which is what the engine takes as the destination id.
/// </summary>
public class DestinationViewModel : ObservableObject
{
    private bool _isVisible = true;
    private bool _isStreaming;
    private bool _showSourcesPanel;
    private int _numActiveSources;

    public string AssetName { get; }
    public string AssetDisplayName { get; }
    public string ProductionName { get; }
    public string FolderName { get; }
    public string RegistrationName { get; }
    public string BaseUrl { get; }
    public string[] Breadcrumbs { get; }

    public ObservableCollection<StreamViewModel> StreamSources { get; } = new ObservableCollection<StreamViewModel>();

    public ICommand SelectCommand { get; }
    public ICommand DeleteCommand { get; }

    public DestinationViewModel(string outputId)
    {
        // Every read below uses this same handle, so the values describe the output as the engine
        // holds it at construction time.
        IntPtr handle = StreamConfigurationModel.streamContext;
        AssetName = outputId;
        AssetDisplayName = StreamConfigurationModel.GetAssetNameForOutputId(handle, outputId);
        ProductionName = StreamConfigurationModel.GetProductionNameForOutputId(handle, outputId);
        FolderName = StreamConfigurationModel.GetFolderNameForOutputId(handle, outputId);
        RegistrationName = StreamConfigurationModel.GetRegistrationNameForOutputId(handle, outputId);
        BaseUrl = StreamConfigurationModel.GetBaseUrlForOutputId(handle, outputId);
        Breadcrumbs = StreamConfigurationModel.GetBreadcrumbsForOutputId(handle, outputId);
        NumActiveSources = StreamConfigurationModel.GetNumActiveSourcesForOutputId(handle, outputId);
        // Derived once here from the count: 2 active sources gives true, and 0 gives false.
        IsStreaming = NumActiveSources > 0;

        SelectCommand = new RelayCommand(Select);
        DeleteCommand = new RelayCommand(Delete);
    }

    public bool IsVisible
    {
        get => _isVisible;
        set => SetProperty(ref _isVisible, value);
    }

    public bool IsStreaming
    {
        get => _isStreaming;
        set => SetProperty(ref _isStreaming, value);
    }

    public bool ShowSourcesPanel
    {
        get => _showSourcesPanel;
        set => SetProperty(ref _showSourcesPanel, value);
    }

    public int NumActiveSources
    {
        get => _numActiveSources;
        set => SetProperty(ref _numActiveSources, value);
    }

    /// <summary>
    /// Rebuilds StreamSources from the sources linked to this output; their state is refreshed by
    /// the next UpdateSources.
    /// </summary>
    public void FillStreamSources()
    {
        StreamSources.Clear();
        // Each source id becomes a StreamViewModel that also carries this output's id, so the
        // source knows its destination.
        foreach (string sourceId in StreamConfigurationModel.GetSourceIdsForOutputId(StreamConfigurationModel.streamContext, AssetName))
        {
            StreamSources.Add(new StreamViewModel(sourceId, AssetName));
        }
    }

    /// <summary>
    /// Refreshes every listed source, then re-reads the active count from the engine. Sources
    /// linked in the engine after the last FillStreamSources are not added here.
    /// </summary>
    public void UpdateSources()
    {
        foreach (var source in StreamSources)
        {
            source.Update();
        }
        NumActiveSources = StreamConfigurationModel.GetNumActiveSourcesForOutputId(StreamConfigurationModel.streamContext, AssetName);
    }

    private void Select()
    {
        // The add-connection button is hidden before the sources are loaded and the panel is
        // shown.
        App.Current.Services.GetRequiredService<IMessenger>().Send(new HideAddConnectionButtonMessage(this));
        FillStreamSources();
        ShowSourcesPanel = true;
    }

    private void Delete()
    {
        // Only announces the deletion; this view model changes none of its own state.
        App.Current.Services.GetRequiredService<IMessenger>().Send(new DeleteDestinationMessage(this));
    }
}

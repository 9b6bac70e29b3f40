/*
 * Drives the main window. The toolbar items are enabled from the feature flags of
 * DormebexConnectFeaturesModel, with the live streams item checked first. The messenger delivers
 * toolbar clicks and the start and stop of streaming. A click unchecks every other item and, for
 * the live streams or transfers item, navigates to that page; IsLive follows the last streaming
 * message received.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Services;

namespace Flow_Capture_Connect.UI.Client;

/// <summary>
/// The main window's title bar, toolbar and live indicator; the live streams page shows first.
/// </summary>
public class MainWindowViewModel : ObservableObject,
                                   IRecipient<ToolBarItemClickMessage>,
                                   IRecipient<StreamingActivatedMessage>,
                                   IRecipient<StreamingDeactivatedMessage>
{
    private readonly INavigationService _navigationService;
    private bool _isLive;

    public TitleBarViewModel TitleBar { get; }
    public ToolBarItemViewModel LiveStreamsItem { get; } = new();
    public ToolBarItemViewModel TransfersItem { get; } = new();
    public AppMenuToolbarItemViewModel AppMenuItem { get; }

    public bool IsLive
    {
        get { return _isLive; }
        set { SetProperty(ref _isLive, value); }
    }

    public MainWindowViewModel(IMessenger messenger, INavigationService navigationService,
        TitleBarViewModel titleBar, AppMenuToolbarItemViewModel appMenuItem)
    {
        _navigationService = navigationService;
        TitleBar = titleBar;
        AppMenuItem = appMenuItem;

        var features = DormebexConnectFeaturesModel.dormebexConnectFeaturesModel;
        LiveStreamsItem.Enabled = features.LiveStreamingEnabled;
        TransfersItem.Enabled = features.TransferEnabled;
        // The app menu is enabled whatever the flags say.
        AppMenuItem.Enabled = true;
        LiveStreamsItem.IsChecked = true;

        messenger.Register<ToolBarItemClickMessage>(this);
        messenger.Register<StreamingActivatedMessage>(this);
        messenger.Register<StreamingDeactivatedMessage>(this);
    }

    public void Receive(ToolBarItemClickMessage message)
    {
        // The clicked item is skipped, and its own checked state is not set here.
        foreach (var item in new[] { LiveStreamsItem, TransfersItem, AppMenuItem })
        {
            if (item != message.Value)
            {
                item.IsChecked = false;
            }
        }

        // An app menu click matches neither branch, so for it only the unchecking happens.
        if (message.Value == LiveStreamsItem)
        {
            // The navigation task is not awaited, so Receive returns before the navigation
            // completes.
            _navigationService.NavigateAsync("LiveStreamsView", null);
        }
        else if (message.Value == TransfersItem)
        {
            _navigationService.NavigateAsync("TransfersModuleView", null);
        }
    }

    public void Receive(StreamingActivatedMessage message)
    {
        IsLive = true;
    }

    public void Receive(StreamingDeactivatedMessage message)
    {
        IsLive = false;
    }
}

/*
 * Represents one breadcrumb entry with its display data, parent link and click command. A click
 * sends BreadcrumbItemClickMessage carrying this item through the messenger taken from the
 * application's services. Whatever recipient is registered for that message handles the click.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Microsoft.Extensions.DependencyInjection;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Client;

public class BreadcrumbItemViewModel : ObservableObject
{
    private readonly IMessenger _messenger;
    public string Id { get; set; }
    public string Title { get; set; }

    public BreadcrumbItemType Type { get; set; }
    public object Data { get; set; }
    public string ImagePath { get; set; }

    public BreadcrumbItemViewModel Parent { get; set; }
    public bool LastItem { get; set; }

    public ICommand ClickCommand { get; }

    public BreadcrumbItemViewModel(IMessenger messenger)
    {
        _messenger = messenger;
        ClickCommand = new RelayCommand(Click);
    }

    private void Click()
    {
        App.Current.Services.GetRequiredService<IMessenger>().Send(new BreadcrumbItemClickMessage(this));
    }
}

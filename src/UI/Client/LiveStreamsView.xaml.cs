/*
 * Builds the live streams view and binds it to the LiveStreamsViewModel resolved from the app's
 * services.
 */
using System.Windows.Controls;
using Microsoft.Extensions.DependencyInjection;

namespace Flow_Capture_Connect.UI.Client;

public partial class LiveStreamsView : UserControl
{
    public LiveStreamsView()
    {
        InitializeComponent();

        DataContext = App.Current.Services.GetRequiredService<LiveStreamsViewModel>();
    }
}

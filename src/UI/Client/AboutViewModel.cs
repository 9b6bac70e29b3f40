/*
 * Shows the build version and asks MileTraModel.MileTra_CheckVersion for the latest version each
 * time the page is activated. It turns that answer into bindable properties and a status text.
 * When the answer says an update is required, the flag is also passed to SolroVanModel and to the
 * shared app menu item injected in the constructor. DownloadCommand opens the UpdateUrl from the
 * last check with the system shell.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Resources;
using Flow_Capture_Connect.Services;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Client;

/// <summary>
/// The build version and, on each activation, the service's answer on whether it is current.
/// </summary>
public class AboutViewModel : ObservableObject, IActivable
{
    private readonly AppMenuToolbarItemViewModel _appMenu;
    private string _versionStatus;
    private string _latestVersion;
    private string _updateUrl;
    private bool _updateAvailable;

    public string BuildVersion { get; } =
        string.Format(Strings.BuildVersion, typeof(AboutViewModel).Assembly.GetName().Version);

    public string VersionStatus
    {
        get { return _versionStatus; }
        set { SetProperty(ref _versionStatus, value); }
    }

    public string LatestVersion
    {
        get { return _latestVersion; }
        set { SetProperty(ref _latestVersion, value); }
    }

    public string UpdateUrl
    {
        get { return _updateUrl; }
        set { SetProperty(ref _updateUrl, value); }
    }

    public bool UpdateAvailable
    {
        get { return _updateAvailable; }
        set { SetProperty(ref _updateAvailable, value); }
    }

    public ICommand DownloadCommand { get; }

    public AboutViewModel(AppMenuToolbarItemViewModel appMenu)
    {
        _appMenu = appMenu;
        DownloadCommand = new RelayCommand(Download);
    }

    public Task ActivateAsync(object parameter)
    {
        var version = MileTraModel.MileTra_CheckVersion();
        // On a null answer every property keeps the value it had after the previous activation.
        if (version != null)
        {
            LatestVersion = version.LatestVersion;
            UpdateUrl = version.UpdateUrl;
            UpdateAvailable = version.UpdateAvailable;
            // A required update outranks an available one: UpdateRequired true with
            // UpdateAvailable true gives the force-update text.
            string status = version.UpdateRequired ? Strings.VersionStatusForceUpdate
                : version.UpdateAvailable ? Strings.VersionStatusOutdated : Strings.VersionStatusUpToDate;
            // The texts mark their line break as <br/>.
            VersionStatus = status.Replace("<br/>", "\n");
            // This code only sets the flags to true and never clears them.
            if (version.UpdateRequired)
            {
                SolroVanModel.SetForceUpdateRequired(true);
                _appMenu.UpdateRequired = true;
            }
        }
        return Task.CompletedTask;
    }

    public Task DesactivateAsync()
    {
        return Task.CompletedTask;
    }

    private void Download()
    {
        Process.Start(new ProcessStartInfo(UpdateUrl) { UseShellExecute = true });
    }
}

/*
 * Runs the device sign-in. Activation remembers the page to return to and starts a login. The
 * login fetches a device object from MileTraModel, shows its code and address, and polls in the
 * background until the device token is accepted. Each new login cancels the earlier poll, and
 * deactivation cancels the current one.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Services;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Client;

/// <summary>
/// Device sign-in: shows the issued code and address, polls until the user has signed in, then
/// returns to the page given on activation.
/// </summary>
public class LoginViewModel : ObservableObject, IActivable
{
    /// <summary>
    /// Milliseconds between token checks, which is five seconds.
    /// </summary>
    private const int POLL_INTERVAL = 5000;
    private readonly INavigationService _navigationService;
    private CancellationTokenSource _polling;
    private string _returnView;
    private string _userCode;
    private string _verificationUri;

    public string UserCode
    {
        get { return _userCode; }
        set { SetProperty(ref _userCode, value); }
    }

    public string VerificationUri
    {
        get { return _verificationUri; }
        set { SetProperty(ref _verificationUri, value); }
    }

    public ICommand RetryCommand { get; }
    public ICommand OpenVerificationUriCommand { get; }

    public LoginViewModel(INavigationService navigationService)
    {
        _navigationService = navigationService;
        RetryCommand = new RelayCommand(StartLogin);
        OpenVerificationUriCommand = new RelayCommand(OpenVerificationUri);
    }

    public Task ActivateAsync(object parameter)
    {
        // Stored as text for NavigateAsync; a null parameter gives a null target.
        _returnView = parameter?.ToString();
        StartLogin();
        return Task.CompletedTask;
    }

    public Task DesactivateAsync()
    {
        _polling?.Cancel();
        return Task.CompletedTask;
    }

    private void StartLogin()
    {
        // Cancelling first makes an earlier poll return at its wait instead of looping on with an
        // old device code.
        _polling?.Cancel();
        _polling = new CancellationTokenSource();

        var device = MileTraModel.GetAuthenticationDeviceObject();
        UserCode = device?.UserCode;
        VerificationUri = device?.VerificationUri;
        // Without a device object, the code and address are cleared and no poll starts. The poll
        // task is not awaited, so StartLogin returns at once.
        if (device != null) _ = PollUntilSignedInAsync(device.DeviceCode, _polling.Token);
    }

    private async Task PollUntilSignedInAsync(string deviceCode, CancellationToken token)
    {
        // The token is checked before the first wait, so a sign-in that has already finished
        // navigates without delay.
        while (!MileTraModel.MileTra_AuthenticateDeviceToken(deviceCode))
        {
            try
            {
                await Task.Delay(POLL_INTERVAL, token);
            }
            catch (TaskCanceledException)
            {
                // A cancelled wait ends the poll without updating the context or navigating.
                return;
            }
        }

        SolroVanModel.SolroVan_UpdateContext(MileTraModel.mileTraContext);
        await _navigationService.NavigateAsync(_returnView, null);
    }

    private void OpenVerificationUri()
    {
        Process.Start(new ProcessStartInfo(VerificationUri) { UseShellExecute = true });
    }
}

/*
 * Backs the application menu on the toolbar. It tracks whether the menu is open, whether the
 * device is signed in and whether an update is required, and exposes one command per menu entry.
 * The About, Settings and Login entries close the menu, navigate through the navigation service
 * and then run the inherited item click command with an empty string. Logout does the same and
 * then signs out. Help opens a page in the shell, and Quit closes the main window.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Services;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Client;

public class AppMenuToolbarItemViewModel : ToolBarItemViewModel
{
    private readonly INavigationService _navigationService;
    private bool _lostFocus;
    private bool _isMenuOpen;
    private bool _isNotLogged;
    private bool _isLogged;
    private bool _updateRequired;

    public bool LostFocus
    {
        get { return _lostFocus; }
        set { SetProperty(ref _lostFocus, value); }
    }

    public bool IsMenuOpen
    {
        get { return _isMenuOpen; }
        set { SetProperty(ref _isMenuOpen, value); }
    }

    public bool IsNotLogged
    {
        // Both login flags read false while an update is required, so neither signed-in nor
        // signed-out is reported then.
        get { return _isNotLogged && !UpdateRequired; }
        // Setting this flag also sets IsLogged to the opposite value, keeping the pair
        // complementary.
        protected set { SetProperty(ref _isNotLogged, value); IsLogged = !value; }
    }

    public bool IsLogged
    {
        get { return _isLogged && !UpdateRequired; }
        protected set { SetProperty(ref _isLogged, value); }
    }

    public bool UpdateRequired
    {
        get { return _updateRequired; }
        // The login flags and UpdateNotRequired are computed from _updateRequired, so their change
        // notifications must be raised here by hand.
        set { SetProperty(ref _updateRequired, value); OnPropertyChanged(nameof(IsLogged)); OnPropertyChanged(nameof(IsNotLogged)); OnPropertyChanged(nameof(UpdateNotRequired)); }
    }

    public bool UpdateNotRequired
    {
        get { return !_updateRequired; }
    }

    public ICommand ClickCommand { get; }
    public ICommand AboutCommand { get; }
    public ICommand SettingsCommand { get; }
    public ICommand HelpCommand { get; }
    public ICommand LoginCommand { get; }
    public ICommand LogoutCommand { get; }
    public ICommand QuitCommand { get; }

    public AppMenuToolbarItemViewModel(INavigationService navigationService)
    {
        _navigationService = navigationService;
        IsMenuOpen = false;
        AboutCommand = new AsyncRelayCommand(About);
        SettingsCommand = new AsyncRelayCommand(Settings);
        ClickCommand = new RelayCommand(Click);
        HelpCommand = new RelayCommand(Help);
        LoginCommand = new AsyncRelayCommand(Login);
        LogoutCommand = new AsyncRelayCommand(Logout);
        QuitCommand = new RelayCommand(Quit);
    }

    private void Click()
    {
        // Sign-in state is read again from MileTraModel on every click, before the menu is
        // toggled.
        IsNotLogged = !MileTraModel.DeviceAuthenticated();

        // When LostFocus is set, this click leaves the menu as it is. The flag is then cleared, so
        // the next click toggles the menu again.
        if (!LostFocus)
        {
            IsMenuOpen = !IsMenuOpen;
        }
        LostFocus = false;
    }

    private async Task About()
    {
        IsMenuOpen = false;
        await _navigationService.NavigateAsync("AboutView", null);
        ItemClickCommand.Execute(string.Empty);
    }

    private async Task Settings()
    {
        IsMenuOpen = false;
        await _navigationService.NavigateAsync("SettingsView", null);
        ItemClickCommand.Execute(string.Empty);
    }

    private void Help()
    {
        IsMenuOpen = false;
        Process.Start(new ProcessStartInfo("https://help.example") { UseShellExecute = true });
    }

    private async Task Login()
    {
        IsMenuOpen = false;
        // LiveStreamsView is passed to the login view as its navigation parameter.
        await _navigationService.NavigateAsync("LoginView", "LiveStreamsView");
        ItemClickCommand.Execute(string.Empty);
    }

    private async Task Logout()
    {
        IsMenuOpen = false;
        await _navigationService.NavigateAsync("LiveStreamsView", null);
        ItemClickCommand.Execute(string.Empty);
        // Sign-out runs only after navigation to the streams view and the item click have
        // finished. Both the transfer engine and the service client sign out, so the menu offers
        // Login again.
        SolroVanModel.Logout();
        MileTraModel.Disconnect();
    }

    private void Quit()
    {
        App.Current.MainWindow.Close();
    }
}

/*
 * Starts the program. The constructor builds a container of singleton services and view models.
 * Startup registers the instance, loads stream settings and asks for licence acceptance. It then
 * creates the native contexts, each fed to the next, and shows the main window on the live streams
 * view. Exit disconnects MileTra when its context is set and always destroys the stream
 * configuration.
 */
using System.Windows;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Services;
using Flow_Capture_Connect.UI.Client;
using Flow_Capture_Connect.UI.Settings;
using Flow_Capture_Connect.UI.Transfers;
using Microsoft.Extensions.DependencyInjection;

namespace Flow_Capture_Connect
{
    /// <summary>
    /// Builds the service container and starts the native engines before the main window opens.
    /// </summary>
    public partial class App : Application
    {
        /// <summary>
        /// Hides the base Current with a typed version, so callers reach Services without a cast.
        /// </summary>
        public new static App Current => (App)Application.Current;

        public IServiceProvider Services { get; }

        public App()
        {
            // The container is built in the constructor, before Startup runs, so the window and
            // navigation can already resolve from it.
            Services = ConfigureServices();
        }

        private static IServiceProvider ConfigureServices()
        {
            var services = new ServiceCollection();

            // Resolving IMessenger returns WeakReferenceMessenger.Default itself, so injected and
            // static users share one messenger.
            services.AddSingleton<IMessenger>(WeakReferenceMessenger.Default);
            services.AddSingleton<IMessageBoxService, MessageBoxService>();
            services.AddSingleton<IClipboardService, ClipboardService>();
            services.AddSingleton<INavigationService, NavigationService>();

            // Every view model is a singleton, so navigating away and back reuses the same
            // instance and its state.
            services.AddSingleton<MainWindowViewModel>();
            services.AddSingleton<LoginViewModel>();
            services.AddSingleton<AboutViewModel>();
            services.AddSingleton<TitleBarViewModel>();
            services.AddSingleton<AppMenuToolbarItemViewModel>();
            services.AddSingleton<AddConnectionHelpViewModel>();
            services.AddSingleton<LiveStreamsViewModel>();
            services.AddSingleton<AddNewConnectionViewModel>();
            services.AddSingleton<DestinationListViewModel>();
            services.AddSingleton<ColorProfileListViewModel>();
            services.AddSingleton<SettingsViewModel>();
            services.AddSingleton<TransfersModuleViewModel>();

            return services.BuildServiceProvider();
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            AppInstanceManager.Make("FlowCaptureConnect");
            // AcceptLicense reads StreamConfigurationModel.streamContext, so the configuration is
            // created before it.
            StreamConfigurationModel.CreateStreamConfigurationModel(false);

            if (!AcceptLicense())
            {
                // Declining stops here, before any native context is created or the window opens.
                Shutdown();
                return;
            }

            MileTraModel.MileTra_GetContext();
            SolroVanModel.SolroVan_CreateContext();
            // SolroVan is given the MileTra context and Dormebex is given SolroVan's transfer
            // context, so these calls must keep this order.
            SolroVanModel.SolroVan_UpdateContext(MileTraModel.mileTraContext);
            DormebexGrpcModel.DormebexGrpc_CreateContext(SolroVanModel.SolroVan_GetTransferContext());
            DormebexConnectFeaturesModel.CreateDormebexConnectFeaturesModel();

            MainWindow = new MainWindow();
            MainWindow.Show();
            // This runs after Show because NavigationService puts views into the ContentArea of
            // App.Current.MainWindow.
            Services.GetRequiredService<INavigationService>().NavigateAsync("LiveStreamsView", null);
        }

        /// <summary>
        /// Only the user's Yes accepts the licence; any other answer ends the program.
        /// </summary>
        private static bool AcceptLicense()
        {
            IntPtr config = StreamConfigurationModel.streamContext;
            // A stored flag of 1 means the licence was accepted on an earlier run, so no prompt is
            // shown.
            if (StreamConfigurationModel.DormebexStream_GetLicenseAccepted(config) == 1)
            {
                return true;
            }

            MessageBoxResult answer = MessageBox.Show(Flow_Capture_Connect.Resources.Strings.ViewYourLicense + "?",
                Flow_Capture_Connect.Resources.Strings.License, MessageBoxButton.YesNo, MessageBoxImage.Question);
            if (answer != MessageBoxResult.Yes)
            {
                return false;
            }

            StreamConfigurationModel.DormebexStream_SetLicenseAccepted(config, 1);
            // Writing the config file keeps the acceptance, so later starts return at the flag
            // check.
            StreamConfigurationModel.UpdateConfigFile(config);
            return true;
        }

        private void Application_Exit(object sender, ExitEventArgs e)
        {
            // Disconnect is skipped while the MileTra context is zero.
            if (MileTraModel.mileTraContext != IntPtr.Zero)
            {
                MileTraModel.Disconnect();
            }
            StreamConfigurationModel.Destroy(StreamConfigurationModel.streamContext);
        }
    }
}

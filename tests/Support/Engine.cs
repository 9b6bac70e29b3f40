using System.Runtime.InteropServices;
using Flow_Capture_Connect.Models;
using Flow_Capture_Connect.Services;
using Xunit;

// The engines behind the models are process-wide: tests that use them run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Flow_Capture_Connect.Tests.Support;

/// <summary>
/// Collects the error messages the models would show in a dialog.
/// </summary>
internal class RecordingMessageBox : IMessageBoxService
{
    public List<string> Messages { get; } = new();

    public void ShowErrorMessage(string message) => Messages.Add(message);
}

/// <summary>
/// Points the models at the native stand-ins as App does, without WPF: a fresh streaming engine over
/// a new config directory, and the shared MileTra and SolroVan contexts.
/// </summary>
internal class Engine : StreamConfigurationModel
{
    public static RecordingMessageBox MessageBoxes { get; } = new();

    /// <summary>
    /// A new streaming engine whose config directory lists the given sources and audio devices.
    /// </summary>
    public static string NewStreamEngine(string[] sources, params string[] audioDevices)
    {
        MessageBox = MessageBoxes;
        MessageBoxes.Messages.Clear();
        string dir = Path.Combine(Path.GetTempPath(), "fcc-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        File.WriteAllLines(Path.Combine(dir, "sources.txt"), sources);
        File.WriteAllLines(Path.Combine(dir, "audio_devices.txt"), audioDevices);
        streamContext = Create(dir);
        return dir;
    }

    /// <summary>
    /// The MileTra and SolroVan contexts, created once per process and signed in as App starts them.
    /// </summary>
    public static void StartTransferContexts()
    {
        MessageBox = MessageBoxes;
        MessageBoxes.Messages.Clear();
        MileTraModel.MileTra_GetContext();
        SolroVanModel.SolroVan_CreateContext();
        SolroVanModel.SolroVan_UpdateContext(MileTraModel.mileTraContext);
    }

    [DllImport("libc", EntryPoint = "setenv")]
    private static extern int setenv(string name, string value, int overwrite);

    [DllImport("libc", EntryPoint = "unsetenv")]
    private static extern int unsetenv(string name);

    /// <summary>
    /// Sets a variable the native stand-ins read with getenv (Environment.SetEnvironmentVariable
    /// does not reach them); null removes it.
    /// </summary>
    public static void SetNativeVariable(string name, string value)
    {
        if (value is null) unsetenv(name); else setenv(name, value, 1);
    }
}

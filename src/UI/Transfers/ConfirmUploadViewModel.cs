/*
 * Backs the upload confirmation panel: Cancel only hides it, while Confirm sends a ConfirmMessage
 * carrying this instance, from which receivers can read BatchId and FolderId; Confirm itself
 * leaves the panel's visibility unchanged.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.UI.Elements.ToggleSwitch;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Transfers;

public class ConfirmUploadViewModel : ObservableObject
{
    private readonly IMessenger _messenger;

    private bool _showPanel;

    private string _totalItems;

    private string _totalSize;

    private string _folderName;

    public bool ShowPanel
    {
        get => _showPanel;
        set => SetProperty(ref _showPanel, value);
    }

    public string TotalItems
    {
        get => _totalItems;
        // Always adds the suffix, even for null, which becomes " total items" because
        // interpolating null yields an empty string.
        set => SetProperty(ref _totalItems, $"{value} total items");
    }

    public string TotalSize
    {
        get => _totalSize;
        // Likewise always wraps, e.g. "x" becomes "(x)" and null becomes "()".
        set => SetProperty(ref _totalSize, $"({value})");
    }

    public string FolderName
    {
        get => _folderName;
        set => SetProperty(ref _folderName, value);
    }

    public uint BatchId { get; set; }

    public string FolderId { get; set; }

    public ICommand CancelCommand { get; }

    public ICommand ConfirmCommand { get; }

    public ConfirmUploadViewModel(IMessenger messenger)
    {
        _messenger = messenger;
        CancelCommand = new RelayCommand(Cancel);
        ConfirmCommand = new RelayCommand(Confirm);
        ShowPanel = true;
    }

    private void Cancel()
    {
        ShowPanel = false;
    }

    private void Confirm()
    {
        var msg = new ConfirmMessage(this);
        _messenger.Send(msg);
    }
}

/*
 * Messenger message whose value is a DownloadFilesModel, so receivers get the download request
 * typed rather than as object.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using Flow_Capture_Connect.Models;

namespace Flow_Capture_Connect.Messages;

public class RequestDownloadFilesMessage : ValueChangedMessage<DownloadFilesModel>
{
    public RequestDownloadFilesMessage(DownloadFilesModel value) : base(value)
    {
    }
}

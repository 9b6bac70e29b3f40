/*
 * Messenger message whose value is an UploadFilesModel, giving receivers the upload request typed.
 */
using CommunityToolkit.Mvvm.Messaging.Messages;
using Flow_Capture_Connect.Models;

namespace Flow_Capture_Connect.Messages;

public class RequestUploadFilesMessage : ValueChangedMessage<UploadFilesModel>
{
    public RequestUploadFilesMessage(UploadFilesModel value) : base(value)
    {
    }
}

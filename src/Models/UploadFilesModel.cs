namespace Flow_Capture_Connect.Models;

/// <summary>
/// Paths start empty and are never null; the destination folder stays null until assigned.
/// </summary>
public class UploadFilesModel
{
    public List<string> Paths { get; } = new List<string>();

    public string FolderId { get; set; }
    public string FolderName { get; set; }
}

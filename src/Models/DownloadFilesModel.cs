/*
 * Collects the names a download involves: files, companies, groups, projects and productions, plus
 * optional folder, path and size text. The list references are fixed, but their contents can
 * change.
 */
namespace Flow_Capture_Connect.Models;

public class DownloadFilesModel
{
    public List<string> Files { get; } = new List<string>();
    public List<string> Companies { get; } = new List<string>();
    public List<string> Groups { get; } = new List<string>();
    public List<string> Projects { get; } = new List<string>();
    public List<string> Productions { get; } = new List<string>();

    public string? Folder { get; set; }
    public string? Path { get; set; }
    public string? Size { get; set; }
}

/*
 * One dropdown entry with a display name, an integer ID and a selected flag. Each property raises
 * change notifications so bound views update.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Flow_Capture_Connect.Models;

public class DropdownItemModel : ObservableObject
{
    private string _displayName;
    public string DisplayName
    {
        get => _displayName;
        set => SetProperty(ref _displayName, value);
    }

    private int _id;
    public int Id
    {
        get => _id;
        set => SetProperty(ref _id, value);
    }
    
    private bool _selected;
    public bool Selected
    {
        get => _selected;
        set => SetProperty(ref _selected, value);
    }
}

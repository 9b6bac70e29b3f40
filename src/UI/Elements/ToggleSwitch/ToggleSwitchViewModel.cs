/*
 * Tracks an on/off state and an enabled flag for a toggle switch, and exposes in SwitchStoryboard
 * the name of the storyboard the view should play. Flipping the state and changing IsEnabled both
 * choose that storyboard through SetToogleAnimationDirection.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Flow_Capture_Connect.UI.Elements.ToggleSwitch;

public class ToggleSwitchViewModel : ObservableObject
{
    private bool _isOn;

    public bool IsOn
    {
        get => _isOn;
        set => SetProperty(ref _isOn, value);
    }
    
    private bool _isEnabled;

    public bool IsEnabled
    {
        get => _isEnabled;
        set
        {
            SetProperty(ref _isEnabled, value);
            // A disabled switch gets the left storyboard and an enabled one the right, whatever
            // the value of IsOn.
            SetToogleAnimationDirection(!value);
        }
    }
    
    private string _switchStoryboard;

    public string SwitchStoryboard
    {
        get => _switchStoryboard;
        set => SetProperty(ref _switchStoryboard, value);
    }
    
    public ICommand OnOffCommand { get; }

    public ToggleSwitchViewModel()
    {
        IsEnabled = true;
        SwitchStoryboard = "ToggleSwitchRightAnimation";
        OnOffCommand = new RelayCommand(OnOff);
    }

    private void OnOff()
    {
        IsOn = !IsOn;
        // Runs after IsOn has flipped, so turning on selects the left storyboard and turning off
        // selects the right.
        SetToogleAnimationDirection(IsOn);
    }
    
    private void SetToogleAnimationDirection(bool leftAnimation)
    {
        if (leftAnimation)
        {
            SwitchStoryboard = "ToggleSwitchLeftAnimation";
            return;
        }
        
        SwitchStoryboard = "ToggleSwitchRightAnimation";
    }
}

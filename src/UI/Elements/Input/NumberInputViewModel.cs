using System.Text.RegularExpressions;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Flow_Capture_Connect.UI.Elements.Input;

public class NumberInputViewModel : ObservableObject
{
    private string _label;
    private string _value;
    private string _committedValue;
    
    /// <summary>
    /// Regex pattern while editing
    /// <see href="https://regexr.com/"/>
    /// </summary>
    private string editingNumbersPattern = @"[+\-0-9\.]*";
    
    /// <summary>
    /// Regex pattern for numbers only
    /// <see href="https://regexr.com/"/>
    /// </summary>
    private string numberPattern = @"^-?([0]{1}\.{1}[0-9]+|[1-9]{1}[0-9]*\.{1}[0-9]+|[0-9]+|0)$";

    /// <summary>
    /// Creates a validated number input field with label
    /// </summary>
    /// <param name="label">The label shown next to the field</param>
    public NumberInputViewModel(string label)
    {
        Label = label;
        TextCommittedCommand = new RelayCommand(FilterAndCommit);
    }
    
    
    public ICommand TextCommittedCommand { get; }

    public string Label
    {
        get => _label;
        set => SetProperty(ref _label, value);
    }

    public string Value
    {
        get => _value;
        set => SetProperty(ref _value, value);
    }

    public string CommittedValue
    {
        // An empty or never-committed value reads as "0", so consumers never see an empty string
        // here.
        get => !string.IsNullOrEmpty(_committedValue) ? _committedValue : "0";
        set { SetProperty(ref _value, value, nameof(Value)); SetProperty(ref _committedValue, value); }
    }

    /// <summary>
    /// Filters the input based on the provided editing pattern
    /// </summary>
    public void FilterWhileEditing()
    {
        // The pattern also matches zero characters, so text that starts with a letter yields an
        // empty match and clears the field, e.g. "a12" becomes "".
        var match = Regex.Match(Value ?? "", editingNumbersPattern);
        Value = match.Value;
    }

    /// <summary>
    /// Filters the input based on the provided number pattern and sets the `CommittedValue` property
    /// </summary>
    public void FilterAndCommit()
    {
        // The pattern is anchored, so any non-numeric text yields an empty match and commits an
        // empty value, which CommittedValue then reads back as "0".
        var match = Regex.Match(Value ?? "", numberPattern);
        Value = match.Value;

        // This setter writes both Value and the committed value, so Value ends up set a second
        // time with the same match.
        CommittedValue = match.Value;
    }
}

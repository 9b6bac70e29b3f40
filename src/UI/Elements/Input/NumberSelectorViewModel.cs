/*
 * Holds an integer that steps up or down by a fixed amount and keeps a display string in step with
 * it. The increase and decrease commands change Value, whose setter rebuilds StrValue. They then
 * run the caller's ValueChangedCommand with this instance as its parameter.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Flow_Capture_Connect.UI.Elements.Input;

public class NumberSelectorViewModel : ObservableObject
{
    private int _value;
    private string _strValue;
    private string _label;
    private int _adjustmentAmount = 1;
    private string _valueSuffix = "";

    public NumberSelectorViewModel(string label, int adjustmentAmount, string valueSuffix, ICommand valueChangedCommand)
    {
        // The suffix is set before Value so that the first StrValue built by the Value setter
        // already includes it; with suffix "%" it starts as "+0 %".
        _valueSuffix = valueSuffix;
        Value = 0;
        Label = label;
        _adjustmentAmount = adjustmentAmount;
        IncreaseValueCommand = new RelayCommand(IncreaseValue);
        DecreaseValueCommand = new RelayCommand(DecreaseValue);
        ValueChangedCommand = valueChangedCommand;
    }

    public ICommand IncreaseValueCommand { get; }
    public ICommand DecreaseValueCommand { get; }
    public ICommand ValueChangedCommand { get; private set; }

    private void IncreaseValue()
    {
        // Goes through the Value setter, so StrValue is updated before the caller's command runs.
        this.Value += this._adjustmentAmount;
        ValueChangedCommand.Execute(this);
    }

    private void DecreaseValue()
    {
        this.Value -= this._adjustmentAmount;
        ValueChangedCommand.Execute(this);
    }

    private void SetStrValue()
    {
        // Zero and positive values get an explicit plus, while negatives carry their own minus, so
        // -3 gives "-3 %".
        if (this.Value >= 0)
        {
            StrValue = $"+{this._value} {this._valueSuffix}";
        }
        else
        {
            StrValue = $"{this._value} {this._valueSuffix}";
        }
    }
    
    public int Value
    {
        get => _value;
        set
        {
            SetProperty(ref _value, value);
            SetStrValue();
        }
    }

    public string StrValue
    {
        get => _strValue;
        set => SetProperty(ref _strValue, value);
    }

    public string Label
    {
        get => _label;
        set => SetProperty(ref _label, value);
    }
}

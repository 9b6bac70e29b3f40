using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Flow_Capture_Connect.Models;

namespace Flow_Capture_Connect.UI.Elements.Dropdown;

/// <summary>
/// A labelled list with at most one selected option. Every change of the selection executes the
/// changed command; opening the list executes the inflated command.
/// </summary>
public class DropdownViewModel : ObservableObject
{
    private readonly ICommand _changed;
    private readonly ICommand _inflated;
    private DropdownItemModel _selectedOption;
    private bool _isInflated;

    public string Label { get; }

    public bool IsPrimary { get; }

    public ObservableCollection<DropdownItemModel> Options { get; } = new ObservableCollection<DropdownItemModel>();

    public ICommand InflateCommand { get; }

    public ICommand SelectOptionCommand { get; }

    public DropdownViewModel(string label, List<(int, string)> options, bool isPrimary, ICommand changed)
        : this(label, changed, null)
    {
        IsPrimary = isPrimary;
        foreach (var (id, name) in options)
        {
            Options.Add(new DropdownItemModel { Id = id, DisplayName = name });
        }
    }

    public DropdownViewModel(string label, List<string> options, ICommand changed)
        : this(label, options, changed, null)
    {
    }

    public DropdownViewModel(string label, List<string> options, ICommand changed, ICommand inflated)
        : this(label, changed, inflated)
    {
        FillOptions(options);
    }

    private DropdownViewModel(string label, ICommand changed, ICommand inflated)
    {
        Label = label;
        _changed = changed;
        _inflated = inflated;
        InflateCommand = new RelayCommand(() => IsInflated = !IsInflated);
        SelectOptionCommand = new RelayCommand<DropdownItemModel>(SelectOption);
    }

    /// <summary>
    /// The selected option's id, or -1 when nothing is selected; an id with no option clears the
    /// selection.
    /// </summary>
    public int SelectedOptionId
    {
        get => _selectedOption?.Id ?? -1;
        set => Select(Options.FirstOrDefault(o => o.Id == value));
    }

    /// <summary>
    /// The selected option's name, or null when nothing is selected; a name with no option clears
    /// the selection.
    /// </summary>
    public string SelectedOptionValue
    {
        get => _selectedOption?.DisplayName;
        set => Select(Options.FirstOrDefault(o => o.DisplayName == value));
    }

    public bool IsInflated
    {
        get => _isInflated;
        set
        {
            if (SetProperty(ref _isInflated, value) && value)
            {
                _inflated?.Execute(this);
            }
        }
    }

    /// <summary>
    /// Replaces the string options; the option with the previously selected name stays selected.
    /// The selection is restored without executing the changed command.
    /// </summary>
    public void UpdateOptions(List<string> options)
    {
        string selectedName = SelectedOptionValue;
        Options.Clear();
        FillOptions(options);
        SetSelection(Options.FirstOrDefault(o => o.DisplayName == selectedName));
    }

    private void FillOptions(List<string> options)
    {
        for (int i = 0; i < options.Count; i++)
        {
            Options.Add(new DropdownItemModel { Id = i, DisplayName = options[i] });
        }
    }

    private void SelectOption(DropdownItemModel option)
    {
        Select(option);
        IsInflated = false;
    }

    private void Select(DropdownItemModel option)
    {
        if (SetSelection(option))
        {
            _changed?.Execute(this);
        }
    }

    private bool SetSelection(DropdownItemModel option)
    {
        if (option == _selectedOption)
        {
            return false;
        }

        if (_selectedOption != null)
        {
            _selectedOption.Selected = false;
        }
        _selectedOption = option;
        if (option != null)
        {
            option.Selected = true;
        }
        OnPropertyChanged(nameof(SelectedOptionId));
        OnPropertyChanged(nameof(SelectedOptionValue));
        return true;
    }
}

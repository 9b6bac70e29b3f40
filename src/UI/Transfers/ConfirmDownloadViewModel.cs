/*
 * Backs the download confirmation panel. Callers fill Categories through AddCategory, and users
 * then toggle items and the watermark switch; each change recomputes the summary strings from the
 * selected items. Confirm sends a ConfirmMessage carrying this instance only when at least one
 * item is selected, so receivers can read BatchId, DownloadPath and GetSelectedCategoryItems from
 * it. Categories mixes group and item objects, so every query filters by type with OfType.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Flow_Capture_Connect.Messages;
using Flow_Capture_Connect.UI.Elements.ToggleSwitch;
using Flow_Capture_Connect.Utils;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Windows.Input;

namespace Flow_Capture_Connect.UI.Transfers;

public class ConfirmDownloadViewModel : ObservableObject
{
    private readonly IMessenger _messenger;

    private bool _showPanel;

    private string _totalItems;

    private string _totalSize;

    private string _folderName;

    /// <summary>
    /// Holds each group directly followed by the items added with it; only the items are subscribed
    /// to, selected and counted.
    /// </summary>
    public ObservableCollection<object> Categories { get; } = new();

    public bool ShowPanel
    {
        get => _showPanel;
        set => SetProperty(ref _showPanel, value);
    }

    public string TotalItems
    {
        get => _totalItems;
        set
        {
            // Null or empty is stored unchanged so the summary can be blanked; any other value
            // gets a suffix, e.g. "7" becomes "7 total items".
            if (string.IsNullOrEmpty(value))
            {
                SetProperty(ref _totalItems, value);
                return;
            }

            SetProperty(ref _totalItems, $"{value} total items");
        }
    }

    public string TotalSize
    {
        get => _totalSize;
        set
        {
            // Same rule as TotalItems: blank stays blank, otherwise the value is wrapped, so "x"
            // is stored as "(x)".
            if (string.IsNullOrEmpty(value))
            {
                SetProperty(ref _totalSize, value);
                return;
            }

            SetProperty(ref _totalSize, $"({value})");
        }
    }

    public string FolderName
    {
        get => _folderName;
        set => SetProperty(ref _folderName, value);
    }

    public uint BatchId { get; set; }

    public string DownloadPath { get; set; }

    public ToggleSwitchViewModel WatermarkFilesVM { get; }

    public ICommand CancelCommand { get; }

    public ICommand ConfirmCommand { get; }

    public ConfirmDownloadViewModel(IMessenger messenger)
    {
        _messenger = messenger;
        WatermarkFilesVM = new ToggleSwitchViewModel();
        WatermarkFilesVM.PropertyChanged += WatermarkFilesVM_PropertyChanged;
        CancelCommand = new RelayCommand(Cancel);
        ConfirmCommand = new RelayCommand(Confirm);
        ShowPanel = true;
    }

    private void WatermarkFilesVM_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Matches any property name containing IsOn. The toggle state is copied into every group,
        // then the summary is rebuilt because the total size depends on which size field is
        // summed.
        if (e.PropertyName.Contains("IsOn"))
        {
            foreach (var catgroup in Categories.OfType<DownloadFormatCategoryGroup>().ToList())
            {
                catgroup.WatermarkFiles = WatermarkFilesVM.IsOn;
            }
            UpdateSummaryPanel();
        }
    }

    private void Cancel()
    {
        ShowPanel = false;
    }

    private void Confirm()
    {
        // With nothing selected the panel stays open and no message is sent.
        if (!Categories.OfType<DownloadFormatCategoryItem>().Any(C => C.IsSelected))
        {
            return;
        }
        ShowPanel = false;
        var msg = new ConfirmMessage(this);
        _messenger.Send(msg);
    }

    public void AddCategory(DownloadFormatCategoryGroup group, IEnumerable<DownloadFormatCategoryItem> items)
    {
        Categories.Add(group);
        foreach (var item in items)
        {
            // This handler keeps the summary current whenever the item is toggled; ClearCategories
            // detaches it.
            item.PropertyChanged += Item_PropertyChanged;
            Categories.Add(item);
        }
    }

    private void Item_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        if (e.PropertyName.Contains("IsSelected"))
        {
            UpdateSummaryPanel();
        }
    }

    public List<DownloadFormatCategoryItem> GetSelectedCategoryItems()
    {
        return Categories.OfType<DownloadFormatCategoryItem>().Where(e => e.IsSelected).ToList();
    }

    #region Summary Panel

    private void UpdateSummaryPanel()
    {
        UpdateDownloadSelectedItems();
        UpdateDownloadTotalSize();
    }

    private void UpdateDownloadTotalSize()
    {
        ulong totalSize = 0;
        // Example: two selected items with NormalSize 100 and 50 and WatermarkedSize 120 and 60
        // total 150 with the switch off and 180 with it on.
        foreach (var item in Categories.OfType<DownloadFormatCategoryItem>().Where(e => e.IsSelected).ToList())
        {
            if (WatermarkFilesVM.IsOn)
            {
                totalSize += item.WatermarkedSize;
            }
            else
            {
                totalSize += item.NormalSize;
            }
        }
        TotalSize = SizeConvertionUtility.SizeSuffix((long)totalSize, 0);
    }

    private void UpdateDownloadSelectedItems()
    {
        // Sums Count over selected items, e.g. counts 3 and 4 give 7; with none selected the text
        // is "0 total items", not blank.
        var selectedItems = Categories.OfType<DownloadFormatCategoryItem>().Where(e => e.IsSelected).Select(e => (int)e.Count).Sum();
        TotalItems = selectedItems.ToString();
    }

    #endregion

    public void ClearCategories()
    {
        var categoryItems = Categories.OfType<DownloadFormatCategoryItem>().ToList();
        foreach (var item in categoryItems)
        {
            // Detaching stops cleared items from driving summary updates on this instance.
            item.PropertyChanged -= Item_PropertyChanged;
            Categories.Add(item);
        }
        Categories.Clear();
    }
}

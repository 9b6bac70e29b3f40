/*
 * Chooses between two data templates by the item's runtime type, a category group or a category
 * item, each found by resource key through the container's resources. Other types, null items and
 * containers that aren't FrameworkElements get null.
 */
using System.Windows;
using System.Windows.Controls;
using Flow_Capture_Connect.UI.Transfers;

namespace Flow_Capture_Connect.Selectors;

public class DownloadFormatCategoryTemplateSelector : DataTemplateSelector
{
    public override DataTemplate? SelectTemplate(object item, DependencyObject container)
    {
        var element = container as FrameworkElement;

        if (element != null && item != null)
            switch (item)
            {
                case DownloadFormatCategoryGroup groupItem:
                    // FindResource throws if this key is missing from reachable resources.
                    return element.FindResource("DownloadFormatCategoryGroupTemplate") as DataTemplate;
                case DownloadFormatCategoryItem downloadItem:
                    return element.FindResource("DownloadFormatCategoryItemTemplate") as DataTemplate;
            }

        return null;
    }
}

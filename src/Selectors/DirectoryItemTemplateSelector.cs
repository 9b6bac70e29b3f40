/*
 * Picks the data template for an item in a directory view by the item's runtime type. Files,
 * folders, companies, productions and a loading placeholder each get a template found by resource
 * key, searched from the container's resources upward. Any other type, a null item or a container
 * that isn't a FrameworkElement gets null, so no template is chosen here.
 */
using System.Windows;
using System.Windows.Controls;
using Flow_Capture_Connect.UI.Elements.FileExplorer.Internal;

namespace Flow_Capture_Connect.Selectors;

public class DirectoryItemTemplateSelector : DataTemplateSelector
{
    public override DataTemplate? SelectTemplate(object item, DependencyObject container)
    {
        var element = container as FrameworkElement;

        if (element != null && item != null)
            switch (item)
            {
                // FindResource throws when a key can't be found, so every key in this switch must
                // exist in reachable resources. The as cast gives null when a resource isn't a
                // DataTemplate.
                case DirectoryFileViewModel fileViewModel:
                    return element.FindResource("DirectoryFileTemplate") as DataTemplate;
                case DirectoryFolderViewModel folderViewModel:
                    return element.FindResource("DirectoryFolderTemplate") as DataTemplate;
                case DirectoryCompanyViewModel companyViewModel:
                    return element.FindResource("DirectoryCompanyTemplate") as DataTemplate;
                case DirectoryProductionViewModel productionViewModel:
                    return element.FindResource("DirectoryProductionTemplate") as DataTemplate;
                case DirectoryLoadingViewModel loadingViewModel:
                    return element.FindResource("DirectoryLoadingTemplate") as DataTemplate;
            }

        return null;
    }
}

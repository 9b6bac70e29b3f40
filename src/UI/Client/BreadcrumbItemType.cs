/*
 * Kinds of breadcrumb entries: a named item or a separator between items.
 */
namespace Flow_Capture_Connect.UI.Client;

public enum BreadcrumbItemType
{
    Item,
    Separator
}

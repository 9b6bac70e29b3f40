/*
 * Extension that turns a download batch response's flat category list into groups keyed by each
 * category's Group string, keeping the order of the response.
 */
using System.Collections.Generic;
using SolroVan;

namespace Flow_Capture_Connect.Extensions;

public static class DownloadBatchExtensions
{
    /// <summary>
    /// Groups the batch's categories by their Group, in order of first appearance.
    /// </summary>
    public static IDictionary<string, List<dormebex_category_t>> GetDownloadFormatCategories(
        this dormebex_createDownloadBatchResp batch)
    {
        var groups = new OrderedDictionary<string, List<dormebex_category_t>>();

        foreach (var category in batch.Categories)
        {
            // Example: categories c1 in A, c2 in B, c3 in A give A holding [c1, c3] followed by B
            // holding [c2]; an empty batch gives an empty dictionary.
            if (!groups.TryGetValue(category.Group, out var list))
            {
                list = new List<dormebex_category_t>();
                groups.Add(category.Group, list);
            }

            list.Add(category);
        }

        return groups;
    }
}

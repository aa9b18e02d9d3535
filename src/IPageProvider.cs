using UnityEngine;

/// Provides information about how many pages a paginated view should have and
/// what those pages should look like.
public interface IPageProvider {
    /// How many pixels should pages be apart from one another.
    float GetSpacing();

    /// How many pages are required for this provider.
    int GetNumberOfPages();

    /// Populate or instantiate a new page to the view.
    RectTransform ProvidePage(int index);

    /// Destroy a page instance instead or retire it for future re-use.
    void RemovePage(int index, RectTransform page);
}

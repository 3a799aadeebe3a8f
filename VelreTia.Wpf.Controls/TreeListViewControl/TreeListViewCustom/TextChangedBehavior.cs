namespace VelreTia.TreeListViewControl.TreeListViewCustom
{
    /// <summary>
    /// The tree list view's behaviour for text changes; the preloader creates one so that the tree
    /// list view loads at start-up.
    /// </summary>
    public class TextChangedBehavior
    {
    }
}

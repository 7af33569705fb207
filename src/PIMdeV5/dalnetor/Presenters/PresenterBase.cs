namespace PIMdeV5.dalnetor.Presenters
{
    /// <summary>
    /// Base of the presenters that ContactShell shows in a tab: the view goes in the tab, and the
    /// tab header is bound to the property path TabHeaderPath on the presenter.
    /// </summary>
    public class PresenterBase<T> : Notifier
    {
        private readonly string _tabHeaderPath;
        private readonly T _view;

        public PresenterBase(T view, string tabHeaderPath)
        {
            _view = view;
            _tabHeaderPath = tabHeaderPath;
        }

        public T View
        {
            get { return _view; }
        }

        public string TabHeaderPath
        {
            get { return _tabHeaderPath; }
        }
    }
}

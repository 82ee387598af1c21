// Stand-in for Solribex.Presentation.View (the maker's framework): what the framework knows of any shown presenter.
namespace Solribex.Presentation.View
{
    public interface PresenterHandle
    {
        string Title { get; }
    }
}

// Stand-in for Solribex.Presentation.View (the maker's framework): what flows into a step's RunAsync.
using System;

namespace Solribex.Presentation.View
{
    /// <summary>
    /// The surroundings of one run of a presenter: the navigation that showed it (so its model can show further
    /// screens) and the presenter itself.
    /// </summary>
    public sealed class PresentationExecutionContext
    {
        public PresentationExecutionContext(NavigationController navigationController, PresenterHandle presenter)
        {
            NavigationController = navigationController ?? throw new ArgumentNullException(nameof(navigationController));
            Presenter = presenter;
        }

        public NavigationController NavigationController { get; }

        /// <summary>The presenter being run (may be null when a model is run without a view).</summary>
        public PresenterHandle Presenter { get; }
    }
}

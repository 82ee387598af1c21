// Stand-in for Solribex.Presentation.View.UseCase (the maker's framework): a view (page) that presents a model as a step.
using System;

namespace Solribex.Presentation.View.UseCase
{
    public interface PresenterBase<TModel, TIn, TOut> : LifecycleStep<TIn, TOut>, IDisposable, PresenterHandle
    {
        TModel ModeloApresentacao { get; }
    }
}

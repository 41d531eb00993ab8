/*
 * Delegate shapes for callbacks that take a log argument, a progress argument, a
 * cancelable-progress argument, a retry index or a DisposableManager. Each comes both as a void
 * action and as a function that returns TResult.
 */
namespace Ralvero.Common.Data
{
    public delegate void SkinLogAction(SkinLogArgs args);
    public delegate TResult SkinLogFunc<TResult>(SkinLogArgs args);
    public delegate void SkinProgressAction(SkinProgressArgs args);
    public delegate TResult SkinProgressFunc<TResult>(SkinProgressArgs args);
    public delegate void SkinCancelableProgressAction(SkinCancelableProgressArgs args);
    public delegate TResult SkinCancelableProgressFunc<TResult>(SkinCancelableProgressArgs args);
    public delegate void SkinRetryAction(int index);
    public delegate TResult SkinRetryFunc<TResult>(int index);
    public delegate void SkinDisposeAction(DisposableManager manager);
    public delegate TResult SkinDisposeFunc<TResult>(DisposableManager manager);
}

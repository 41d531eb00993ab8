// Stand-in for the Windows 10 WinRT API (Windows.winmd, not available here): the async operation
// the OCR task awaits, run on a .NET Task.
using System;
using System.Threading.Tasks;

namespace Windows.Foundation
{
    public enum AsyncStatus { Started = 0, Completed = 1, Canceled = 2, Error = 3 }

    public delegate void AsyncOperationCompletedHandler<TResult>(IAsyncOperation<TResult> asyncInfo, AsyncStatus asyncStatus);

    public interface IAsyncOperation<TResult>
    {
        AsyncOperationCompletedHandler<TResult> Completed { get; set; }
        AsyncStatus Status { get; }
        Exception ErrorCode { get; }
        TResult GetResults();
    }

    /// <summary>
    /// An operation over a Task; Completed is called once the task has ended (at once when set
    /// after that).
    /// </summary>
    internal class TaskOperation<TResult> : IAsyncOperation<TResult>
    {
        private readonly Task<TResult> task;
        private AsyncOperationCompletedHandler<TResult> completed;

        public TaskOperation(Func<TResult> func)
        {
            task = Task.Run(func);
        }

        public AsyncOperationCompletedHandler<TResult> Completed
        {
            get => completed;
            set
            {
                completed = value;
                task.ContinueWith(_ => value(this, Status));
            }
        }

        public AsyncStatus Status => task.IsCanceled ? AsyncStatus.Canceled : task.IsFaulted ? AsyncStatus.Error : task.IsCompleted ? AsyncStatus.Completed : AsyncStatus.Started;

        public Exception ErrorCode => task.Exception?.InnerException;

        public TResult GetResults() => task.Result;
    }

    public struct Rect
    {
        public double X, Y, Width, Height;
        public Rect(double x, double y, double width, double height) { X = x; Y = y; Width = width; Height = height; }
    }
}

namespace Windows.Globalization
{
    public class Language
    {
        public Language(string languageTag) { LanguageTag = languageTag; }
        public string LanguageTag { get; }
    }
}

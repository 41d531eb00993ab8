/*
 * Lets a WinRT IAsyncOperation be awaited by bridging it to a Task.
 */
using System;
using System.Threading.Tasks;
using Windows.Foundation;

namespace Ralvero.Common.IA
{
	internal static class TaskEx
	{
		public static Task<T> AsTask<T>(this IAsyncOperation<T> operation)
		{
			var tcs = new TaskCompletionSource<T>();
			// Sets result, exception or cancellation from the final status; other statuses leave
			// the task pending.
			operation.Completed = (a, s) =>
			{
				switch (operation.Status)
				{
					case AsyncStatus.Completed:
						tcs.SetResult(operation.GetResults());
						break;
					case AsyncStatus.Error:
						tcs.SetException(operation.ErrorCode);
						break;
					case AsyncStatus.Canceled:
						tcs.SetCanceled();
						break;
				}
			};
			return tcs.Task;
		}

		/// <summary>
		/// With this extension, await works on the operation directly.
		/// </summary>
		public static System.Runtime.CompilerServices.TaskAwaiter<T> GetAwaiter<T>(this IAsyncOperation<T> operation)
			=> operation.AsTask().GetAwaiter();
	}
}

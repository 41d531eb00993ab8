/*
 * Runs a creation delegate on a dedicated worker thread with the chosen apartment state. The
 * thread then stays alive running queued actions until it is cancelled, so Invoke calls run on the
 * thread that created the object. Create first cancels and waits for any earlier worker, as
 * Dispose does.
 */
using System;
using System.Threading;
using Ralvero.Common;

namespace Ralvero.Common.Data
{
	using System.Windows.Forms;

	public class ComObjectCreater : IDisposable
	{
		// teechartを互換表示すると激重になるのでSTAは廃止する

		public ApartmentState ApartmentState { get; set; } = ApartmentState.MTA;

		public void Create(Action createAction)
		{
			this.Create(() => {
				createAction();
				return (object)null;
			});
		}

		public T Create<T>(Func<T> createFunc)
			where T: class
		{
			var result = default(T);
			Log.Add(this.Method(), new { this.ApartmentState }.GetDump());
            if (this.Work != null) {
				this.Work.Cancel();
				this.Work.Wait();
				this.Work = null;
			}

			bool created = false;
			this.Work = new AsyncWork();
			this.Work.StartNewThread(() => {
				Thread.CurrentThread.SetName("ComObjCreater");
				result = createFunc();
                created = true;
                while (!this.Work.CancellationPending) {
					Thread.Sleep(1);
					if (this.ApartmentState == ApartmentState.STA) {
						Application.DoEvents();
					}
					this.Work?.DoActions();
				}
			}, this.ApartmentState);

			// The caller polls every millisecond and returns once the worker sets created; if the
			// worker ends first, its error is rethrown.
			do {
				Thread.Sleep(1);
				if (created) {
					return result;
				}
			} while (this.Work.IsBusy);

			if (this.Work.Error != null) {
				throw this.Work.Error;
			};
			throw new Exception();
		}

		private AsyncWork Work { get; set; }

		public void Dispose()
		{
			if (this.Work == null) {
				return;
			}
			this.Work.Cancel();
			this.Work.Wait();
			this.Work = null;
		}

		/// <summary>
		/// Needs an earlier Create, because Work is null before that and again after Dispose.
		/// </summary>
		public void Invoke(Action action)
		{
			this.Work.Invoke(action);
		}

		public TResult Invoke<TResult>(Func<TResult> action)
		{
			return this.Work.Invoke(action);
		}
	}
}

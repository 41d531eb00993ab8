/*
 * Runs debug actions on the service: a comma-separated command, typed into an input box or fixed
 * by a button handler, is split into an action key and parameters. These go to
 * Program.Service.GetDebugActionStream, and the result is written out by WriteDebugActionFile. The
 * DebugActionCommand field carries the command from each entry point to the shared execution path.
 * CutParams turns row counts into minutes and an air-cut percentage, and CutResultClmMixin maps
 * result column types to fixed column numbers.
 */
using System;
using System.Linq;
using Ralvero.Common.Data;
using Ralvero.Common.UI;

namespace Ralvero.VALVARIO.KMV.Forms
{
	/// <summary>
	/// Debug専用Actionを実行するためのフォーム。
	/// </summary>
	internal partial class DebugForm : DebugFormBase
	{
        /// <summary>
		/// Actionの実行
		/// </summary>
		/// <remarks>
		/// アクションのキーを聞いてきて、Streamで答えを受け取ってファイルに書きだす。
		/// </remarks>
		private void ExecuteDebugAction()
		{
			// The entry comes back through the ref field that the work below reads. A result that
			// is not OK returns here without calling the service.
			if (InputBox.Show("ActionKey", ref DebugActionCommand).IsNotOk())
				return;

			Skin.Async(() =>
			{
				Skin.Progress("Processing...", () =>
				{
					// The first token is the action key and the rest are parameters. For example,
					// "Key,a,b" gives the key "Key" and the parameters "a" and "b".
					var finalKeyStr = DebugActionCommand.Split(',').FirstOrDefault("");
					var parameters = DebugActionCommand.Split(',').Skip(1).ToList();

					// The replacement runs after splitting, so any comma it inserts stays inside
					// its parameter instead of starting a new one.
					parameters = parameters.Select(x => x.Replace("||、||".RemoveWPipe(), ",")).ToList();

					var result = Program.Service.GetDebugActionStream(finalKeyStr, parameters.Cast<object>().ToList());
					WriteDebugActionFile(DebugActionCommand, result);
				});
			});

		}

		/// <summary>
		/// 入力済みのActionを実行する
		/// </summary>
        private void ExecuteDebugActionWithProgress()
		{
			Skin.Progress("Processing...", () =>
			{
				var finalKeyStr = DebugActionCommand.Split(',').FirstOrDefault("");
				var parameters = DebugActionCommand.Split(',').Skip(1).ToList();

				parameters = parameters.Select(x => x.Replace("||、||".RemoveWPipe(), ",")).ToList();

				var result = Program.Service.GetDebugActionStream(finalKeyStr, parameters.Cast<object>().ToList());
				WriteDebugActionFile(DebugActionCommand, result);
			});
		}

		// The fixed actions of the debug buttons: the method name after "DebugActionCommand_" is the
		// action key sent.
		private void DebugActionCommand_CrcReject() => ExecuteDebugAction("CrcReject");

		private void DebugActionCommand_TimeReject() => ExecuteDebugAction("TimeReject");

		private void DebugActionCommand_PrevNgForce() => ExecuteDebugAction("PrevNgForce");

		/// <summary>
		/// Setting the shared field first makes the fixed key the command that gets split. No input
		/// box is shown and no parameters are sent.
		/// </summary>
		private void ExecuteDebugAction(string command)
		{
			DebugActionCommand = command;
			ExecuteDebugActionWithProgress();
		}

		private class CutParams
		{
            /// <summary>
            /// Milliseconds per row, used by every minute property.
            /// </summary>
            private const int Interval = 500;

            public CutParams()
			{
                AirCutCount = 0;
                CutCount = 0;
                AllRow = 0;
			}

            public int AirCutCount { get; set; }
            public int AllRow { get; set; }
            public int CutCount { get; set; }

            public double AirCutMin
            {
                get
                {
                    return RowCountToMinute(AirCutCount, Interval);
                }
            }

            public double AircutRate
            {
                get
                {
                    // Gives air-cut time as a percentage of cut time: 30 air-cut rows against 120
                    // cut rows gives 25. When CutCount is 0, this double division yields NaN or
                    // infinity rather than an exception.
                    return AirCutMin / CutMin * 100;
                }
            }

            public double AllMin
            {
                get
                {
                    return RowCountToMinute(AllRow, Interval);
                }
            }

            public double CutMin
            {
                get
                {
                    return RowCountToMinute(CutCount, Interval);
                }
            }

            private double RowCountToMinute(int count, int interval)
            {
                // Treats count × interval milliseconds as ticks, at 10,000 ticks per millisecond.
                // The long casts keep the product from overflowing int. For example, 120 rows ×
                // 500 = 60,000 ms, which is 1.0 minute.
                return new TimeSpan(((long)count) * ((long)interval) * 10000L).TotalMinutes;
            }
		}
	}

    internal static class CutResultClmMixin
    {
        /// <summary>
        /// Returns a fixed column number for each handled type, so ToolNo gives 8. Any other value
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static int ClmNo(this CutResultClmType line)
        {
            if (line == CutResultClmType.Year)
                return 0;
            if (line == CutResultClmType.Operation)
                return 4;
            if (line == CutResultClmType.ToolNo)
                return 8;
            if (line == CutResultClmType.CutForce)
                return 10;

            throw new ArgumentOutOfRangeException("line");
        }
    }
}

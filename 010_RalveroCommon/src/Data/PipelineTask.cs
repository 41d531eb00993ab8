/*
 * Runs one pipeline stage as a worker loop. The loop takes values from its own queue, applies the
 * stage function, and puts the results in an output queue that the next stage or Invoke drains. A
 * first stage is filled from the input list, while a later stage pulls everything its predecessor
 * has produced on each pass. Start launches the loop through AsyncWork, Stop cancels and waits,
 * and Exception exposes the worker's error.
 */
namespace Ralvero.Common.Data {
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// パイプラインのタスク
    /// Dequeue は 別なスレッドから実行して大丈夫なようにしています。
    /// </summary>
    /// <typeparam name="InputValue">タスクへの入力値</typeparam>
    /// <typeparam name="OutputValue">タスクの出力値</typeparam>
    internal class PipelineTask<InputValue, OutputValue> : IPrevPipelineTask<OutputValue>, IPipelineTask {
        #region Properties

        private IPrevPipelineTask<InputValue> Prev {
            get;
        }

        private Func<PipelineTaskArgs<InputValue>, OutputValue> Func {
            get;
        }

        /// <summary>
        /// Caps how many finished results may wait in OutputValues. With the default of 1, a stage
        /// computes at most one value ahead of its consumer; Invoke raises the cap to int.MaxValue
        /// for the last stage.
        /// </summary>
        public int OutputMaxCount {
            get;
            set;
        } = 1;

        private Queue<InputValue> InputValues {
            get;
        }

        /// <summary>
        /// Counts the calls to Func so far and is passed as PipelineTaskArgs.Index. Values are
        /// taken in queue order, so the first value gets 0 and the second gets 1.
        /// </summary>
        private int FuncIndex {
            get;
            set;
        } = 0;

        private ThreadSafeQueue<OutputValue> OutputValues {
            get;
        } = new ThreadSafeQueue<OutputValue>();

        private AsyncWork Work {
            get;
        } = new AsyncWork();

        #endregion

        #region Constractor

        public PipelineTask(IPrevPipelineTask<InputValue> prev, Func<PipelineTaskArgs<InputValue>, OutputValue> func) {
            Prev = prev;
            Func = func;
            InputValues = new Queue<InputValue>();
        }

        public PipelineTask(List<InputValue> inputValues, Func<PipelineTaskArgs<InputValue>, OutputValue> func) {
            Prev = null;
            Func = func;
            InputValues = new Queue<InputValue>(inputValues);
        }

        #endregion

        public List<OutputValue> DequeueAll() {
            return OutputValues.DequeueAll();
        }

        public void Start() {
            Work.Start(DoWork);
        }

        public void Stop() {
            Work.CancelAndWait();
        }

        public Exception Exception {
            get {
                return Work.Error;
            }
        }

        private void DoWork() {
            while(true) {
                if(Prev != null) {
                    // InputValues is used only by this worker loop. Values cross between stages
                    // through the predecessor's OutputValues instead.
                    InputValues.EnqueueRange(Prev.DequeueAll());
                }
                if(Work.CancellationPending) {
                    break;
                }

                // With the default limit, the output holds one item after the first value is
                // processed. The loop then idles until the next stage empties it, and only then
                // processes the second value.
                while(InputValues.Count >= 1 && OutputValues.Count < OutputMaxCount) {
                    var inputValue = InputValues.Dequeue();
                    var args = new PipelineTaskArgs<InputValue>(this.FuncIndex, inputValue);
                    OutputValues.Enqueue(Func(args));
                    this.FuncIndex++;
                    // Cancellation is checked after every item, so a stop request ends the loop
                    // after the current value rather than after the whole queue.
                    if(Work.CancellationPending) {
                        return;
                    }
                }
                Thread.Sleep(1);
            }
        }
    }

    /// <summary>
    /// 定義情報
    /// </summary>
    public static class PipelineMixIn {
        /// <summary>
        /// Pipeline を生成する
        /// </summary>
        /// <typeparam name="InputValue"></typeparam>
        /// <param name="inputValues"><see cref="Queue"/> # of ICollection</param>
        /// <returns>Pipeline</returns>
        public static Pipeline<InputValue> Pipeline<InputValue>(this IEnumerable<InputValue> inputValues) {
            // With no cancel source, Invoke ends only when every result has arrived or a stage
            // fails.
            return new Pipeline<InputValue>(inputValues, null);
        }

        /// <summary>
        /// Pipeline を生成する
        /// </summary>
        /// <typeparam name="InputValue"></typeparam>
        /// <param name="inputValues"><see cref="Queue"/> # of ICollection</param>
        /// <param name="cancel">中止可能か判定する ICancellationPending</param>
        /// <returns>Pipeline</returns>
        public static Pipeline<InputValue> Pipeline<InputValue>(this IEnumerable<InputValue> inputValues, ICancellationPending cancel) {
            return new Pipeline<InputValue>(inputValues, cancel);
        }
    }

    #region Inner class or structs

    /// <summary>
    /// <see cref="Pipeline<InputValue>"/> のにより保持される入力値
    /// </summary>
    /// <typeparam name="InputValue">入力値の型</typeparam>
    public class PipelineTaskArgs<InputValue> {
        /// <summary>
        /// Task の使われた回数
        /// </summary>
        public int Index {
            get;
        }
        /// <summary>
        /// 入力値
        /// </summary>
        public InputValue Value {
            get;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="index"><see cref="Index"/></param>
        /// <param name="value"><see cref="Value"/></param>
        internal PipelineTaskArgs(int index, InputValue value) {
            Index = index;
            Value = value;
        }
    }
    #endregion

}

/*
 * Builds and runs a chain of processing stages over a fixed set of input values. Calling Task on
 * Pipeline<InputValue> creates the first stage. Each later Task call wraps the current last stage
 * in a new stage and returns a new two-type Pipeline that carries the growing stage list. Invoke
 * starts every stage and polls the final stage until enough results have arrived or cancellation
 * is requested. It rethrows a stage's error and stops all stages on exit.
 */
namespace Ralvero.Common.Data{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;

    /// <summary>
    /// パイプライン
    /// </summary>
    /// <typeparam name="InputValue">入力値の型</typeparam>
    public class Pipeline<InputValue> {
        private List<InputValue> InputValues {
            get;
        }

        private ICancellationPending Cancel {
            get;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inputValues">パイプラインに入力する値一覧</param>
        /// <param name="cancel">中止可能か判定する IF</param>
        internal Pipeline(IEnumerable<InputValue> inputValues, ICancellationPending cancel) {
            // The inputs are enumerated once here, so later changes to the source sequence never
            // reach the pipeline. Their count becomes the number of results Invoke waits for.
            InputValues = inputValues.ToList();
            Cancel = cancel;
        }

        /// <summary>
        /// 関数を加える
        /// </summary>
        /// <param name="act">関数 引数値を返すタスク</param>
        /// <returns>Pipeline</returns>
        public Pipeline<InputValue, InputValue> Task(Action<PipelineTaskArgs<InputValue>> act) {
            // Wraps an action as a pass-through stage. The action sees the value, and that same
            // value is handed on, so the output type equals the input type.
            return Task(args => {
                act(args);
                return args.Value;
            });
        }

        /// <summary>
        /// 関数を加える
        /// </summary>
        /// <typeparam name="NewOutputValue"></typeparam>
        /// <param name="func"></param>
        /// <returns></returns>
        public Pipeline<InputValue, NewOutputValue> Task<NewOutputValue>(Func<PipelineTaskArgs<InputValue>, NewOutputValue> func) {
            var task = new PipelineTask<InputValue, NewOutputValue>(InputValues, func);
            return new Pipeline<InputValue, NewOutputValue>(InputValues.Count, new List<IPipelineTask>(), task, Cancel);
        }
    }

    /// <summary>
    /// パイプライン
    /// </summary>
    /// <typeparam name="InputValue">入力値の型</typeparam>
    /// <typeparam name="OutputValue">出力値の型</typeparam>
    public class Pipeline<InputValue, OutputValue> {
        private int InputValueCount {
            get;
        }

        private List<IPipelineTask> Tasks {
            get;
        }

        private IPrevPipelineTask<OutputValue> LastTask {
            get;
        }

        private ICancellationPending Cancel {
            get;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="inputValueCount"></param>
        /// <param name="tasks"></param>
        /// <param name="lastTask"></param>
        /// <param name="cancel">中止可能か判定する I/F<paramref name="cancel"/> が指定されていない場合 null が参照される<paramref name="cancel"/>.CancellationPending</param>
        internal Pipeline(int inputValueCount, List<IPipelineTask> tasks, IPrevPipelineTask<OutputValue> lastTask, ICancellationPending cancel) {
            InputValueCount = inputValueCount;
            // The list is copied before the new stage is appended, so the Pipeline that called
            // Task keeps its own stage list unchanged. The cast needs the new stage to also
            // implement IPipelineTask, which PipelineTask does.
            Tasks = tasks.ToList();
            Tasks.Add((IPipelineTask)lastTask);
            LastTask = lastTask;
            Cancel = cancel;
        }

        /// <summary>
        /// 関数を加える
        /// </summary>
        /// <param name="act">関数 引数値を返すタスク</param>
        /// <returns>Pipeline</returns>
        public Pipeline<InputValue, OutputValue> Task(Action<PipelineTaskArgs<OutputValue>> act) {
            return Task(args => {
                act(args);
                return args.Value;
            });
        }

        /// <summary>
        /// 関数を加える
        /// </summary>
        /// <typeparam name="NewOutputValue"></typeparam>
        /// <param name="func"></param>
        /// <returns></returns>
        public Pipeline<InputValue, NewOutputValue> Task<NewOutputValue>(Func<PipelineTaskArgs<OutputValue>, NewOutputValue> func) {
            var task = new PipelineTask<OutputValue, NewOutputValue>(LastTask, func);
            return new Pipeline<InputValue, NewOutputValue>(InputValueCount, Tasks, task, Cancel);
        }

        /// <summary>
        /// 実行し結果を返す
        /// </summary>
        /// <returns>処理した結果</returns>
        public List<OutputValue> Invoke() {
            try {
                if(LastTask != null) {
                    // Every other stage keeps the default output limit of one, so it waits for the
                    // next stage to take its result. Only the final stage may pile up results for
                    // this loop to collect.
                    LastTask.OutputMaxCount = int.MaxValue;
                }

                foreach(var task in Tasks) {
                    task.Start();
                }

                var resultValues = new List<OutputValue>();
                while(true) {
                    resultValues.AddRange(LastTask.DequeueAll());
                    // Each stage produces one output per input, so with 3 inputs the loop stops
                    // once 3 results are gathered. A pending cancellation instead returns whatever
                    // has arrived so far.
                    if(resultValues.Count >= InputValueCount || (Cancel != null && Cancel.CancellationPending)) {
                        break;
                    }

                    // Stage errors are checked only while results are still missing. The first
                    // stage found with an error ends Invoke by rethrowing it.
                    foreach(var v in Tasks) {
                        if(v.Exception != null) {
                            throw v.Exception;
                        }
                    }
                    Thread.Sleep(1);
                }

                return resultValues;
            }
            finally {
                // Runs after success, error or cancellation, so stages are stopped before Invoke
                // returns.
                foreach(var task in Tasks) {
                    task.Stop();
                }

                Tasks.Clear();
            }
        }
    }
}

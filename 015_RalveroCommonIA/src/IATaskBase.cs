using System;
using System.Collections.Generic;
using OpenCvSharp;

namespace Ralvero.Common.IA
{
    /// <summary>
    /// One run of a task: reads its inputs from the sequence's IAResult and fills its own
    /// IATaskResult (the entry under the config's Key).
    /// </summary>
    public abstract class IATaskBase
    {
        protected IAResult IAResult { get; private set; }
        protected IAConfig IAConfig { get; private set; }

        public void Action(IATaskConfigBase config, IAResult result, IAConfig iaConfig)
        {
            IAResult = result;
            IAConfig = iaConfig;
            IATaskResult taskResult;
            lock (result)
                taskResult = result[config.Key];
            taskResult.IsPrivate = config.IsPrivate;
            taskResult.Comment = config.Comment;
            taskResult.BeginDate = DateTime.Now;
            try
            {
                ActionInner(config, taskResult);
            }
            finally
            {
                taskResult.EndDate = DateTime.Now;
                taskResult.Span = taskResult.EndDate - taskResult.BeginDate;
            }
        }

        protected abstract void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult);

        /// <summary>
        /// Takes over the sequence context of another task, to run this one inside it.
        /// </summary>
        public void CopyFrom(IATaskBase task)
        {
            IAResult = task.IAResult;
            IAConfig = task.IAConfig;
        }

        protected IplImage GetImage(string key) => IAResult.GetImage(key);
        protected SortedList<int, IplImage> GetImages(string key) => IAResult.GetImages(key);
        protected T GetObject<T>(string key) => IAResult.GetObject<T>(key);
        protected T GetObject<T>(IATag<T> tag) => IAResult.GetObject(tag);
        protected T GetObjectByExpression<T>(string expression) => IAResult.GetObjectByExpression<T>(expression);
        protected SortedList<int, T> GetObjects<T>(string key) => IAResult.GetObjects<T>(key);
        protected SortedList<int, T> GetObjects<T>(IATag<T> tag) => IAResult.GetObjects(tag);
    }
}

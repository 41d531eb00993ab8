/*
 * Evaluates a value expression once for each index in a configured range and publishes each value
 * as a task result named "Item" followed by its index.
 */
using System;
using System.Collections.Generic;
using System.Security.AccessControl;
using System.Windows;
using System.Windows.Forms;
using Ralvero.Common.Data;

namespace Ralvero.Common.IA
{
    public class IAArrayCreateTask : IATaskBase
    {
        protected override void ActionInner(IATaskConfigBase configBase, IATaskResult taskResult)
        {
            var config = (configBase as IAArrayCreateTaskConfig)!;
            var firstIndex = GetObject(config.FirstIndex);
            var count = GetObject(config.Count);
            var list = new SortedList<int, object>();
            // With FirstIndex 2 and Count 3 the expression runs for indexes 2, 3 and 4, producing
            // Item2, Item3 and Item4; a Count of zero or less adds nothing.
            for (var i = firstIndex; i < firstIndex + count; i++)
                list.Add(i, GetObjectByExpression<object>(config.GetValueExpression(i)));
            list.ForEach((i, item) => taskResult.Objects.Add("Item" + i, item));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Ralvero.VALVARIO.KMLib.Operation.Plugin
{
    /// <summary> プラグインに渡す稼働データの集合(Operations) </summary>
    public interface IOperations
    {
        /// <summary> パスごとの、日時ごとの稼働データ </summary>
        ReadOnlyDictionary<int, Dictionary<DateTime, List<IOperation>>> PathItems { get; }
        /// <summary> 加工開始日時からの、指定パスの稼働データ </summary>
        List<IOperation> GetPart(DateTime cutBeginDate, int pathNo);
    }
}

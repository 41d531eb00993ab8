using System.Collections;
using GalleVio.AzureDb;

namespace Ralvero.VALVARIO.KMV.Forms
{
    /// <summary>
    /// The part of HistoryDataSearchConditionEditor for one kind of history (T its search
    /// condition): moves the condition between Config and the controls and searches with it.
    /// </summary>
    public interface IHistoryDataSearchConditionEditor<T>
    {
        T Config { get; }
        MessageType Type { get; }
        void ConfigToCtl();
        void CtlToConfig();
        void Validate();
        void SetConditionVisibility();
        void Reset();
        /// <summary>(rows, count of all hits, error message)</summary>
        (IList, int, string) GetData(int offset, int limit, bool forGrid);
    }
}

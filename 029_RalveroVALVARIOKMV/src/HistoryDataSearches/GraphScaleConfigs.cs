/*
 * Keeps graph X and Y axis scale settings for each search, and reads and writes them through the
 * ini hooks of ConfigBase. Callers pass a search condition, and CreateKey turns it into a string
 * key. Only settings that are not auto-scale are stored, so a missing entry means auto-scale.
 */
using System.Collections.Generic;
using System.Linq;
using Ralvero.Common.Data;
using GalleVio.AzureDb.SearchConditions;

namespace Ralvero.VALVARIO.KMV.HistoryDataSearches;
using CommonData = Common.Data;

public class GraphScaleConfigs : CommonData.ConfigBase
{
    private Dictionary<string, GraphScaleConfig> Xs { get; } =
        new();

    private Dictionary<string, GraphScaleConfig> Ys { get; } =
        new();

    /// <summary>
    /// Built anew on each access, binding the two dictionaries under the names "Xs" and "Ys", so
    /// Read and Write always work on the live dictionary instances.
    /// </summary>
    private CommonData.IniFlow<GraphScaleConfigs> Flow {
        get {
            var ret = new CommonData.IniFlow<GraphScaleConfigs>(this);

            ret.AddConfigDictionary(this.Xs, nameof(this.Xs));
            ret.AddConfigDictionary(this.Ys, nameof(this.Ys));

            return ret;
        }
    }

    protected override bool ReadInner(CommonData.IniBase ini)
        => this.Flow.Read(ini);

    protected override bool WriteInner(CommonData.IniBase ini, bool all)
        => this.Flow.Write(ini, all);

    public GraphScaleConfig? GetX(CommonData.ConfigBase searchConfig)
    {
        var key = this.CreateKey(searchConfig);
        if (key.IsNullOrEmpty()) return null;

        var ret = this.Xs.ValueOrDefault(key);
        // This default auto-scale object is not added to Xs, so changes to it persist only if
        // passed back through SetX.
        ret ??= new GraphScaleConfig { IsAutoScale = true };

        return ret;
    }

    public void SetX(CommonData.ConfigBase searchConfig,
                     GraphScaleConfig scaleConfig)
    {
        var key = this.CreateKey(searchConfig);
        if (key.IsNullOrEmpty()) return;

        // Auto-scale is the default, so it is stored by removing the entry. Otherwise the Clone()
        // result is stored rather than the caller's instance.
        if (scaleConfig.IsAutoScale) {
            this.Xs.Remove(key);
        }
        else {
            this.Xs[key] = scaleConfig.Clone();
        }
    }

    public GraphScaleConfig? GetY(CommonData.ConfigBase searchConfig)
    {
        var key = this.CreateKey(searchConfig);
        if (key.IsNullOrEmpty()) return null;

        var ret = this.Ys.ValueOrDefault(key);
        ret ??= new GraphScaleConfig { IsAutoScale = true };
        return ret;
    }

    public void SetY(CommonData.ConfigBase searchConfig,
                     GraphScaleConfig scaleConfig)
    {
        var key = this.CreateKey(searchConfig);
        if (key.IsNullOrEmpty()) return;

        if (scaleConfig.IsAutoScale) {
            this.Ys.Remove(key);
        }
        else {
            this.Ys[key] = scaleConfig.Clone();
        }
    }


    /// <summary>
    /// Only an AiAlarmSearchCondition with LearningResultNameFilterEnabled and non-null first
    /// entries in both selection lists gives a key. For example, "M1" and "L1" give the AiAlarm
    /// message type, "M1" and "L1" joined by colons. Every other case returns "", which the Get
    /// methods answer with null and the Set methods ignore.
    /// </summary>
    private string CreateKey(CommonData.ConfigBase config)
    {
        if (config is AiAlarmSearchCondition c) {
            if (!c.LearningResultNameFilterEnabled) return "";
            if (c.SelectedMcIdList?.FirstOrDefault() is not { } mcId)
                return "";
            if (c.SelectedLearningResultNameList?.FirstOrDefault()
                    is not { }
                learningResultName) return "";
            return
                $"{GalleVio.AzureDb.MessageType.AiAlarm}:{mcId}:{learningResultName}";
        }

        return "";
    }
}

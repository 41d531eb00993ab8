/*
 * Keeps a McIndicatorInfo consistent with the McIndicatorManageConfig serialized in its
 * ConfigBinary. GetConfig decodes the bytes and SetConfig encodes them back. SetName and
 * CloneWithNewId each change a field held both on the info and in the config, then decode, update
 * and re-encode so the two copies match.
 */
using Ralvero.Common.Data;
using GalleVio.SqlServerModel;
using static Ralvero.VALVARIO.KMLib.App;

namespace Ralvero.VALVARIO.KMLib.McIndicators
{
    public static class McIndicatorInfoMixIn
    {
        #region 設定

        /// <summary>設定取得</summary>
        public static McIndicatorManageConfig GetConfig(this McIndicatorInfo info)
        {
            var config = new McIndicatorManageConfig();
            config.FromConfigBytes(info.ConfigBinary);

            // 切り替わり対応の集計タイプリストが存在しない場合は、従来の集計タイプしか設定されていない設定と見なす
            if (config.AggregateTypes.IsNullOrEmpty())
            {
                // An older config holding only the single AggregateType becomes a one-item list,
                // and the notify target follows it, so AggregateTypes is never empty after
                // GetConfig.
                config.AggregateTypes = new System.Collections.Generic.List<GalleVio.McIndicators.IndicatorAggregateType> { config.AggregateType };
                config.NotifyAggregateType = config.AggregateType;
            }

            return config;
        }

        /// <summary>設定設定</summary>
        public static void SetConfig(this McIndicatorInfo info, McIndicatorManageConfig config)
        {
            info.ConfigBinary = config.ToConfigBytes();
        }

        /// <summary>名前設定</summary>
        public static void SetName(this McIndicatorInfo info, string name)
        {
            info.IndicatorName = name;

            var config = info.GetConfig();
            config.IndicatorName = name;
            info.SetConfig(config);
        }

        /// <summary>クローン取得(Id再作成)</summary>
        public static McIndicatorInfo CloneWithNewId(this McIndicatorInfo info)
        {
            var newInfo = info.Clone();

            // The id is changed on the clone before its config is decoded. The config copy must
            // get the same value, or the clone's bytes would still carry the source's IndicatorId.
            newInfo.Id = McIndicatorInfo.NewId;

            var config = newInfo.GetConfig();
            config.IndicatorId = newInfo.Id;
            newInfo.SetConfig(config);

            return newInfo;
        }
        #endregion
    }
}

/*
 * Serves as the plugin entry point for remote-camera settings. It offers a menu entry only when an
 * accessible machine exists and holds the static `Config` shared by every settings window. It
 * routes image-judgement edit and result requests to a newly created `ConfigSeqBase` subclass for
 * the requested type.
 */
using System.Collections.Generic;
using Ralvero.Common;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.RemoteCameraPlugin.Properties;
using Ralvero.VALVARIO.ViewerPluginBase;
using ViBa = Ralvero.VALVARIO.ViewerPluginBase;

namespace Ralvero.VALVARIO.RemoteCameraPlugin
{
    /// <summary>
    /// ViewerPluginメインクラス
    /// </summary>
    public class ViewerPlugin : ViBa.ViewerPluginBase
    {
        /// <summary>
        /// Shared resource lookup; each class reads its strings by passing its own name and a
        /// number.
        /// </summary>
        public static ResString ResStr { get; } = new ResString(Resources.CommonResString.ResourceManager);

        /// <summary>
        /// プラグイン名
        /// </summary>
        public override string Name => GetType().GetAssemblyName();

        /// <summary>
        /// Static, so every settings window copies from and back into the same instance, and
        /// `GetConfig` exposes it to the host.
        /// </summary>
        internal static Config Config { get; } = new Config();
        public static string MenuId => "D9BEA675-B873-436B-9115-179288D242B6";

        /// <summary>
        /// メニュー情報一覧
        /// </summary>
        public override IList<MenuItem> GetMenuItems()
        {
            // Returns null instead of an empty list when no accessible machine exists.
            if (Program.Viewer.ServerInfo.AccessableMcExists.Not())
            {
                return null;
            }

            return new List<MenuItem>
            {
                new MenuItem(GetResStr(1), ShowMenu, Properties.Resources.RemoteCamera, 30000, MenuCategory.EditSetting, GetResStr(2), MenuId),
            };
        }

        private void ShowMenu() => Program.Viewer.AddChildForm(new MenuForm());

        /// <summary>
        /// プラグイン初期化処理
        /// </summary>
        /// <returns></returns>
        public override bool Init() => true;

        /// <summary>
        /// プラグイン終了処理
        /// </summary>
        /// <returns></returns>
        public override bool Term() => true;

        public override ConfigBase GetConfig() => Config;

        /// <summary>
        /// 画像判定設定編集
        /// </summary>
        /// <param name="mcId"></param>
        /// <param name="type"></param>
        public override void EditImageJudgeConfig(string mcId, ImageJudgeType type, string configId) =>
            ConfigSeqBase.CreateObj(type).ShowForm(mcId, configId);

        /// <summary>
        /// A new sequence object is created per call; results are loaded without opening the
        /// settings window.
        /// </summary>
        public override void ShowImageJudgeResult(string mcId, ImageJudgeType type, string configId) =>
            ConfigSeqBase.CreateObj(type).ShowLeanResult(mcId, configId);

        private static string GetResStr(int no) => ResStr.Get(nameof(ViewerPlugin), no);
    }
}

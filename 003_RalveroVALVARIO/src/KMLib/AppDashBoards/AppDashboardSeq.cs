using System;
using Ralvero.Common.Data;

namespace Ralvero.VALVARIO.KMLib.AppDashBoards
{
    /// <summary>
    /// ダッシュボードに載せたアプリと、ダッシュボードとのつなぎ。単独で開いたアプリは既定のインスタンスを使う。
    /// </summary>
    public class AppDashboardSeq
    {
        /// <summary> アプリの設定。CreateConfig で作られ、LoadConfigAct で保存値が読み込まれる。 </summary>
        public ConfigBase Config { get; private set; }

        /// <summary> 保存された設定を Config へ読み込む。ダッシュボード側が設定する。 </summary>
        public Action LoadConfigAct { get; set; } = () => { };

        /// <summary> アプリが使う設定。既定は Config。 </summary>
        public Func<ConfigBase> GetAppConfig { get; set; }

        /// <summary> ダッシュボードからの更新要求をアプリへ渡す </summary>
        public Action<UpdateActionArgs> UpdateAction { get; set; } = _ => { };

        /// <summary> 「ダッシュボードに追加」ボタンを表示するか </summary>
        public Func<bool> AddDashboardBtnVisible { get; set; } = () => true;

        public AppDashboardSeq()
        {
            GetAppConfig = () => Config;
        }

        /// <summary> まだ設定がなければ create で作る </summary>
        public void CreateConfig(Func<ConfigBase> create)
        {
            if (Config == null) { Config = create(); }
        }
    }
}

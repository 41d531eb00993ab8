using System;
using System.Collections.Generic;
using Ralvero.Common.Data;
using Ralvero.VALVARIO.KMLib;
using Ralvero.VALVARIO.KMLL.Configs;
using Ralvero.VALVARIO.ViewerPluginBase.FuncArgses;

namespace Ralvero.VALVARIO.ViewerPluginBase
{
    /// <summary>
    /// Base of the viewer's plug-ins. Only GetMenuItems must be overridden; every other hook does
    /// nothing (or answers "not provided") unless a plug-in overrides it.
    /// </summary>
    public abstract partial class ViewerPluginBase : PluginBase
    {
        /// <summary>認証キーを取得します</summary>
        public override string AuthenticationKey => @"Viewer";

        /// <summary>メニュー項目を取得します (null: none)</summary>
        public abstract IList<MenuItem> GetMenuItems();

        /// <summary>The plug-in's own config, or null.</summary>
        public virtual ConfigBase GetConfig() => null;

        /// <summary>画像判定設定編集</summary>
        public virtual void EditImageJudgeConfig(string mcId, ImageJudgeType type, string configId) { }

        /// <summary>画像判定結果表示</summary>
        public virtual void ShowImageJudgeResult(string mcId, ImageJudgeType type, string configId) { }

        /// <summary>作業者連携データ表示</summary>
        public virtual void ShowWorkerLinkData(ShowWorkerLinkDataCondition condition) { }

        /// <summary>Menu items a new user gets as favourites (null: none).</summary>
        public virtual IList<MenuItem> GetDefaultFavoriteMenuItems() => null;

        /// <summary>Experimental menu items, offered to the master id or in developer debug (null: none).</summary>
        public virtual IList<MenuItem> GetExperimentalMenuItems() => null;

        /// <summary>Shows the bulletin board at the url ("" for its top); false when the plug-in has none.</summary>
        public virtual bool ShowBbs(string url) => false;

        /// <summary>Shows the terms of use to a user who has not accepted them; false when the plug-in has none.</summary>
        public virtual bool ShowNonAcceptTerms() => false;

        /// <summary>Shows the update information with its terms; false when the plug-in has none.</summary>
        public virtual bool ShowUpdateInfoTerms(bool forceShow) => false;

        /// <summary>Places the app of the menu id on the plug-in's dashboard; false when the plug-in has none.</summary>
        public virtual bool AddDashboardApp(string menuId) => false;
    }
}

/*
 * Keeps program information for one path in a list sorted by program name, and reads and writes it
 * through an INI-style store. ReadInner and WriteInner use the same section names, which come from
 * PathNo. A top section holds Count, and each entry has its own section numbered by its position.
 * PathNo must therefore be set before either method runs. The indexer never adds entries: only
 * AddPrgName stores a new name-only entry, and both Validate overloads run over every stored
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ralvero.Common.Data;
using GalleVio;

namespace Ralvero.VALVARIO.KMLib.Mc
{
    /// <summary>
    /// プログラム情報をパス毎に管理するクラス
    /// </summary>
    public class PathPrgInfos:ConfigBase
    {
        /// <summary>
        /// パス番号
        /// </summary>
        public int PathNo { get; set; }

        /// <summary>
        /// プログラム名=>プログラム情報 KVPマップ
        /// </summary>
        public SortedList<string, McPrgInfo> Items { get; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PathPrgInfos()
        {
            // SortedList keeps keys in the default string comparer's order, so WriteInner numbers
            // sections by key order rather than insertion order.
            Items = new SortedList<string, McPrgInfo>();
            // PathNo 0 selects the unsuffixed section names in TopSection and GetSection2.
            PathNo = 0;
        }

        /// <summary>デフォルトファイルパス</summary>
        protected override string DefaultFilePath => App.AppDataPath + $"\\{FileName}";

        /// <summary>ファイル名(PLCとの関係から固定とする)</summary>
        public static string FileName { get => "McProgramInfos.param"; }

        /// <summary>
        /// 件数
        /// </summary>
        public int Count {
            get {
                return Items.Count;
            }
        }
        /// <summary>
        /// インデクサアイテム
        /// 指定されたプログラム名のプログラム情報
        /// 未登録の場合は、名前だけ登録されたプログラム情報
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public McPrgInfo this[string name] {
            get {
                // An unknown name yields a fresh info holding only the name, which is not stored
                // in Items, so edits to it are not kept.
                if (!Items.ContainsKey(name)) {
                    return new McPrgInfo() { Name = name };
                }
                return Items[name];
            }
        }

        /// <summary>
        /// プログラムが含まれるか
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public bool ContainsPg(string name) {
            return Items.ContainsKey(name);
        }

        /// <summary>
        /// 内部情報の読み出し
        /// </summary>
        /// <param name="ini"></param>
        /// <returns></returns>
        protected override bool ReadInner(IniBase ini) {
            ini.Section = TopSection;
            // A missing Count key falls back to 0, which leaves Items empty after the clear below.
            var count = ini.GetValue("Count", 0);
            // Clearing first makes a read replace the list rather than merge into it.
            Items.Clear();
            for(int i=0; i<count; i++) {
                var info = new McPrgInfo();
                ini.Section = GetSection2(i);
                // The first entry that fails to read stops the load and returns false, leaving the
                // entries read so far in Items.
                if (!info.Read(ini)) { return false; }
                // When two sections carry the same name, the first one read is kept and later ones
                // are dropped.
                if(!Items.ContainsKey(info.Name)) {
                    Items.Add(info.Name, info);
                }
            }
            return true;
        }
        /// <summary>
        /// セクションの頭文字
        /// </summary>
        private string TopSection {
            get {
                if (PathNo == 0) {
                    return "McPrgInfos";
                }
                // For example, PathNo 2 gives "McPrgInfos2", while PathNo 0 gives "McPrgInfos".
                return $"McPrgInfos{PathNo}";
            }
        }
        /// <summary>
        /// インフォ番号にそったセクション名
        /// </summary>
        /// <param name="infoIndex"></param>
        /// <returns></returns>
        private string GetSection2(int infoIndex) {
            if (PathNo == 0) {
                return "McPrgInfo" + infoIndex.ToString();
            }
            // For example, PathNo 2 and index 0 give "McPrgInfos20", while PathNo 0 and index 0
            // give "McPrgInfo0".
            return $"McPrgInfos{PathNo}" + infoIndex.ToString();
        }

        /// <summary>
        /// 内部情報の書き込み
        /// </summary>
        /// <param name="ini"></param>
        /// <param name="all"></param>
        /// <returns></returns>
        protected override bool WriteInner(IniBase ini, bool all) {
            ini.Section = TopSection;
            ini.SetValue("Count", Items.Count);
            // The keys are copied to a list so each entry can be reached by position, and that
            // position becomes the section number that ReadInner walks back through.
            var keys = Items.Keys.ToList();
            for (int i=0; i<keys.Count; i++) {
                ini.Section = GetSection2(i);
                // Count has already been written, so a failure here returns false with only some
                // entry sections updated.
                if (!Items[keys[i]].Write(ini, all)) { 
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 全情報の入力チェック(サニタイジングも含む)
        /// </summary>
        public override void Validate() {
            foreach(var item in Items.Values) {
                
                item.Validate();
            }
        }
        /// <summary>
        /// 全情報の入力チェック(サニタイジングも含む)
        /// </summary>
        /// <param name="majorType"></param>
        public void Validate(MachineMajorType majorType) {
            foreach (var item in Items.Values) {
                
                // This overload passes the machine type down so each entry validates against it.
                item.Validate(majorType);
            }
        }
        /// <summary>
        /// 新たなプログラムの追加
        /// </summary>
        /// <param name="name"></param>
        public void AddPrgName(string name) {
            // A name that is already registered is ignored, and its existing info is kept.
            if(Items.ContainsKey(name)) {
                return;
            }
            var newInfo = new McPrgInfo() { Name = name };
            Items.Add(name, newInfo);
        }
    }
}

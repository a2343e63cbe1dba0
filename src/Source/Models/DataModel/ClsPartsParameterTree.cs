/*
 * Holds the parts-parameter tree: a list of parameter entries, each with its selectable options,
 * each option with its value and text candidates. Every level has a constructor that replaces
 * nulls with empty strings or empty lists, and a Clone that copies the object and rebuilds its
 * child list from clones of the children. Cloning the tree therefore produces new lists at every
 * level, so adding or removing options or candidates on a clone leaves the source untouched. A
 * parameter entry finds its display name and control type by looking up the option whose Subid
 * equals its own SubId.
 */
using System;
using System.Collections.Generic;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// パーツパラメータ候補クラス
    /// </summary>
    public class ClsPartsParameterOptionCandidate
    {
        /// <summary>
        /// 表示文字列
        /// </summary>
        public string Text { get; set; }
        /// <summary>
        /// 値
        /// </summary>
        public string Value { get; set; }
        /// <summary>
        /// イメージファイル
        /// </summary>
        public string ImageFile { get; set; }

        /// <summary>
        /// Starting every string at empty lets callers read Text, Value and ImageFile without null
        /// checks on a fresh instance.
        /// </summary>
        public ClsPartsParameterOptionCandidate()
        {
            Text = string.Empty;
            Value = string.Empty;
            ImageFile = string.Empty;
        }

        /// <summary>
        /// MemberwiseClone copies the three string references; since strings are immutable,
        /// reassigning a property on the copy does not affect the source.
        /// </summary>
        public ClsPartsParameterOptionCandidate Clone()
        {
            return (ClsPartsParameterOptionCandidate)MemberwiseClone();
        }
    }

    /// <summary>
    /// パーツパラメータ選択肢クラス
    /// </summary>
    public class ClsPartsParameterOption
    {
        /// <summary>
        /// パーツパラメータ候補ID
        /// </summary>
        public string Subid { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 種類
        /// </summary>
        public E_CONTROL_TYPE Type { get; set; }

        /// <summary>
        /// 値と表示文字列のリスト
        /// </summary>
        public List<ClsPartsParameterOptionCandidate> Candidates { get; set; }

        /// <summary>
        /// 単位
        /// </summary>
        public string Unit { get; set; }

        /// <summary>
        /// candidatesのインデックスで表すデフォルト値
        /// </summary>
        public int Defaultidx { get; set; }

        /// <summary>
        /// 直接記載のデフォルト値
        /// </summary>
        public string DefaultValue { get; set; }

        /// <summary>
        /// 最小値
        /// </summary>
        public string MinValue { get; set; }

        /// <summary>
        /// 最大値
        /// </summary>
        public string MaxValue { get; set; }

        public ClsPartsParameterOption()
        {
            Subid = string.Empty;
            Name = string.Empty;
            // A new option defaults to the invisible control type until a caller sets Type.
            Type = E_CONTROL_TYPE.E_TYPE_INVISIBLE;
            Candidates = new List<ClsPartsParameterOptionCandidate>();
            Unit = string.Empty;
            // Defaultidx is a position in Candidates, so 0 means the first candidate. With an
            // empty Candidates list there is no element at that index.
            Defaultidx = 0;
            DefaultValue = string.Empty;
            MinValue = string.Empty;
            MaxValue = string.Empty;
        }

        /// <summary>
        /// MemberwiseClone alone would make the copy share the Candidates list. Replacing it with a
        /// new list of cloned candidates makes later edits to either list independent.
        /// </summary>
        public ClsPartsParameterOption Clone()
        {
            ClsPartsParameterOption str = (ClsPartsParameterOption)MemberwiseClone();
            // If Candidates has been set to null, the foreach below throws, because the loop reads
            // it directly.
            str.Candidates = new List<ClsPartsParameterOptionCandidate>();
            foreach (ClsPartsParameterOptionCandidate item in Candidates)
            {
                str.Candidates.Add(item.Clone());
            }
            return str;
        }
    }

    /// <summary>
    /// パーツパラメータ選択可能リスト要素クラス
    /// </summary>
    public class ClsPartsParameterInfo
    {
        /// <summary>
        /// プロパティID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// パーツパラメータ候補ID
        /// </summary>
        public string SubId { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get
            {
                // パーツパラメータ選択肢から名称取得
                string returnName = string.Empty;
                // List.Find returns the first option whose Subid matches, so with duplicate Subids
                // the earlier option supplies the name. With no match the result is an empty
                // string, and if Options has been set to null this line throws.
                ClsPartsParameterOption option = Options.Find(info => info.Subid == this.SubId);
                if (option != null)
                {
                    returnName = option.Name;
                }

                return returnName;
            }
        }

        /// <summary>
        /// 種別
        /// </summary>
        public E_CONTROL_TYPE Type
        {
            get
            {
                // パーツパラメータ選択肢から種別を取得
                E_CONTROL_TYPE ctrlType = E_CONTROL_TYPE.E_TYPE_INVISIBLE;
                // Uses the same first-match lookup as Name, falling back to the invisible type
                // when no option's Subid equals SubId.
                ClsPartsParameterOption option = Options.Find(info => info.Subid == this.SubId);
                if (option != null)
                {
                    ctrlType = option.Type;
                }

                return ctrlType;
            }
        }

        /// <summary>
        /// パーツパラメータ選択肢
        /// </summary>
        public List<ClsPartsParameterOption> Options { get; set; }

        /// <summary>
        /// 現在値
        /// </summary>
        public string Value { get; set; }

        public ClsPartsParameterInfo()
        {
            Id = string.Empty;
            SubId = string.Empty;
            // Name and Type depend on this list, so it starts empty rather than null.
            Options = new List<ClsPartsParameterOption>();
            Value = string.Empty;
        }

        /// <summary>
        /// Rebuilds Options from cloned options, and each of those rebuilds its own Candidates,
        /// giving the copy a fresh two-level structure while Id, SubId and Value are copied as
        /// references.
        /// </summary>
        public ClsPartsParameterInfo Clone()
        {
            ClsPartsParameterInfo str = (ClsPartsParameterInfo)MemberwiseClone();
            str.Options = new List<ClsPartsParameterOption>();
            foreach (ClsPartsParameterOption item in Options)
            {
                str.Options.Add(item.Clone());
            }
            return str;
        }
    }

    /// <summary>
    /// パーツパラメータ選択可能リストクラス
    /// </summary>
    public class ClsPartsParameterTree
    {
        /// <summary>
        /// パーツパラメータ選択可能リスト要素リスト
        /// </summary>
        public List<ClsPartsParameterInfo> PartsParameterList { get; set; }

        public ClsPartsParameterTree()
        {
            PartsParameterList = new List<ClsPartsParameterInfo>();
        }

        public ClsPartsParameterTree Clone()
        {
            // Replacing the list after MemberwiseClone and filling it with cloned entries makes
            // the copy a full three-level copy, down to the candidates.
            ClsPartsParameterTree str = (ClsPartsParameterTree)MemberwiseClone();
            str.PartsParameterList = new List<ClsPartsParameterInfo>();
            foreach (ClsPartsParameterInfo item in PartsParameterList)
            {
                str.PartsParameterList.Add(item.Clone());
            }
            return str;
        }
    }

}

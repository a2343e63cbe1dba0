/*
 * Stores the company and project details used for output reports as twelve strings, each
 * initialised to empty. Equals treats two instances as equal only when all twelve strings match
 * exactly, and Clone returns a shallow copy. The class is marked Serializable, so serializers that
 * honour that attribute can persist its field values.
 */
using TelroVia.Properties;
using System;

namespace TelroVia
{
    /// <summary>
    /// その他設定タブ<br/>
    /// 出力レポート情報クラス
    /// </summary>
    [Serializable]
    public class ClsReportParameter
    {
        /// <summary>
        /// 会社名
        /// </summary>
        public string CompanyName {get; set;}

        /// <summary>
        /// 電話番号
        /// </summary>
        public string CompanyPhone {get; set;}

        /// <summary>
        /// 住所
        /// </summary>
        public string CompanyStreet {get; set;}

        /// <summary>
        /// 市
        /// </summary>
        public string CompanyCity {get; set;}

        /// <summary>
        /// 郵便番号
        /// </summary>
        public string CompanyZipCode {get; set;}

        /// <summary>
        /// 都道府県
        /// </summary>
        public string CompanyState {get; set;}

        /// <summary>
        /// 国/地域
        /// </summary>
        public string CompanyCountry {get; set;}

        /// <summary>
        /// WEBサイト
        /// </summary>
        public string CompanyWebSite {get; set;}

        /// <summary>
        /// プロジェクト名
        /// </summary>
        public string ProjectName {get; set;}

        /// <summary>
        /// 納入場所
        /// </summary>
        public string ProjectPlace {get; set;}

        /// <summary>
        /// 顧客名
        /// </summary>
        public string ProjectCustomer {get; set;}

        /// <summary>
        /// 予備項目
        /// </summary>
        public string ProjectRevision {get; set;}

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ClsReportParameter()
        {
            // Starting every field as an empty string means a fresh instance yields blank text
            // rather than null, and two fresh instances compare equal.
            this.CompanyName    = String.Empty;
            this.CompanyPhone   = String.Empty;
            this.CompanyStreet  = String.Empty;
            this.CompanyCity    = String.Empty;
            this.CompanyZipCode = String.Empty;
            this.CompanyState   = String.Empty;
            this.CompanyCountry = String.Empty;
            this.CompanyWebSite = String.Empty;
            this.ProjectName    = String.Empty;
            this.ProjectPlace   = String.Empty;
            this.ProjectCustomer= String.Empty;
            this.ProjectRevision= String.Empty;
        }

        /// <summary>
        /// 比較メソッドオーバーライド
        /// </summary>
        /// <param name="obj">オブジェクト</param>
        /// <returns>結果</returns>
        public override bool Equals(object obj)
        {
            // Only an instance of exactly ClsReportParameter can match; null and derived types
            // return false.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            ClsReportParameter data =(ClsReportParameter)obj;
            // Each of the twelve pairs uses ordinal, case-sensitive string inequality. A single
            // differing field, e.g. CompanyCity "abc" versus "ABC", is enough to return false.
            if (this.CompanyName    != data.CompanyName    ||
                this.CompanyPhone   != data.CompanyPhone   ||
                this.CompanyStreet  != data.CompanyStreet  ||
                this.CompanyCity    != data.CompanyCity    ||
                this.CompanyZipCode != data.CompanyZipCode ||
                this.CompanyState   != data.CompanyState   ||
                this.CompanyCountry != data.CompanyCountry ||
                this.CompanyWebSite != data.CompanyWebSite ||
                this.ProjectName    != data.ProjectName    ||
                this.ProjectPlace   != data.ProjectPlace   ||
                this.ProjectCustomer!= data.ProjectCustomer||
                this.ProjectRevision!= data.ProjectRevision )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ハッシュコードオーバーライド
        /// </summary>
        /// <returns>ハッシュコード</returns>
        public override int GetHashCode()
        {
            // Returns object's per-instance hash, so it does not reflect the twelve values
            // compared in Equals.
            return base.GetHashCode();
        }

        /// <summary>
        /// クローンを生成します
        /// </summary>
        /// <returns>クローン化されたインスタンス</returns>
        public ClsReportParameter Clone()
        {
            // The copy shares the same string instances, which is harmless because strings are
            // immutable; assigning a property on the copy leaves the original untouched.
            return (ClsReportParameter)this.MemberwiseClone();
        }
    }
}

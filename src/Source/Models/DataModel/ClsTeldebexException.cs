using System;

namespace TelroVia.Source.Models.DataModel
{
    /// <summary>
    /// データモデルの読込で発生した例外
    /// </summary>
    public class ClsTeldebexException : Exception
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="message">発生箇所を示すメッセージ</param>
        public ClsTeldebexException(string message) : base(message)
        {
        }
    }
}

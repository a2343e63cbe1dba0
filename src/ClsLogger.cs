/*
 * Writes timestamped log entries through one TraceSource created in the static constructor. Info,
 * Warning and both Error overloads format a line, send it as a trace event of the matching type
 * with id 0, and flush at once. Where the text ends up depends on the listeners configured for the
 * source name, not on this code.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace TelroVia
{
    /// <summary>
    ///     ログ管理クラス
    /// </summary>
    public static class ClsLogger
    {
        //########################################
        //   定数定義
        //########################################

        private const string C_LOG_NAME = "TraceSourceLog";

        private const string C_LOG_FILENAME = "TraceSourceListener.log";

        private const string C_MSG_TRACE_LOG_FORMAT = "[{0}][{1}][{2}]{3}";

        /// <summary>
        /// Exception entries span several lines: the timestamp with the exception message, then a
        /// stack trace header, then the trace itself.
        /// </summary>
        private const string C_MSG_ERROR_LOG_FORMAT = "[{0}]message: {1}\nstack trace: \n{2}";

        //########################################
        //   変数定義
        //########################################

        private static TraceSource traceSource;

        //########################################
        //   関数
        //########################################
        static ClsLogger()
        {
            try
            {
                // SourceLevels.All lets every event type through at the source, though a listener
                // or its filter may still drop some.
                traceSource = new TraceSource(C_LOG_NAME, SourceLevels.All);
            }
            catch
            {
                //何もしない
            }
        }

        /// <summary>
        /// Info情報のログ出力
        /// </summary>
        /// <param name="message">ログ出力メッセージ</param>
        /// <param name="callerMemberName">呼出元メソッド名</param>
        /// <param name="callerFilePath">呼出元ファイルパス</param>
        /// <param name="callerLineNumber">呼出元処理行</param>
        public static void Info(string message,
            [CallerMemberName] string callerMemberName = "",
            [CallerFilePath] string callerFilePath = "",
            [CallerLineNumber] int callerLineNumber = 0)
        {
            // The formatted text is written to the source and then flushed.
            string msg = string.Format(C_MSG_TRACE_LOG_FORMAT,
                DateTime.Now.ToString(), callerMemberName, callerLineNumber, message);
            // TraceEventType.Information marks the entry as informational, so listeners with an
            // event filter can separate it from warnings and errors by this type.
            traceSource.TraceEvent(TraceEventType.Information, 0, msg);
            // Flushing on every call keeps entries from waiting in listener buffers, at the cost
            // of one write per message.
            traceSource.Flush();
        }

        /// <summary>
        /// Warning情報のログ出力
        /// </summary>
        /// <param name="message">ログ出力メッセージ</param>
        /// <param name="callerMemberName">呼出元メソッド名</param>
        /// <param name="callerFilePath">呼出元ファイルパス</param>
        /// <param name="callerLineNumber">呼出元処理行</param>
        public static void Warning(string message,
            [CallerMemberName] string callerMemberName = "",
            [CallerFilePath] string callerFilePath = "",
            [CallerLineNumber] int callerLineNumber = 0)
        {
            // The Caller* default parameters are filled in at each call site, so callers normally
            // pass only the message.
            string msg = string.Format(C_MSG_TRACE_LOG_FORMAT,
                DateTime.Now.ToString(), callerMemberName, callerLineNumber, message);
            traceSource.TraceEvent(TraceEventType.Warning, 0, msg);
            traceSource.Flush();
        }

        /// <summary>
        /// Error情報のログ出力
        /// </summary>
        /// <param name="message">ログ出力メッセージ</param>
        /// <param name="callerMemberName">呼出元メソッド名</param>
        /// <param name="callerFilePath">呼出元ファイルパス</param>
        /// <param name="callerLineNumber">呼出元処理行</param>
        public static void Error(string message,
            [CallerMemberName] string callerMemberName = "",
            [CallerFilePath] string callerFilePath = "",
            [CallerLineNumber] int callerLineNumber = 0)
        {
            string msg = string.Format(C_MSG_TRACE_LOG_FORMAT,
                DateTime.Now.ToString(), callerMemberName, callerLineNumber, message);
            traceSource.TraceEvent(TraceEventType.Error, 0, msg);
            traceSource.Flush();
        }

        /// <summary>
        /// Error情報のログ出力(System.Exception)
        /// </summary>
        /// <param name="ex">例外情報</param>
        public static void Error(Exception ex)
        {
            // For an exception that was created but never thrown, StackTrace is null and formats
            // as empty text. Inner exceptions are not written.
            string msg = string.Format(C_MSG_ERROR_LOG_FORMAT,
                DateTime.Now.ToString(), ex.Message, ex.StackTrace);
            traceSource.TraceEvent(TraceEventType.Error, 0, msg);
            traceSource.Flush();
        }

        /// <summary>
        /// クラス/メソッド名のログ出力
        /// </summary>
        /// <param name="format">フォーマット</param>
        /// <param name="args">パラメータ</param>
        public static void WriteConsole(string format, params object[] args)
        {
        }
    }
}

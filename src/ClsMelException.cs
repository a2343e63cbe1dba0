/*
 * Application exception type marked serializable, whose message defaults, through
 * CallerMemberName, to the calling member's name.
 */
using System;
using System.Runtime.CompilerServices;

namespace TelroVia
{
    /// <summary>
    ///     TELROVIA独自の例外
    /// </summary>
    [Serializable()]
    public class ClsMelException : System.Exception
    {
        private const string C_MSG_INTERNAL_ERROR   = "Application Internal Error :{0}";

        /// <summary>
        /// new ClsMelException() inside a method Save gives the Message "Save", while a passed text
        /// is used as given.
        /// </summary>
        public ClsMelException([CallerMemberName] string message = "") : base(message)
        {
            message = string.Format(C_MSG_INTERNAL_ERROR,message);
        }

        public ClsMelException(string message, System.Exception innerException) : base(message, innerException)
        {
            message = string.Format(C_MSG_INTERNAL_ERROR, message);
        }
    }


}

/*
 * Exception signalling that no root was found, with a fixed display text and code.
 */
using System;

namespace Bravovik.Shared.Core.Exceptions
{
    class NoRootFileException : Exception
    {
        public string DisplayMessage
        {
            get
            {
                return "Es konnte keine Wurzel gefunden werden.";
            }
        }

        /// <summary>
        /// Hides the base HResult rather than overriding it, so only a NoRootFileException-typed
        /// reference reads this value.
        /// </summary>
        public new int HResult
        {
            get
            {
                return 10101003;
            }
        }

        public NoRootFileException(string message, Exception ex = null) : base(message, ex)
        {
        }
    }
}

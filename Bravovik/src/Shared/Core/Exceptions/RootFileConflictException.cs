/*
 * Exception signalling that two incompatible roots were found, whose display text asks the user
 * how to continue.
 */
using System;

namespace Bravovik.Shared.Core.Exceptions
{
    class RootFileConflictException : Exception
    {
        public string DisplayMessage
        {
            get
            {
                return "Es wurden zwei inkompatible Wurzeln gefunden. Wie möchtest du fortfahren?";
            }
        }

        public new int HResult
        {
            get
            {
                return 10101004;
            }
        }

        /// <summary>
        /// The message and optional inner exception go unchanged to Exception, while the display
        /// text and code stay fixed whatever is passed.
        /// </summary>
        public RootFileConflictException(string message, Exception ex = null) : base(message, ex)
        {
        
        }
    }
}

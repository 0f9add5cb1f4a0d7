/*
 * Wraps a lost internet connection with its cause and a German user text; the code hides
 * Exception.HResult, so only references of this type see it.
 */
using System;

namespace Bravovik.Shared.ServerApi.Exceptions
{
    class NoInternetConnectionException : Exception
    {
        public string DisplayMessage => "Leider kann keine Verbindung mit dem Internet aufgebaut werden.\n\nDas tut uns Leid.\n\nAlle 15 Sekunden wird automatisch versucht, sich neu zu verbinden.";
        public new int HResult => 10103001;

        public NoInternetConnectionException(string message, Exception ex) : base(message, ex) { }
    }
}

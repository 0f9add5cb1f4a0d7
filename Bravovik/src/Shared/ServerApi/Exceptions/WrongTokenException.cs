/*
 * Signals a rejected token and asks the user, in German, to log in again; the inner exception may
 * be left out.
 */
using System;

namespace Bravovik.Shared.ServerApi.Exceptions
{
    class WrongTokenException : Exception
    {
        public new int HResult => 10103006;
        public string DisplayMessage => "Es ist ein Problem aufgetreten, bitte logge dich erneut ein.";

        public WrongTokenException(string message, Exception ex = null) : base(message, ex) { }
    }
}

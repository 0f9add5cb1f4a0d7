/*
 * Wraps an unknown server failure with its cause, giving German user text and an error code that
 * only a reference typed as this class returns.
 */
using System;

namespace Bravovik.Shared.ServerApi.Exceptions
{
    class UnexpectedServerErrorException : Exception
    {
        public new int HResult => 10103002;
        public string DisplayMessage => "Es ist ein unbekannter Serverfehler aufgetreten. Bitte melde uns diesen Fehler damit wir ihn schnellstmöglich beheben können.";

        public UnexpectedServerErrorException(string message, Exception ex) : base(message, ex) { }
    }
}

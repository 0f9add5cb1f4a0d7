/*
 * Wraps a gateway timeout failure with its cause, adding user-facing text and its own error code.
 */
using System;

namespace Bravovik.Shared.ServerApi.Exceptions
{
    class GatewayTimeoutException : Exception
    {
        public string DisplayMessage => "Gateway Timeout.";
        public new int HResult => 10103007;

        public GatewayTimeoutException(string message, Exception ex) : base(message, ex) { }
    }
}

/*
 * Bit flags for errors; NoInternet, value 1, is the only flag.
 */
using System;

namespace Bravovik.Shared.Core.ErrorManagement
{
    [Flags]
    public enum ErrorFlags
    {
        NoInternet = 1
    }
}

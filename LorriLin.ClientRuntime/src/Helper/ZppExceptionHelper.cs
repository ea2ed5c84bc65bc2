/*
 * Follows an exception's InnerException chain to its deepest link, so callers can report the root
 * cause's message.
 */
using System;

namespace LorriLin.ClientRuntime.Helper
{
    internal static class ZppExceptionHelper
    {
        public static Exception GetInnermostException(this Exception x)
        {
            if (x?.InnerException == null) return x;

            var exception = x;
            // Advances until a link has no inner exception; for A wrapping B wrapping C, the
            // result is C.
            for (; exception?.InnerException != null; exception = exception.InnerException)
                if (exception.InnerException == null)
                {
                    return exception;
                }

            return exception;
        }
    }
}

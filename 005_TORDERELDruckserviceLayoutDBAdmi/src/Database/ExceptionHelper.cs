/*
 * Decides whether an error must reach the user by walking the exception and its InnerException
 * chain. It returns true at the first FrameworkException with High priority, so an IOException
 * that wraps such an exception also yields true.
 */
using System;
using Torderel.Framework.Diagnostics;

namespace TORDEREL.Druckservice.LayoutDBAdministration.Database
{
    public static class ExceptionHelper
    {
        public static bool DoesExceptionNeedToBeShown(this Exception exception)
        {
            for (Exception e = exception; e != null; e = e.InnerException)
            {
                if (e is FrameworkException fe)
                {
                    if (fe.Priority == ExceptionMessagePriority.High)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }
}

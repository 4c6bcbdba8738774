/*
 * Holds one process-wide static GdUser, null until some code assigns it.
 */
using migrater.component.Model;

namespace migrater.component.Config
{
    public class Runtime
    {
		public static GdUser user = null;
    }
}

/*
 * An empty Finished class and a FinishedEventArgs type carrying no data.
 */
using System;

namespace migrater.component.Events
{
    public class Finished
    {
    }
    public class FinishedEventArgs : EventArgs
	{
	}
}

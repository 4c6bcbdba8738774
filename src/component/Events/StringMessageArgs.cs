/*
 * Event arguments that carry a single text message to handlers.
 */
using System;

namespace migrater.component.Events
{
    public class StringMessageArgs : EventArgs
    {
        public string Message { get; set; }
    }
}

/*
 * Declares an event handler delegate that takes a sender object and an EventArgs.
 */
using System;

namespace CalroVex.InstrumentSupport
{
    public delegate void ChangedEventHandler(Object sender, EventArgs e);
}

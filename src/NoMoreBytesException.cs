/*
 * An exception that carries no message or extra data and is visible only inside this assembly.
 */
using System;

namespace CalroVex.InstrumentSupport
{
    internal class NoMoreBytesException : Exception
    {
        public NoMoreBytesException()
        {
        }
    }
}

/*
 * Guards that throw ArgumentOutOfRangeException, naming the parameter, when a command type or
 * connection level is not a named member of its enum.
 */
using System;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// Rejects enum values that the enum does not define.
    /// </summary>
    public static class CheckParameterHelper
    {
        public static void ForBadInstrumentCommandType(InstrumentCommandType commandType)
        {
            // Enum.IsDefined rejects cast values such as (InstrumentCommandType)7, which no member
            // names.
            if (!Enum.IsDefined(commandType))
            {
                throw new ArgumentOutOfRangeException(nameof(commandType));
            }
        }

        public static void ForBadConnectAs(ConnectAs connectAs)
        {
            if (!Enum.IsDefined(connectAs))
            {
                throw new ArgumentOutOfRangeException(nameof(connectAs));
            }
        }
    }
}

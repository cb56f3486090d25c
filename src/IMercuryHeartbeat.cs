/*
 * Node heartbeat snapshot: role, online state, error levels and mode flags as bools, plus raw
 * ushort status words for boot, mode and active messages and five reserved words. ICloneable and
 * IDeepCopyableFrom let a caller keep a copy that later updates don't touch.
 */
using System;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentSupport
{
    public interface IMercuryHeartbeat : ICloneable, IDeepCopyableFrom
    {
        MercuryNodeRole Role { get; }
        bool IsOnline { get; }
        bool HasActiveErrors { get; }
        bool IsDiagMode { get; }
        bool IsCriticalErrorActive { get; }
        bool IsMajorErrorActive { get; }
        bool IsMinorErrorActive { get; }
        bool IsExperimentActive { get; }
        bool IsCalibrationMode { get; }
        bool IsReadyForExperiment { get; }
        bool IsBootLoader { get; }
        bool IsUserMsgActive { get; }
        bool IsDbgMsgActive { get; }
        ushort BootStatus { get; }
		ushort ModeStatus { get; }
        ushort ActiveMsgStatus { get; }
        ushort Reserved2 { get; }
        ushort Reserved3 { get; }
        ushort Reserved4 { get; }
        ushort Reserved5 { get; }
        ushort Reserved6 { get; }
    }
}

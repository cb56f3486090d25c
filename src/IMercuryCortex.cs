/*
 * Controller contract for procedures, files and real-time signals on one node. A procedure is set
 * or modified, then started, stopped or cleared, and each of these calls returns a bool; some of
 * them also take a completion callback. File reads, writes and deletes follow the same
 * bool-plus-callback pattern. Status snapshots come through IMercuryStatus properties, and an
 * event signals changes to the real-time signal status.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport
{
    public interface IMercuryCortex : IMercuryNode, INotifyPropertyChanged,ICortexSignalSelection
    {
        int CommonIDDVersion { get; }
        MercuryProgressMode ProgressMode { get; }

        // Reports current status of procedure execution
        // Only valid when progress mode is procedure
        MercuryProcedureRunStatus? ProcedureRunStatus { get; }

        /// <summary>
        /// Nullable like ProcedureRunStatus, so an implementer can report that there is no end
        /// status as null.
        /// </summary>
        MercuryProcedureEndStatus? ProcedureEndStatus { get; }

        IMercuryStatus RealTimeSignalsStatus { get; }
        /// <summary>
        /// The event carries only EventArgs, so listeners must read RealTimeSignalsStatus to get
        /// the new value.
        /// </summary>
        event EventHandler RealTimeSignalStatusChanged;

        IMercuryStatus ProcedureStatus { get; }

        IMercuryStatus DataFileStatus { get; }

        string Location { get; set; }
        string Name { get; set; }
        string SerialNumber { get; set; }

        float SamplingInterval { get; set; }

        MercuryNodeVersion TouchscreenVersion { get; }

        /// <summary>
        /// Must send a signal selection command after changing this or sampling will be stopped.
        /// </summary>
        int RealTimeSignalCount { get; }

        /// <summary>
        /// The completion callback receives a success flag and the InstrumentCommand; it defaults
        /// to null, so callers may leave it out.
        /// </summary>
        bool ModifyProcedure(IMercuryProcedure procedure, Action<bool, InstrumentCommand> onCompletion = null);

        bool SetProcedure(IMercuryProcedure procedure);

        bool StartProcedure(Action<bool, InstrumentCommand> onCompletion = null);

        bool StopProcedure();

        bool ClearProcedure();

        void SequenceCompleted();

        /// <summary>
        /// ReadFile's callback receives the file object along with the success flag, whereas the
        /// callbacks of WriteFile and DeleteFile receive only the flag.
        /// </summary>
        bool ReadFile(IMercuryFile file, Action<bool, IMercuryFile> onCompletion = null);

        bool WriteFile(IMercuryFile file, Action<bool> onCompletion = null);

        bool DeleteFile(IMercuryFile file, Action<bool> onCompletion = null);

        //Could take a while, wait until data storage has been allocated for new procedure
        IMercuryProcedure GetModifiedProcedure(Action<bool, IMercuryProcedure> onCompletion);

        /// <summary>
        /// The procedure getters both return a procedure and take a callback; the callback is
        /// optional for GetProcedure and required for the other two.
        /// </summary>
        IMercuryProcedure GetInitialProcedure(Action<bool, IMercuryProcedure> onCompletion);

        IMercuryProcedure GetProcedure(Action<bool, IMercuryProcedure> onCompletion = null);

        void GetAuthorizedOptions();

        float CurrentTemperature { get; }

        float CurrentControlTemperature { get; }

        float CurrentWeightValue { get; }

        bool Event1On { get; set; }

        bool Event2On { get; set; }

        bool IsModulationEnabled { get; }

        bool IsHiResEnabled { get; }

        bool IsDtaEnabled { get; }

        bool UnloadPansEndOfSequence { get; set; }

        bool InstrumentIsBusy { get; }

        void ShutDown();

        MercuryInstrumentModels Model { get; set; }

        /// <summary>
        /// Maps a list of segments to a list of int signal numbers, the same form that
        /// ICortexSignalSelection returns.
        /// </summary>
        List<int> GetProcedureSegmentSignals(List<InstrumentItemSegment> segments);

        DisplayPanelTypes DisplayType { get; set; }

        void RefreshDisplayType();

        bool SequencingEnabled { get; set; }
    }
}

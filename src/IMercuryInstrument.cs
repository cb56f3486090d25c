/*
 * Top-level instrument contract covering connection, node access, command and state definitions,
 * signal lookup, procedures, run checks, pan types and settings. After Connect, callers reach
 * nodes through Cortex, GDM and the similar properties, and NodesInitialized reports whether the
 * nodes are ready. Commands are built with CreateCommandParameters, sent with SendCommand or
 * SendCommandAsync, and reported through CommandFinished. Connection, status, node online and node
 * error changes each have their own event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using CalroVex.MercuryDeviceSupport;
using CalroVex.InstrumentSupport.TrayAndPans;

namespace CalroVex.InstrumentSupport
{
    public interface IMercuryInstrument : IMercuryInstrumentBase, INotifyPropertyChanged, IInstrumentItemSegmentFactory
    {
        int InstrumentProtocolVersion { get; set; }
        int CommonIDDVersion { get; set; }
        
        /// <summary>
        /// Name-based counterpart to CreateSegmentForId, which comes from
        /// IInstrumentItemSegmentFactory.
        /// </summary>
        InstrumentItemSegment CreateSegmentForName(string name);

        bool NodesInitialized { get; }

        void TogglePing();

        IMercuryCortex Cortex { get; }
        IMercuryAutoSampler AutoSampler { get; }
        IMercuryFEP FEP { get; }
        IMercuryGDM GDM { get; }
        IMercuryPCU PCU { get; }
        IMercuryTransducer Transducer { get; }
        IMercuryBlendingGDM BlendingGdm { get; }
        IMercuryHumidity HCB { get; }

        CommandDefinitions CommandDefinitions { get; }
        StatusDefinitions StatusDefinitions { get; }

        /// <summary>
        /// The full overload reports the resulting ConnectAs in connectedAs and any Exception in
        /// exception; waitForNodesInitialized defaults to false and username defaults to an empty
        /// string.
        /// </summary>
        InstrumentConnectResult Connect(string ipAddressText, ConnectAs connectAs, 
            out ConnectAs connectedAs, out Exception exception, bool waitForNodesInitialized=false,string username="");

        /// <summary>
        /// Short overload that takes only the address text.
        /// </summary>
        InstrumentConnectResult Connect(string ipAddressText);

        void Disconnect();

        /// <summary>
        /// Settable state; ConnectionStateChanged hands listeners an InstrumentConnectionState.
        /// </summary>
        InstrumentConnectionState ConnectionState { get; set; }

        string GetInstrumentTypeUserString { get;  }

        List<MessageInfo> SystemLogMessages { get; set; }

        event Action<InstrumentConnectionState> ConnectionStateChanged;

        event Action<IInstrumentItem> StatusChanged;

        ConnectAs ConnectedAs { get; }

        uint SubCommandIdFromCommandKey(string commandKey);

        List<string> GetStateKeys();

        List<string> GetSupportedSignalNames();

        /// <summary>
        /// SignalNameToId and SignalIdToName convert in both directions, so a name from
        /// GetSupportedSignalNames can be turned into the int form the signal lists use.
        /// </summary>
        int SignalNameToId(string name);

        string SignalIdToName(int id);

        List<string> GetCommandKeys(InstrumentCommandType commandType);

        IInstrumentItem GetStateItem(string itemKey);

        List<IInstrumentItem> GetStateItems(List<string> itemKeys);

        /// <param name="commandType"></param>
        /// <param name="commandKey"></param>
        /// <returns>
        /// Sequence Number of command
        /// </returns>
        [Obsolete("SendCommandAsync(commandType,commandKey,commandParameters) is obsolete, use SendCommandAsync(parameters)")]
        uint SendCommandAsync(InstrumentCommandType commandType, string commandKey, IInstrumentItem commandParameters);

        /// <summary>
        /// Returns a uint sequence number at once; CommandFinished later carries a uint together
        /// with an InstrumentCommand, and ForgetResponse takes a sequence number.
        /// </summary>
        uint SendCommandAsync(IInstrumentItem commandParameters);

        /// <param name="commandType"></param>
        /// <param name="commandKey"></param>
        /// <param name="commandParameters"></param>
        /// <returns>is valid only if response.ResponseState is Completed</returns>
        [Obsolete("SendCommand(commandType,commandKey,commandParameters) is obsolete, use SendCommand(parameters)")]
        InstrumentCommand SendCommand(InstrumentCommandType commandType, string commandKey, IInstrumentItem commandParameters);

        /// <summary>
        /// Takes no separate command type or key, only the parameters item; CreateCommandParameters
        /// produces such an item from a command type and key. The completion delegate defaults to
        /// null.
        /// </summary>
        InstrumentCommand SendCommand(IInstrumentItem parameters, Action<InstrumentCommand> onCompletionDelegate = null);

        void ForgetResponse(uint sequenceNumber);

        event Action<uint, InstrumentCommand> CommandFinished;

        IInstrumentItem CreateCommandParameters(InstrumentCommandType commandType, string commandKey);

        IMercuryInstrumentCommsLog CommsLog { get; }

        IMercuryProcedure GetProcedureOfType(MercuryProcedureType type, float upperTempLimitC, float lowerTempLimitC);

        /// <summary>
        /// The real-time signal list depends on the caller's ApplicationUserLevel.
        /// </summary>
        List<int> GetRealTimeSignalList(ApplicationUserLevel userLevel);

        /// <summary>
        /// These return int signal enums for temperature, control temperature and weight, and
        /// GetSignalEnumToString turns such ints into text.
        /// </summary>
        int GetTemperatureEnum();
        int GetControlTemperatureEnum();
		
        int GetWeightEnum();

        string GetSignalEnumToString(int signalEnum);

        bool HasLNP { get; }

        bool CanRun { get; }

        bool IsRunning { get; }

        bool ValidateInstrumentCanRun();

        string CanRunString { get; }

        /// <summary>
        /// CanRunMode, CanRunSegment and CanRunPanType each return a bool and pass back a localized
        /// reason string through an out parameter.
        /// </summary>
        bool CanRunMode(MercuryTestMode mode, out string localizedReason);

        bool CanRunSegment(InstrumentItemSegment segment, out string localizedReason);

        bool CanRunPanType(MercuryPanTypesEnum panType, out string localizedReason);

        int MaxPanNumber { get; }
        int MinPanNumber { get; }

        /// <summary>
        /// List of signals your are allowed to request that have a bigger usage
        /// count than the typically allowed number of signals
        /// </summary>
        List<int> MfgSignals { get; }

        // Reset instrument state, clearing procedure and file keys (if exist) for ease of use
        // with Mercury - ClearProcedure, UnloadFileClearFileKey
        void ResetInstrument();

        string GetLocalizedInstrumentType(MercuryInstrumentTypes type);

        /// <summary>
        /// All of the signal ID numbers we have that are accessory based (FEP, etc)
        /// </summary>
        List<int> GetAccessoryBasedSignals();

        bool CanTare { get; }

        float GetIdleTemperature();
        float GetIdleForce();
        float GetDefaultGdmFlow();

        /// <summary>
        /// returns null if unknown, else, the limits for this instrument
        /// </summary>
        MercuryInstrumentLimits Limits { get;}

        /// <summary>
        /// For the settings round trip, WriteSettingsFile takes an optional completion delegate,
        /// while LoadSettingsFile returns its bool directly with no callback.
        /// </summary>
        IMercuryInstrumentSettings Settings { get; set; }

        bool WriteSettingsFile(Action<bool> onCompletionDelegate = null);

        bool LoadSettingsFile();
         
        void AddStatusDefinition(StatusDefinition statusDefinition);
        void AddCommandDefinition(CommandDefinition commandDefnition);

        /// <summary>
        /// These overloads take Mercury node, status, command and response objects instead of
        /// ready-made definitions; AddCommandDefinition defaults timeout to 10000 and node to null.
        /// </summary>
        void AddStatusDefinition(IMercuryNode node, IMercuryStatus status);
        void AddActionStatusDefinition(IMercuryNode node, MercuryCommand command);
        void AddCommandDefinition(MercuryCommand command, MercuryResponse response, int timeout = 10000, IMercuryNode node = null);

        /// <summary>
        /// Each node event has a public Raise method, so code outside the implementation can fire
        /// it with the affected IMercuryNode.
        /// </summary>
        event EventHandler<IMercuryNode> NodeOnlineStatusChanged;
        void RaiseNodeOnlineStatusChanged(IMercuryNode node);

        event EventHandler<IMercuryNode> NodeActiveErrorsChanged;
        void RaiseNodeActiveErrorsChanged(IMercuryNode node);

        /// <summary>
        /// SetProcedure returns a uint, while the Blocking variants return an InstrumentCommand;
        /// StartProcedureBlocking also accepts calibration data, and both of its arguments default
        /// to null.
        /// </summary>
        uint SetProcedure(IInstrumentItem procedure, IInstrumentItem preamble, IInstrumentItem epilogue);
        InstrumentCommand SetProcedureBlocking(IInstrumentItem procedure, IInstrumentItem preamble, IInstrumentItem epilogue);
        InstrumentCommand StartProcedureBlocking(List<IMercuryCalibration> calibrationDataList = null, Action<bool> onCompletion = null);

        List<MercuryPanType> PanTypesList { get; }
        MercuryPanType GetDefaultPanType();
        int MercuryPanToInstrumentId(MercuryPanType mercuryPanType);
        MercuryStandard ResetStandard(MercuryStandard standard);

        /// <summary>
        /// IsUpgrading is settable and has its own RaiseIsUpgrading notifier; UpgradeStarted and
        /// UpgradeFinished bracket an upgrade.
        /// </summary>
        bool IsUpgrading { get; set; }
        void RaiseIsUpgrading();
        void UpgradeStarted();
        void UpgradeFinished();
    }
}

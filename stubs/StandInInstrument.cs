// Stand-in for a connected instrument, which this machine has none of. The members that the
// library calls do real work: the protocol versions, the nodes it is given, the node online
// event, segment and procedure creation, and a table of signal names. Every other member throws
// NotSupportedException.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CalroVex.InstrumentSupport.TrayAndPans;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport.Stubs
{
    public class StandInInstrument : IMercuryInstrument
    {
        private readonly Dictionary<int, string> _signalNames;

        public StandInInstrument(Dictionary<int, string> signalNames, params IMercuryNodeBase[] nodes)
        {
            _signalNames = signalNames;
            Nodes = nodes;
        }

        public int InstrumentProtocolVersion { get; set; }

        public int CommonIDDVersion { get; set; }

        public IEnumerable<IMercuryNodeBase> Nodes { get; }

        public event EventHandler<IMercuryNode> NodeOnlineStatusChanged;

        public void RaiseNodeOnlineStatusChanged(IMercuryNode node)
        {
            NodeOnlineStatusChanged?.Invoke(this, node);
        }

        public InstrumentItemSegment CreateSegmentForId(uint id)
        {
            return new StandInSegment(id);
        }

        public IMercuryProcedure GetProcedureOfType(MercuryProcedureType type, float upperTempLimitC, float lowerTempLimitC)
        {
            return new StandInProcedure();
        }

        public string SignalIdToName(int id)
        {
            return _signalNames[id];
        }

        public int SignalNameToId(string name)
        {
            return _signalNames.First(signal => signal.Value == name).Key;
        }

        public event PropertyChangedEventHandler PropertyChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
        public event Action<InstrumentConnectionState> ConnectionStateChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
        public event Action<IInstrumentItem> StatusChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
        public event Action<uint, InstrumentCommand> CommandFinished { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }
        public event EventHandler<IMercuryNode> NodeActiveErrorsChanged { add => throw new NotSupportedException(); remove => throw new NotSupportedException(); }

        public List<string> SupportedSegmentKeys => throw new NotSupportedException();
        public List<InstrumentItemSegment> SupportedSegmentInstances => throw new NotSupportedException();
        public InstrumentItemSegment CreateSegmentForName(string name) => throw new NotSupportedException();
        public bool NodesInitialized => throw new NotSupportedException();
        public void TogglePing() => throw new NotSupportedException();
        public IMercuryCortex Cortex => throw new NotSupportedException();
        public IMercuryAutoSampler AutoSampler => throw new NotSupportedException();
        public IMercuryFEP FEP => throw new NotSupportedException();
        public IMercuryGDM GDM => throw new NotSupportedException();
        public IMercuryPCU PCU => throw new NotSupportedException();
        public IMercuryTransducer Transducer => throw new NotSupportedException();
        public IMercuryBlendingGDM BlendingGdm => throw new NotSupportedException();
        public IMercuryHumidity HCB => throw new NotSupportedException();
        public CommandDefinitions CommandDefinitions => throw new NotSupportedException();
        public StatusDefinitions StatusDefinitions => throw new NotSupportedException();
        public InstrumentConnectResult Connect(string ipAddressText, ConnectAs connectAs, out ConnectAs connectedAs, out Exception exception, bool waitForNodesInitialized = false, string username = "") => throw new NotSupportedException();
        public InstrumentConnectResult Connect(string ipAddressText) => throw new NotSupportedException();
        public void Disconnect() => throw new NotSupportedException();
        public InstrumentConnectionState ConnectionState { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public string GetInstrumentTypeUserString => throw new NotSupportedException();
        public List<MessageInfo> SystemLogMessages { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public ConnectAs ConnectedAs => throw new NotSupportedException();
        public uint SubCommandIdFromCommandKey(string commandKey) => throw new NotSupportedException();
        public List<string> GetStateKeys() => throw new NotSupportedException();
        public List<string> GetSupportedSignalNames() => throw new NotSupportedException();
        public List<string> GetCommandKeys(InstrumentCommandType commandType) => throw new NotSupportedException();
        public IInstrumentItem GetStateItem(string itemKey) => throw new NotSupportedException();
        public List<IInstrumentItem> GetStateItems(List<string> itemKeys) => throw new NotSupportedException();
        public uint SendCommandAsync(InstrumentCommandType commandType, string commandKey, IInstrumentItem commandParameters) => throw new NotSupportedException();
        public uint SendCommandAsync(IInstrumentItem commandParameters) => throw new NotSupportedException();
        public InstrumentCommand SendCommand(InstrumentCommandType commandType, string commandKey, IInstrumentItem commandParameters) => throw new NotSupportedException();
        public InstrumentCommand SendCommand(IInstrumentItem parameters, Action<InstrumentCommand> onCompletionDelegate = null) => throw new NotSupportedException();
        public void ForgetResponse(uint sequenceNumber) => throw new NotSupportedException();
        public IInstrumentItem CreateCommandParameters(InstrumentCommandType commandType, string commandKey) => throw new NotSupportedException();
        public IMercuryInstrumentCommsLog CommsLog => throw new NotSupportedException();
        public List<int> GetRealTimeSignalList(ApplicationUserLevel userLevel) => throw new NotSupportedException();
        public int GetTemperatureEnum() => throw new NotSupportedException();
        public int GetControlTemperatureEnum() => throw new NotSupportedException();
        public int GetWeightEnum() => throw new NotSupportedException();
        public string GetSignalEnumToString(int signalEnum) => throw new NotSupportedException();
        public bool HasLNP => throw new NotSupportedException();
        public bool CanRun => throw new NotSupportedException();
        public bool IsRunning => throw new NotSupportedException();
        public bool ValidateInstrumentCanRun() => throw new NotSupportedException();
        public string CanRunString => throw new NotSupportedException();
        public bool CanRunMode(MercuryTestMode mode, out string localizedReason) => throw new NotSupportedException();
        public bool CanRunSegment(InstrumentItemSegment segment, out string localizedReason) => throw new NotSupportedException();
        public bool CanRunPanType(MercuryPanTypesEnum panType, out string localizedReason) => throw new NotSupportedException();
        public int MaxPanNumber => throw new NotSupportedException();
        public int MinPanNumber => throw new NotSupportedException();
        public List<int> MfgSignals => throw new NotSupportedException();
        public void ResetInstrument() => throw new NotSupportedException();
        public string GetLocalizedInstrumentType(MercuryInstrumentTypes type) => throw new NotSupportedException();
        public List<int> GetAccessoryBasedSignals() => throw new NotSupportedException();
        public bool CanTare => throw new NotSupportedException();
        public float GetIdleTemperature() => throw new NotSupportedException();
        public float GetIdleForce() => throw new NotSupportedException();
        public float GetDefaultGdmFlow() => throw new NotSupportedException();
        public MercuryInstrumentLimits Limits => throw new NotSupportedException();
        public IMercuryInstrumentSettings Settings { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public bool WriteSettingsFile(Action<bool> onCompletionDelegate = null) => throw new NotSupportedException();
        public bool LoadSettingsFile() => throw new NotSupportedException();
        public void AddStatusDefinition(StatusDefinition statusDefinition) => throw new NotSupportedException();
        public void AddCommandDefinition(CommandDefinition commandDefnition) => throw new NotSupportedException();
        public void AddStatusDefinition(IMercuryNode node, IMercuryStatus status) => throw new NotSupportedException();
        public void AddActionStatusDefinition(IMercuryNode node, MercuryCommand command) => throw new NotSupportedException();
        public void AddCommandDefinition(MercuryCommand command, MercuryResponse response, int timeout = 10000, IMercuryNode node = null) => throw new NotSupportedException();
        public void RaiseNodeActiveErrorsChanged(IMercuryNode node) => throw new NotSupportedException();
        public uint SetProcedure(IInstrumentItem procedure, IInstrumentItem preamble, IInstrumentItem epilogue) => throw new NotSupportedException();
        public InstrumentCommand SetProcedureBlocking(IInstrumentItem procedure, IInstrumentItem preamble, IInstrumentItem epilogue) => throw new NotSupportedException();
        public InstrumentCommand StartProcedureBlocking(List<IMercuryCalibration> calibrationDataList = null, Action<bool> onCompletion = null) => throw new NotSupportedException();
        public List<MercuryPanType> PanTypesList => throw new NotSupportedException();
        public MercuryPanType GetDefaultPanType() => throw new NotSupportedException();
        public int MercuryPanToInstrumentId(MercuryPanType mercuryPanType) => throw new NotSupportedException();
        public MercuryStandard ResetStandard(MercuryStandard standard) => throw new NotSupportedException();
        public bool IsUpgrading { get => throw new NotSupportedException(); set => throw new NotSupportedException(); }
        public void RaiseIsUpgrading() => throw new NotSupportedException();
        public void UpgradeStarted() => throw new NotSupportedException();
        public void UpgradeFinished() => throw new NotSupportedException();
    }
}

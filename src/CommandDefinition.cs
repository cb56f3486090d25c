/*
 * Describes one instrument command: its type, key, parameter and response items, sub-command id,
 * required connection level and response timeout. The first constructor picks the access level
 * from the command type and passes everything to the second. The second validates the inputs,
 * applies the default timeout and can take the sub-command id from the parameter item. After
 * construction only ResponseTimeout is publicly settable.
 */
namespace CalroVex.InstrumentSupport
{
    using CalroVex.CommonComponents.General;
    using CalroVex.MercuryDeviceSupport;

    public class CommandDefinition
    {
        /// <summary>
        /// Stored in ResponseTimeout whenever the caller leaves responseTimeout at its int.MaxValue
        /// default.
        /// </summary>
        private const int StandardResponseTimeout = 100000;

        public IMercuryNode Node { get; private set; }

        public InstrumentCommandType CommandType { get; protected set; }

        public string CommandKey { get; protected set; }

        public IInstrumentItem CommandParameters { get; protected set; }

        public IInstrumentItem CommandResponse { get; protected set; }

        public int ResponseTimeout { get; set; }

        public ConnectAs RequiredLevel { get; protected set; }

        public uint SubCommandId { get; protected set; }

        /// <summary>
        /// Set commands get ConnectAs.Engineering and every other command type gets
        /// ConnectAs.Service. Node is assigned only after the chained constructor returns, so
        /// instances built directly with the second constructor keep a null Node.
        /// </summary>
        public CommandDefinition(
          InstrumentCommandType commandType,
          string commandKey,
          IInstrumentItem commandParameters,
          IInstrumentItem commandResponse,
          uint subCommandId,
          int responseTimeout = int.MaxValue,
          IMercuryNode node = null)
          : this(commandType, commandKey, commandParameters, commandResponse, subCommandId, commandType == InstrumentCommandType.SetCommand ? ConnectAs.Engineering : ConnectAs.Service, responseTimeout) => this.Node = node;

        public CommandDefinition(
          InstrumentCommandType commandType,
          string commandKey,
          IInstrumentItem commandParameters,
          IInstrumentItem commandResponse,
          uint subCommandId,
          ConnectAs requiredLevel,
          int responseTimeout = int.MaxValue)
        {
            // Both checks run before any property is assigned, so a bad command type or a null or
            // empty key is rejected up front.
            CheckParameterHelper.ForBadInstrumentCommandType(commandType);
            CheckParameter.ForNullOrEmpty(commandKey);
            this.CommandType = commandType;
            this.CommandKey = commandKey;
            this.ResponseTimeout = StandardResponseTimeout;
            this.CommandParameters = commandParameters;
            this.CommandResponse = commandResponse;
            this.SubCommandId = subCommandId;
            this.RequiredLevel = requiredLevel;
            // int.MaxValue is the default meaning "no timeout given", which keeps the standard one.
            if (responseTimeout != int.MaxValue)
                this.ResponseTimeout = responseTimeout;
            // A sub-command id of uint.MaxValue means "use the parameter item's id".
            // In that case CommandParameters must not be null.
            if (subCommandId != uint.MaxValue)
                return;
            // Example: with subCommandId uint.MaxValue and a parameter item whose Id is 7,
            // SubCommandId ends up as 7.
            this.SubCommandId = this.CommandParameters.Id;
        }

        /// <summary>
        /// Produces the key and the sub-command id separated by a colon, for example "Key: 7".
        /// </summary>
        public override string ToString() => this.CommandKey + ": " + this.SubCommandId.ToString();
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using CalroVex.MercuryDeviceSupport;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// Links a status key and subcommand number to the instrument item that holds its data.
    /// </summary>
    public class StatusDefinition
    {
        /// <summary>
        /// The node that processed the status bit
        /// </summary>
        public IMercuryNode Node { get; private set; }

        /// <summary>
        /// Stores the Key for the status bit it
        /// </summary>
        public string StatusKey { get; protected set; }

        /// <summary>
        /// Stores the SubCommand for this status
        /// </summary>
        public uint SubCommandNumber { get; protected set; }
        
        /// <summary>
        /// Stores the item for the status
        /// </summary>
        public IInstrumentItem Item { get; protected set; }

        /// <summary>
        /// Defines if the item is a property or if it should be considered
        /// an action
        /// </summary>
        public bool IsProperty { get; protected set; }

        public StatusDefinition(string statusKey, IInstrumentItem item, uint subCommandNumber, bool isProperty)
        {
            // The key must be non-empty and the item non-null; the node may be null.
            CheckParameter.ForNullOrEmpty(statusKey);
            CheckParameter.ForNull(item);
            StatusKey = statusKey;
            Item = item;
            SubCommandNumber = subCommandNumber;
            IsProperty = isProperty;
        }

        public StatusDefinition(IMercuryNode node, string statusKey, IInstrumentItem item,
                                uint subCommandNumber, bool isProperty)
            : this(statusKey, item, subCommandNumber, isProperty)
        {
            Node = node;
        }
    }

    /// <summary>
    /// Placeholder item for status ids that have no definition.
    /// </summary>
    public class UnknownStatus : InstrumentItemBase
    {
        public UnknownStatus(uint id)
            : base(id)
        {
        }
        public override object Clone()
        {
            return new UnknownStatus(this.Id);
        }
    }

    public class UnknownStatusDefinition : StatusDefinition
    {
        /// <summary>
        /// The id is used as both the item id and the subcommand number; it is never a property.
        /// </summary>
        public UnknownStatusDefinition(uint id)
            : base("UNKNOWNSTATUS", new UnknownStatus(id), id, false)
        {
        }
    }

    public class StatusDefinitions : List<StatusDefinition>
    {
        /// <summary>
        /// Helper method to get the list of property keys only
        /// </summary>
        /// <returns></returns>
        public List<string> GetPropertyKeys()
        {
            var propertyKeys = new List<string>();
            // Iterates over a snapshot copy, so changes to this list while iterating do not break
            // the loop.
            foreach (var s in new List<StatusDefinition>(this))
            {
                if (s.IsProperty)
                {
                    propertyKeys.Add(s.StatusKey);
                }
            }
            return propertyKeys;
        }

        /// <summary>
        /// Locates a status definition by its subcommand number
        /// </summary>
        /// <param name="subCommandNumber"></param>
        /// <returns></returns>
        public StatusDefinition Find(uint subCommandNumber)
        {
            StatusDefinition status = null;
            // The loop does not stop at the first match, so the last matching definition wins.
            foreach (var commandStatus in this.ToList())
            {
                // A uint.MaxValue subcommand means the match is made on the item's Id instead.
                if (commandStatus.SubCommandNumber == uint.MaxValue) // id == command
                {
                    if (commandStatus.Item.Id == subCommandNumber)
                    {
                        status = commandStatus;
                    }
                }
                else if (commandStatus.SubCommandNumber == subCommandNumber)
                {
                    status = commandStatus;
                }
            }
            // Never returns null: an unmatched number yields a new UnknownStatusDefinition with
            // that id.
            return status ?? new UnknownStatusDefinition(subCommandNumber);
        }
    }

    public class CommandDefinitions : List<CommandDefinition>
    {
        /// <summary>
        /// Getting all of the command keys for a command type and connection state
        /// </summary>
        public List<string> GetCommandKeys(InstrumentCommandType commandType, ConnectAs connectedAs)
        {
            CheckParameterHelper.ForBadInstrumentCommandType(commandType);
            CheckParameterHelper.ForBadConnectAs(connectedAs);

            var keys = new List<string>();
            foreach (var c in this)
            {
                // A command is included when the connection level is at or above its required
                // level; this depends on the ConnectAs enum order.
                if (c.CommandType == commandType && connectedAs >= c.RequiredLevel)
                {
                    keys.Add(c.CommandKey);
                }
            }
            return keys;
        }

        /// <summary>
        /// Gets the parameter for a commandType and commandKey
        /// </summary>
        public IInstrumentItem GetParameters(InstrumentCommandType commandType, string commandKey)
        {
            CheckParameterHelper.ForBadInstrumentCommandType(commandType);
            CheckParameter.ForNullOrEmpty(commandKey);

            var cmd = Find(commandType, commandKey);
            // A clone is returned so callers cannot change the shared definition.
            return cmd.CommandParameters.Clone() as IInstrumentItem;
        }

        /// <summary>
        /// Gets the Response of a command by Key
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="commandKey"></param>
        /// <returns></returns>
        public IInstrumentItem GetResponse(InstrumentCommandType commandType, string commandKey)
        {
            CheckParameterHelper.ForBadInstrumentCommandType(commandType);
            CheckParameter.ForNullOrEmpty(commandKey);

            var cmd = Find(commandType, commandKey);
            if (cmd.CommandResponse != null)
            {
                return cmd.CommandResponse.Clone() as IInstrumentItem;
            }
            return null;
        }

        /// <summary>
        /// Gets the Response of a command by ID
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="subCommandId"></param>
        /// <returns></returns>
        public IInstrumentItem GetResponse(InstrumentCommandType commandType, uint subCommandId)
        {
            CheckParameterHelper.ForBadInstrumentCommandType(commandType);
            
            var cmd = Find(commandType, subCommandId);
            CheckParameter.ForNull(cmd, string.Format("Unknown command type and id {0} {1}",
                                                      commandType, subCommandId));
            if (cmd.CommandResponse != null)
            {
                return cmd.CommandResponse.Clone() as IInstrumentItem;
            }
            return null;
        }

        /// <summary>
        /// Gets the Sub Command Number using a command key
        /// </summary>
        /// <param name="commandType"></param>
        /// <param name="commandKey"></param>
        /// <returns></returns>
        public uint GetSubCommandNumber(InstrumentCommandType commandType, string commandKey)
        {
            CheckParameterHelper.ForBadInstrumentCommandType(commandType);
            CheckParameter.ForNullOrEmpty(commandKey);

            var cmd = Find(commandType, commandKey);
            return cmd.SubCommandId;
        }
        
        /// <summary>
        /// Gets the Timeout of a command by Key
        /// </summary>
        public int GetResponseTimeout(InstrumentCommandType commandType, string commandKey)
        {
            CheckParameterHelper.ForBadInstrumentCommandType(commandType);
            CheckParameter.ForNullOrEmpty(commandKey);

            var cmd = Find(commandType, commandKey);
            return cmd.ResponseTimeout;
        }

        /// <summary>
        /// Gets the Timeout of a command by ID
        /// </summary>
        public int GetResponseTimeout(InstrumentCommandType commandType, UInt32 subCommandId)
        {
            CheckParameterHelper.ForBadInstrumentCommandType(commandType);

            var cmd = Find(commandType, subCommandId);
            CheckParameter.ForNull(cmd, string.Format("Unknown command type and id {0} {1}",
                                                      commandType, subCommandId));
            return cmd.ResponseTimeout;
        }

        public CommandDefinition Find(InstrumentCommandType commandType, string commandKey)
        {
            var cmd = Find(
                c => c.CommandType == commandType &&
                     c.CommandKey == commandKey);
            // An unknown type and key throws here, unlike the id overload.
            CheckParameter.ForNull(cmd, string.Format("Unknown command type and key {0} {1}",
                                                      commandType, commandKey));
            return cmd;
        }
        public CommandDefinition Find(InstrumentCommandType commandType, uint subCommandId)
        {
            // Returns null when nothing matches; GetResponse and GetResponseTimeout then throw
            // ArgumentNullException naming the type and id.
            var cmd = Find(
                c => c.CommandType == commandType &&
                     c.SubCommandId == subCommandId);
            return cmd;
        }
    }
}

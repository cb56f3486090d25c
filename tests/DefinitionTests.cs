/*
 * Checks the command and status definition lists. It covers how a definition is registered, which
 * lookups find it by key or by sub-command number, what access level it needs, and which calls
 * refuse unknown keys or out-of-range enums.
 */
using System;
using CalroVex.MercuryDeviceSupport;
using Xunit;

namespace CalroVex.InstrumentSupport.Tests
{
    public class DefinitionTests
    {
        /// <summary>
        /// Registers four definitions: Temperature as Get (response status 2, sub-command 10,
        /// timeout 500) and as Set (sub-command 11, no timeout), Purge with sub-command
        /// uint.MaxValue, and Tare as an action.
        /// </summary>
        private static CommandDefinitions Commands() => new CommandDefinitions
        {
            new CommandDefinition(InstrumentCommandType.GetCommand, "Temperature", new UnknownStatus(1), new UnknownStatus(2), 10, 500),
            new CommandDefinition(InstrumentCommandType.SetCommand, "Temperature", new UnknownStatus(3), null, 11),
            new CommandDefinition(InstrumentCommandType.SetCommand, "Purge", new UnknownStatus(40), null, uint.MaxValue),
            new CommandDefinition(InstrumentCommandType.ActionCommand, "Tare", new UnknownStatus(5), null, 12),
        };

        [Fact]
        public void RegistersAndLooksUpCommands()
        {
            var commands = Commands();

            var parameters = commands.GetParameters(InstrumentCommandType.GetCommand, "Temperature");

            Assert.Equal(1u, parameters.Id);
            // GetParameters hands back an object other than the one stored in the definition.
            Assert.NotSame(commands[0].CommandParameters, parameters);
            Assert.Equal(2u, commands.GetResponse(InstrumentCommandType.GetCommand, 10u).Id);
            Assert.Null(commands.GetResponse(InstrumentCommandType.SetCommand, "Temperature"));
            Assert.Equal(11u, commands.GetSubCommandNumber(InstrumentCommandType.SetCommand, "Temperature"));
            Assert.Equal(500, commands.GetResponseTimeout(InstrumentCommandType.GetCommand, "Temperature"));
            // A definition built without a timeout reports 100000.
            Assert.Equal(100000, commands.GetResponseTimeout(InstrumentCommandType.SetCommand, "Temperature"));
            Assert.Equal("Tare: 12", commands[3].ToString());
        }

        [Fact]
        public void SetCommandsNeedEngineeringAndTheMaxSubCommandIdTakesTheParametersId()
        {
            var commands = Commands();

            // Set commands need Engineering, while Get and Action commands need Service, so a
            // Service caller sees no Set keys. Keys come back in registration order.
            Assert.Equal(new[] { ConnectAs.Service, ConnectAs.Engineering, ConnectAs.Engineering, ConnectAs.Service },
                         commands.ConvertAll(c => c.RequiredLevel));
            // A sub-command of uint.MaxValue makes the definition take its parameters' Id, which
            // is 40 here.
            Assert.Equal(40u, commands[2].SubCommandId);
            Assert.Empty(commands.GetCommandKeys(InstrumentCommandType.SetCommand, ConnectAs.Service));
            Assert.Equal(new[] { "Temperature", "Purge" }, commands.GetCommandKeys(InstrumentCommandType.SetCommand, ConnectAs.Engineering));
            Assert.Equal(new[] { "Tare" }, commands.GetCommandKeys(InstrumentCommandType.ActionCommand, ConnectAs.Service));
        }

        [Fact]
        public void UnknownCommandsAndBadArgumentsAreRefused()
        {
            var commands = Commands();

            // An unknown key makes Find throw ArgumentNullException with this message. An unknown
            // sub-command number gives null instead, since 11 is registered only as a Set command.
            var unknown = Assert.Throws<ArgumentNullException>(() => commands.Find(InstrumentCommandType.GetCommand, "Purge"));
            Assert.Equal("Unknown command type and key GetCommand Purge", unknown.Message);
            Assert.Null(commands.Find(InstrumentCommandType.GetCommand, 11u));
            Assert.Throws<ArgumentOutOfRangeException>(() => commands.GetCommandKeys((InstrumentCommandType)7, ConnectAs.Service));
            Assert.Throws<ArgumentOutOfRangeException>(() => commands.GetCommandKeys(InstrumentCommandType.GetCommand, (ConnectAs)7));
            Assert.Throws<ArgumentException>(() => commands.GetParameters(InstrumentCommandType.GetCommand, ""));
            Assert.Throws<ArgumentOutOfRangeException>(() => new CommandDefinition((InstrumentCommandType)7, "X", null, null, 1));
        }

        [Fact]
        public void RegistersAndLooksUpStatusDefinitions()
        {
            var statuses = new StatusDefinitions
            {
                new StatusDefinition("Temperature", new UnknownStatus(1), 20, true),
                new StatusDefinition("Lid", new UnknownStatus(30), uint.MaxValue, false),
                new StatusDefinition("Pressure", new UnknownStatus(2), 21, true),
                new StatusDefinition("Temperature2", new UnknownStatus(3), 20, true),
            };

            // Two statuses share sub-command 20, and the one registered later is found. Lid's
            // uint.MaxValue sub-command becomes its item Id, 30.
            Assert.Equal("Temperature2", statuses.Find(20).StatusKey);
            Assert.Equal("Lid", statuses.Find(30).StatusKey);
            // Find goes by sub-command number, not by item Id. No status uses 1, so Find builds an
            // UnknownStatusDefinition with that number, an item of Id 1 and IsProperty false.
            var unknown = Assert.IsType<UnknownStatusDefinition>(statuses.Find(1));
            Assert.Equal((1u, 1u, false), (unknown.SubCommandNumber, unknown.Item.Id, unknown.IsProperty));
            // Only statuses flagged as properties are listed, in registration order.
            Assert.Equal(new[] { "Temperature", "Pressure", "Temperature2" }, statuses.GetPropertyKeys());
            Assert.Throws<ArgumentException>(() => new StatusDefinition("", new UnknownStatus(1), 1, true));
            Assert.Throws<ArgumentNullException>(() => new StatusDefinition("Key", null, 1, true));
        }
    }
}

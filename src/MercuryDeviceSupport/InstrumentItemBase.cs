/*
 * Gives each instrument item its binary round trip. ToBinary runs the virtual WriteToBinary into a
 * memory stream and returns the bytes, FromBinary feeds a byte list to ReadFromBinary and reports
 * success as a bool with any exception in an out parameter, and ToFile writes ToBinary's bytes to
 * disk. CopyFrom copies the identity fields, and derived classes extend it to implement Clone.
 * Both directions use UTF-8 for strings.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using CalroVex.CommonComponents.General;

namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// Base of every item the instrument reads and writes. The base layout holds no bytes of its
    /// own: derived items write and read their fields in WriteToBinary and ReadFromBinary.
    /// </summary>
    public abstract class InstrumentItemBase : IInstrumentItem, IDeepCopyableFrom
    {
        /// <summary>
        /// Leaves Id at 0, CommandType at GetCommand (value 0) and Name null.
        /// </summary>
        public InstrumentItemBase()
        {
        }

        public InstrumentItemBase(uint id)
        {
            Id = id;
        }

        public InstrumentItemBase(uint id, InstrumentCommandType commandType, string name)
            : this(id)
        {
            CommandType = commandType;
            Name = name;
        }

        public uint Id { get; set; }

        /// <summary>
        /// Set only by the three-argument constructor and by CopyFrom.
        /// </summary>
        public InstrumentCommandType CommandType { get; private set; }

        public string Name { get; private set; }

        public string UserName { get; set; }

        /// <summary>
        /// Zero because the base writes no bytes; derived items add the sizes of their own fields.
        /// </summary>
        public virtual int Length
        {
            get
            {
                return 0;
            }
        }

        public virtual void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
        }

        public virtual void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
        }

        public virtual List<byte> ToBinary(int instrumentVersion)
        {
            // Disposing the writer also closes the stream, but MemoryStream.ToArray still works on
            // a closed stream.
            using (MemoryStream stream = new MemoryStream())
            {
                using (BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8))
                {
                    WriteToBinary(writer, instrumentVersion);
                }
                return new List<byte>(stream.ToArray());
            }
        }

        /// <summary>
        /// Returns false for a null message; a read failure comes back in exception.
        /// </summary>
        public virtual bool FromBinary(List<byte> message, int instrumentVersion, out Exception exception)
        {
            exception = null;
            if (message == null)
            {
                return false;
            }

            try
            {
                // A read past the end of the bytes throws EndOfStreamException, which is caught
                // and returned as false with the exception.
                using (BinaryReader reader = new BinaryReader(new MemoryStream(message.ToArray()), Encoding.UTF8))
                {
                    ReadFromBinary(reader, instrumentVersion);
                }
                return true;
            }
            catch (Exception e)
            {
                exception = e;
                return false;
            }
        }

        public bool FromBinary(List<byte> message, InstrumentItemPersistenceContraints constraints, out Exception exception)
        {
            // Only the protocol version is passed on, and CommonIDDVersion is ignored. A null
            // constraints throws NullReferenceException here, outside any try.
            return FromBinary(message, constraints.InstrumentProtocolVersion, out exception);
        }

        /// <summary>
        /// Writes the item's bytes to the file; a failure comes back in exception.
        /// </summary>
        public bool ToFile(string filename, int instrumentVersion, out Exception exception)
        {
            exception = null;
            try
            {
                // Any IO failure, and any exception thrown by WriteToBinary, is returned rather
                // than thrown.
                File.WriteAllBytes(filename, ToBinary(instrumentVersion).ToArray());
                return true;
            }
            catch (Exception e)
            {
                exception = e;
                return false;
            }
        }

        public abstract object Clone();

        public virtual void CopyFrom(object o)
        {
            // ForNull throws ArgumentNullException for null, and ForAsFailure throws
            // ArgumentException when o is not an InstrumentItemBase.
            CheckParameter.ForNull(o);
            InstrumentItemBase other = o as InstrumentItemBase;
            CheckParameter.ForAsFailure(other);

            Id = other.Id;
            CommandType = other.CommandType;
            Name = other.Name;
            UserName = other.UserName;
        }

        public override string ToString()
        {
            // An item with no Name shows its runtime type name, for example StandInSegment.
            return string.IsNullOrEmpty(Name) ? GetType().Name : Name;
        }
    }
}

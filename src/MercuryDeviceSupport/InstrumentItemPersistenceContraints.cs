/*
 * Holds an immutable pair of version numbers. The copy constructor throws NullReferenceException
 * when given null.
 */
namespace CalroVex.MercuryDeviceSupport
{
    /// <summary>
    /// The versions an item's bytes were written with.
    /// </summary>
    public class InstrumentItemPersistenceContraints
    {
        public InstrumentItemPersistenceContraints(int commonIDDVersion, int instrumentProtocolVersion)
        {
            CommonIDDVersion = commonIDDVersion;
            InstrumentProtocolVersion = instrumentProtocolVersion;
        }

        public InstrumentItemPersistenceContraints(InstrumentItemPersistenceContraints other)
            : this(other.CommonIDDVersion, other.InstrumentProtocolVersion)
        {
        }

        public int CommonIDDVersion { get; }

        /// <summary>
        /// InstrumentItemBase.FromBinary passes this to ReadFromBinary as the instrument version.
        /// </summary>
        public int InstrumentProtocolVersion { get; }
    }
}

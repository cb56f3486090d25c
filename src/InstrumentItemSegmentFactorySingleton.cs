using System;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// Examples of specific Exceptions that indicate a problem with our architecture.
    /// </summary>
    public class InstrumentItemSegmentFactoryNotDefined : System.Exception
    {
    }

    /// <summary>
    /// Process-wide segment factory used by SGMT records that have no instrument; it can be null
    /// when never set.
    /// </summary>
    public class InstrumentItemSegmentFactorySingleton
    {
        private static IInstrumentItemSegmentFactory _factory;

        public static IInstrumentItemSegmentFactory SegmentFactory
        {
            get
            {
                return _factory;
            }
            set
            {
                _factory = value;
            }
        }
    }
}

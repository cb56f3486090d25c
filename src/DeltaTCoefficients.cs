/*
 * Holds three float coefficients and copies them between instances. It also writes or reads them
 * as a fixed 12-byte record of three 4-byte singles, in the order InitialTemp, Offset, Slope.
 */
using System;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport
{
    public class DeltaTCoefficients : ICloneable, IDeepCopyableFrom
    {
        public float InitialTemp { get; set; }
        public float Offset { get; set; }
        public float Slope { get; set; }

        #region ICloneable & IDeepCopyable Members
        /// <summary>
        /// Throws through CheckParameter when o is null or is not a DeltaTCoefficients, before any
        /// field changes.
        /// </summary>
        public void CopyFrom(object o)
        {
            CheckParameter.ForNull(o);
            var source = o as DeltaTCoefficients;
            CheckParameter.ForAsFailure(source);
            InitialTemp = source.InitialTemp;
            Offset = source.Offset;
            Slope = source.Slope;
        }

        public object Clone()
        {
            DeltaTCoefficients clone = new DeltaTCoefficients();
            clone.CopyFrom(this);
            return clone;
        }
        #endregion

        #region BinarySupport
        /// <summary>
        /// The instrumentVersion argument does not change the layout, and ReadFromBinary must read
        /// the fields in this same order.
        /// </summary>
        public void ToBinary(System.IO.BinaryWriter writer, int instrumentVersion)
        {
            writer.Write(this.InitialTemp);
            writer.Write(this.Offset);
            writer.Write(this.Slope);
        }

        public void ReadFromBinary(System.IO.BinaryReader reader, int instrumentVersion)
        {
            this.InitialTemp = reader.ReadSingle();
            this.Offset = reader.ReadSingle();
            this.Slope = reader.ReadSingle();
        }
        #endregion
    } 

}

/*
 * Holds a temperature and eight float coefficients, and copies all nine between instances through
 * CopyFrom, which Clone calls on a new instance.
 */
using System;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentSupport
{
    public class TZeroMultiCoefficients : ICloneable, IDeepCopyableFrom
    {
        public float Temp { get; set; }

        public float RrR { get; set; }

        public float RsA { get; set; }

        public float RsB { get; set; }

        public float RsC { get; set; }

        public float CrR { get; set; }

        public float CsA { get; set; }

        public float CsB { get; set; }

        public float CsC { get; set; }

        #region ICloneable & IDeepCopyable Members
        public void CopyFrom(object o)
        {
            // Throws through CheckParameter when o is null or is not a TZeroMultiCoefficients,
            // before any field is assigned; the assignment order below does not matter because the
            // fields are independent.
            CheckParameter.ForNull(o);
            var source = o as TZeroMultiCoefficients;
            CheckParameter.ForAsFailure(source);
            Temp = source.Temp;
            CrR = source.CrR;
            RrR = source.RrR;
            CsA = source.CsA;
            RsA = source.RsA;
            CsB = source.CsB;
            RsB = source.RsB;
            CsC = source.CsC;
            RsC = source.RsC;
        }

        public object Clone()
        {
            // Returns a separate object, and because every field is a float value, it shares no
            // state with the source.
            TZeroMultiCoefficients clone = new TZeroMultiCoefficients();
            clone.CopyFrom(this);
            return clone;
        }
        #endregion
    }
}

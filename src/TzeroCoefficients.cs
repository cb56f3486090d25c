/*
 * Five float coefficients with field-by-field copying. Clone creates a new instance and fills it
 * through CopyFrom, so both paths copy the same five values, and adding a property means updating
 * CopyFrom only.
 */
using System;

using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentSupport
{
    public class TzeroCoefficients : ICloneable, IDeepCopyableFrom
    {
        public float Temp { get; set; }
        public float Rr { get; set; }
        public float Rs { get; set; }
        public float Cr { get; set; }
        public float Cs { get; set; }

        #region IDeepCopyableFrom Members

        public void CopyFrom(object o)
        {
            CheckParameter.ForNull(o);
            // For an argument that is not a TzeroCoefficients, as yields null instead of throwing;
            // ForAsFailure receives that result before any property is read.
            TzeroCoefficients other = o as TzeroCoefficients;
            CheckParameter.ForAsFailure(other);

            Temp = other.Temp;
            Rr = other.Rr;
            Rs = other.Rs;
            Cr = other.Cr;
            Cs = other.Cs;
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            TzeroCoefficients newObj = new TzeroCoefficients();
            newObj.CopyFrom(this);
            return newObj;
        }

        #endregion
    }
}

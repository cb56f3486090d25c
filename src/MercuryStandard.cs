/*
 * A calibration standard item that adds a standard type, a standard identifier and a user name to
 * the base item's binary form, with writing and reading done in the same order. Clone and CopyFrom
 * run while holding a per-instance lock object. Subclasses override Clone so that the copy has
 * their own type.
 */
using System.IO;
using System.Runtime.CompilerServices;
using CalroVex.CommonComponents.General;
using CalroVex.MercuryDeviceSupport;
using CalroVex.ThermalResources.Properties;
using System;
using System.ComponentModel;


namespace CalroVex.InstrumentSupport
{
    public class MercuryStandard : InstrumentItemBase, INotifyPropertyChanged
    {
        public MercuryStandardType StandardType { get; set; }
        public DefaultStandardsEnum Standard { get; set; }

        public MercuryStandard() : base(0)
        { }

        public MercuryStandard(DefaultStandardsEnum standard, string userName) : base(0)
        {
            Standard = standard;
            UserName = userName;
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            // Both enums are stored as Int32, and UserName follows as a length-prefixed string.
            // ReadFromBinary reads the fields back in this same order.
            writer.Write((int)StandardType);
            writer.Write((int)Standard);
            if (UserName == null)
            {
                // BinaryWriter.Write(string) throws on null. Writing therefore replaces a null
                // UserName with an empty string, and this change stays on the object.
                UserName = "";
            }

            writer.Write(UserName);
        }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            StandardType = (MercuryStandardType)(reader.ReadInt32());
            Standard = (DefaultStandardsEnum)(reader.ReadInt32());
            UserName = reader.ReadString();
        }

        /// <summary>
        /// Clone locks the source's Key, while CopyFrom locks the Key of the object being filled
        /// in.
        /// </summary>
        protected object Key = new object();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the name of the calling property when no name is passed.
        /// </summary>
        protected virtual void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public virtual void CopySelectedProperties(MercuryStandard inputStandard)
        {
        }

        public override object Clone()
        { 
            lock (Key)
            {

                // A base-typed clone; subclasses override Clone so that their CopyFrom cast
                // succeeds.
                var clone = new MercuryStandard();
                clone.CopyFrom(this);
                return clone;
            }
        }

        public override void CopyFrom(Object o)
        {
           lock (Key)
            {
                base.CopyFrom(o);

                CheckParameter.ForNull(o);

                MercuryStandard other = o as MercuryStandard;
                CheckParameter.ForAsFailure(other);

                StandardType = other.StandardType;
                Standard = other.Standard;
            }
        }
    }
}

using System.Collections.Generic;
using System.IO;
using System.Linq;
using CalroVex.CommonComponents.General;
using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// Temperature standard that stores a list of pressures, with factory defaults and a possibly
    /// user-edited copy.
    /// </summary>
    public class MercuryRuboTemperatureStandard : MercuryTemperatureKCellStandard
    {
        /// <summary>
        /// Sorts the pressures
        /// </summary>
        public void Sort()
        {
            if (UserPressures != null)
            {
                // Sorts the list in place. While UserPressures is still the same instance as
                // DefaultPressures, this also reorders the defaults, including the shared
                // FactoryDefaultPressures.
                UserPressures.Sort();
            }
        }

        #region Constants

        /// <summary>
        /// Every built-in record is given this same list instance, so changing it in place changes
        /// all of them.
        /// </summary>
        public static List<float> FactoryDefaultPressures = new List<float> { 2, 10, 20, 30, 40, 50, 60, 70, 80 };

        public static List<MercuryRuboTemperatureStandard> DefaultRuboTempCal =
            new List<MercuryRuboTemperatureStandard>
            {
                new MercuryRuboTemperatureStandard(
                    DefaultStandardsEnum.Alumel,
                    Resources.Alumel,
                    152.6f,
                    FactoryDefaultPressures),
                new MercuryRuboTemperatureStandard(
                    DefaultStandardsEnum.Nickel,
                    Resources.Nickel,
                    358.2f,
                    FactoryDefaultPressures),
                new MercuryRuboTemperatureStandard(
                    DefaultStandardsEnum.Ni83Co17,
                    Resources.Ni83Co17,
                    554.4f,
                    FactoryDefaultPressures),
                new MercuryRuboTemperatureStandard(
                    DefaultStandardsEnum.Ni63Co37,
                    Resources.Ni63Co37,
                    746.4f,
                    FactoryDefaultPressures),
                new MercuryRuboTemperatureStandard(
                    DefaultStandardsEnum.Ni37Co63,
                    Resources.Ni37Co63,
                    930.8f,
                    FactoryDefaultPressures),
                new MercuryRuboTemperatureStandard(
                    DefaultStandardsEnum.Cobalt,
                    Resources.Cobalt,
                    1116f,
                    FactoryDefaultPressures)
            };

        #endregion // Constants

        #region Properties

        /// <summary>
        /// Pressures direct from Hardware/Factory
        /// </summary>
        public List<float> DefaultPressures { get; set; }
        /// <summary>
        /// Current Pressures either Factory-default or User-modified
        /// </summary>
        public List<float> UserPressures { get; set; }

        public bool HasUserModifiedPressures
        {
            // This is a reference comparison, not a value comparison: it is true only after
            // UserPressures is replaced with another list object, even if that list holds equal
            // values.
            get { return DefaultPressures != UserPressures; }
        }

        #endregion // Properties

        /// <summary>
        /// Constructor for Rubo.
        /// </summary>
        public MercuryRuboTemperatureStandard(DefaultStandardsEnum standard,
            string userName,
            float defaultTemperature,
            List<float> defaultPressures)
            : base(standard, userName, defaultTemperature, true)
        {
            StandardType = MercuryStandardType.RuboTemperature;
            DefaultPressures = defaultPressures;
            // The user list starts as the same object as the defaults, so HasUserModifiedPressures
            // starts false.
            UserPressures = DefaultPressures;
        }

        /// <summary>
        /// default constructor mainly for building this out from the instrument
        /// </summary>
        public MercuryRuboTemperatureStandard()
        {
        }

        #region Save Load Support

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            // This local format version sits between the base fields and the pressures;
            // ReadFromBinary reads it but does not branch on it.
            writer.Write(1); // version
            writer.Write(UserPressures.Count());
            for (int i = 0; i < UserPressures.Count; ++i)
                writer.Write(UserPressures[i]);
        }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);

            var rubo_version = reader.ReadInt32();

            UserPressures = new List<float>();

            var pressures_count = reader.ReadInt32();

            for (int i = 0; i < pressures_count; ++i)
                UserPressures.Add(reader.ReadSingle());

            // After a load, both lists are the same instance, so the standard reports no user
            // changes unless a built-in default replaces DefaultPressures below.
            DefaultPressures = UserPressures;

            // Built-in standards take their default pressures from the factory list

            if (!Standard.Equals(DefaultStandardsEnum.Custom))
            {
                // For a built-in standard, the defaults are taken from the factory record; loaded
                // pressures equal to them are taken as unmodified.
                var defaultRecord = DefaultRuboTempCal.FirstOrDefault(x => x.Standard == Standard);
                if (defaultRecord != null)
                {
                    DefaultPressures = defaultRecord.DefaultPressures;
                    if (DefaultPressures.SequenceEqual(UserPressures))
                        UserPressures = DefaultPressures;
                }
            }
        }

        #endregion

        #region ICloneable & IDeepCopyable Members

        /// <summary>
        /// Creates a Deep Copy of the Standard
        /// </summary>
        /// <returns></returns>
        public override object Clone()
        {
            lock (Key)
            {
                var clone = new MercuryRuboTemperatureStandard();
                clone.CopyFrom(this);
                return clone;
            }
        }

        /// <summary>
        /// This is used by the UI to copy settings from the UI to the node
        /// </summary>
        /// <param name="o"></param>
        public override void CopyFrom(object o)
        {
            lock (Key)
            {
                base.CopyFrom(o);
                CheckParameter.ForNull(o);
                // Both lists are copied, so edits to the copy leave the source alone; unmodified
                // user pressures stay the same list as the defaults, as in the source.
                var source = o as MercuryRuboTemperatureStandard;
                CheckParameter.ForAsFailure(source);
                //Version 1
                DefaultPressures = source.DefaultPressures?.ToList();
                UserPressures = source.HasUserModifiedPressures ? source.UserPressures?.ToList() : DefaultPressures;
            }
        }

        #endregion // ICloneable & IDeepCopyable Members
    }
}

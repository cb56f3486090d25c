/*
 * A temperature calibration standard that holds default and user values for temperature and
 * enthalpy, plus an IsCurie flag, and keeps a static table of built-in standards. The binary form
 * appends a "Versioned" string and version number before the user values. Reading treats data
 * without that string as version 1 and rewinds to the saved position. After reading, a non-custom
 * standard takes its defaults from the built-in table rather than from the saved data, so the
 * HasUserModified properties compare the saved user values against the current built-in ones.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using CalroVex.CommonComponents.General;
using CalroVex.ThermalResources.Properties;


namespace CalroVex.InstrumentSupport
{
    public class MercuryTemperatureKCellStandard : MercuryStandard
    {
        /// <summary>
        /// Entries built with only a temperature get NaN enthalpy, and those that pass true are
        /// marked IsCurie. ReadFromBinary looks up defaults here by Standard, and the first match
        /// wins.
        /// </summary>
        public static List<MercuryTemperatureKCellStandard> DefaultTempCal = new List<MercuryTemperatureKCellStandard>()
            {
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Indium, Resources.Indium, 156.598f, 28.71f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Cyclopentane, Resources.Cyclopentane, -93.5f,
                                                    8.6f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Adamantane, Resources.Adamantane, -65.54f,
                                                    20.57f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Mercury, Resources.Mercury, -38.83f, 11.44f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Water, Resources.Water, 0.01f, 335f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Tin, Resources.Tin, 231.93f, 60.6f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Lead, Resources.Lead, 327.5f, 23.1f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Zinc, Resources.Zinc, 419.53f, 108f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Silver, Resources.Silver, 961.93f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Gold, Resources.Gold, 1064.43f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Aluminum, Resources.Aluminum, 660.33f, 400.1f),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Alumel, Resources.Alumel, 152.6f, true),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Nickel, Resources.Nickel, 358.2f, true),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Ni83Co17, Resources.Ni83Co17, 554.4f, true),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Ni63Co37, Resources.Ni63Co37, 746.4f, true),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Ni37Co63, Resources.Ni37Co63, 930.8f, true),
                new MercuryTemperatureKCellStandard(DefaultStandardsEnum.Cobalt, Resources.Cobalt, 1116f, true)
            };

        public float DefaultTemperature { get; set; }

        public float DefaultEnthalpy { get; set; }
        public float UserTemperature { get; set; }
        public float UserEnthalpy { get; set; }

        public bool HasUserModifiedTemp
        {
            get
            {
                // An exact float comparison, so any difference at all counts as a change.
                return DefaultTemperature != UserTemperature;
            }
        }

        public bool HasUserModifiedEnthalpy
        {
            get
            {
                // A NaN default means the standard has no enthalpy, so it is never reported as
                // modified.
                if (Single.IsNaN(DefaultEnthalpy))
                {
                    return false;
                }

                // When the default is a number, a NaN user value counts as modified.
                return !DefaultEnthalpy.Equals(UserEnthalpy);
            }
        }

        public bool IsCurie { get; set; }

        public MercuryTemperatureKCellStandard(DefaultStandardsEnum standard, string userName,
                                               float defaultTemperature, float defaultEnthalpy)
            : base(standard, userName)
        {
            StandardType = MercuryStandardType.MercuryTemperatureKCell;
            DefaultTemperature = defaultTemperature;
            UserTemperature = DefaultTemperature;
            DefaultEnthalpy = defaultEnthalpy;
            UserEnthalpy = DefaultEnthalpy;
        }

        public MercuryTemperatureKCellStandard(DefaultStandardsEnum standard, string userName,
                                               float defaultTemperature,
                                               bool isCurie = false):
            base(standard, userName)
        {
            StandardType = MercuryStandardType.MercuryTemperatureKCell;
            DefaultTemperature = defaultTemperature;
            // NaN marks a standard that has no enthalpy, and this is written to and read from the
            // stream as it is.
            DefaultEnthalpy = float.NaN;
            UserTemperature = DefaultTemperature;
            UserEnthalpy = DefaultEnthalpy;
            IsCurie = isCurie;
        }

        /// <summary>
        /// Used by Clone; CopyFrom then fills in every field.
        /// </summary>
        public MercuryTemperatureKCellStandard()
        {
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            // Version 2 adds the IsCurie flag after the two floats, and ReadFromBinary reads it
            // only when the version is greater than 1.
            writer.Write("Versioned");
            writer.Write(2);

            writer.Write(UserTemperature);
            writer.Write(UserEnthalpy);
            writer.Write(IsCurie);
        }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            // Stays 1 when the data has no "Versioned" string.
            int version = 1;
            base.ReadFromBinary(reader, instrumentVersion);

            //Remember where we are in the stream in case we need to back up if
            //the original instrument version dont have these fields
            long streamPosition = reader.BaseStream.Position;
            try
            {
                // In version-1 data the first bytes here belong to UserTemperature. Read as a
                // string, they give either some other text or an exception such as reading past
                // the end; both cases rewind.
                if (reader.ReadString() == "Versioned")
                {
                    version = reader.ReadInt32();
                }
                else
                {
                    reader.BaseStream.Position = streamPosition;
                }
            }
            catch (Exception)
            {
                reader.BaseStream.Position = streamPosition;
            }

            // The user values are read from the stream in every version.
            UserTemperature = reader.ReadSingle();
            UserEnthalpy = reader.ReadSingle();


            //Use Hardcoded values for Default Temp and Enthalpy if this is a default standard
            //This makes it possible to change the value and not break legacy procedures
            //(custom procedures use the values that have to be saved in the file)
            DefaultEnthalpy = UserEnthalpy;
            // For example, a saved Indium with UserTemperature 157 gets DefaultTemperature 156.598
            // from the table, so HasUserModifiedTemp is true. A Custom standard keeps defaults
            // equal to its saved values and reports no modification.
            DefaultTemperature = UserTemperature;
            if (Standard != DefaultStandardsEnum.Custom)
            {
                // A non-custom standard missing from the table keeps the defaults copied from its
                // saved values.
                MercuryTemperatureKCellStandard standard = DefaultTempCal.FirstOrDefault(x => x.Standard == Standard);
                if (standard != null)
                {
                    DefaultTemperature = standard.DefaultTemperature;
                    DefaultEnthalpy = standard.DefaultEnthalpy;
                }
            }

            // Reset here so that version-1 data never keeps an IsCurie value set earlier. The flag
            // comes only from the stream, never from the table.
            IsCurie = false;

            if(version > 1)
            {
                IsCurie = reader.ReadBoolean();
            }
        }

        public override object Clone()
        {
            lock (Key)
            {
                // Creating this subtype lets the cast in CopyFrom succeed.
                var mstandard = new MercuryTemperatureKCellStandard();
                mstandard.CopyFrom(this);
                return mstandard;
            }

        }

        public override void CopyFrom(Object o)
        {

            // base.CopyFrom locks the same Key again; C# locks are re-entrant, so the nested lock
            // on the same thread does not block.
            lock (Key)
            {
                base.CopyFrom(o);

                CheckParameter.ForNull(o);

                MercuryTemperatureKCellStandard other = o as MercuryTemperatureKCellStandard;
                CheckParameter.ForAsFailure(other);

                DefaultTemperature = other.DefaultTemperature;
                DefaultEnthalpy = other.DefaultEnthalpy;
                UserTemperature = other.UserTemperature;
                UserEnthalpy = other.UserEnthalpy;
                IsCurie = other.IsCurie;
            }
        }
    }
}

/*
 * Describes a heat capacity reference standard: a temperature-to-Cp table plus low and high
 * limits. Sort removes NaN entries and rebuilds the table in ascending temperature order. Temps
 * and CPs expose the table as paired lists widened to double. WriteToBinary and ReadFromBinary
 * keep a layout, with no layout number of its own, after the base record. CopyFrom, also used by
 * Clone, runs under the base Key lock and gives the copy its own dictionary.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CalroVex.CommonComponents.General;

namespace CalroVex.InstrumentSupport
{
    public class MercuryHeatCpStandard : MercuryStandard
    {
        /// <summary>
        /// True only for the Polystyrene and Sapphire standards.
        /// </summary>
        public bool ReadOnly => Standard == DefaultStandardsEnum.Polystyrene || Standard == DefaultStandardsEnum.Sapphire;

        /// <summary>
        /// The high limit - the max heat flow for a standard
        /// </summary>
        public float HighLimit { get; set; }

        /// <summary>
        /// The low limit - the min heat flow for a standard
        /// </summary>
        public float LowLimit { get; set; }

        /// <summary>
        /// Dictionary of Temperature (as Float) -> Cp (as Float)
        /// </summary>
        public Dictionary<float, float> TempCapacityDict { get; set; }

        /// <summary>
        /// constructor with the key values
        /// </summary>
        /// <param name="standard"></param>
        /// <param name="userName"></param>
        /// <param name="highLimit"></param>
        /// <param name="lowLimit"></param>
        /// <param name="tempCapacityDict"></param>
        public MercuryHeatCpStandard(DefaultStandardsEnum standard, string userName, float highLimit, float lowLimit, Dictionary<float, float> tempCapacityDict) : base(standard, userName)
        {
            StandardType = MercuryStandardType.MercuryHeatCp;
            this.HighLimit = highLimit;
            this.LowLimit = lowLimit;
            // Stores the caller's dictionary itself, not a copy; the parameterless constructor
            // leaves the table null.
            this.TempCapacityDict = tempCapacityDict;
        }

        /// <summary>
        /// default constructor mainly for building this out from the instrument
        /// </summary>
        public MercuryHeatCpStandard()
        {
        }

        #region Data Accessors
        /// <summary>
        /// Each float is widened to double; keys and values come from the same dictionary, so index
        /// i pairs a temperature with its Cp.
        /// </summary>
        public List<double> Temps { get => TempCapacityDict.Keys.ToList().ConvertAll(x => (double)x) ; }
        public List<double> CPs { get => TempCapacityDict.Values.ToList().ConvertAll(x => (double)x) ; }
        /// <summary>
        /// Sort the TempCapacityDict by temperature
        /// </summary>
        public  void Sort()
        {
            if (TempCapacityDict != null)
            {
                var removedduplicatetemps = new Dictionary<float, float>();

                //now check if there are any duplicated entries
                foreach (KeyValuePair<float, float> c in this.TempCapacityDict)
                {
                    // Entries with a NaN temperature or Cp value are dropped before the keys are
                    // sorted.
                    if (!(float.IsNaN(c.Key)) && !(double.IsNaN(c.Value)))
                    {
                        if (!removedduplicatetemps.ContainsKey(c.Key))
                        {
                            removedduplicatetemps.Add(c.Key, c.Value);
                        }
                    }
                }



                var sortedkeys = removedduplicatetemps.Keys.ToList();

                // For keys 300, 100 and 200, the new table is filled as 100, 200, 300.
                sortedkeys.Sort();


                var sorteddictionary = new Dictionary<float, float>();
                foreach (float key in sortedkeys)
                {
                    sorteddictionary.Add(key, removedduplicatetemps[key]);
                }
                // Assigning a new dictionary leaves any dictionary passed to the constructor
                // unchanged.
                this.TempCapacityDict = sorteddictionary;
            }
        }

        #endregion

        #region Save Load Support

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);



            // No layout number is written here, so if a field is added, streams with and without
            // it cannot be told apart on read.
            writer.Write(HighLimit);
            writer.Write(LowLimit);

            // The count tells ReadFromBinary how many key-value pairs of singles follow; writing
            // needs the table to be non-null.
            writer.Write(TempCapacityDict.Count);

            foreach (KeyValuePair<float, float> d in this.TempCapacityDict)
            {
                writer.Write(d.Key);
                writer.Write(d.Value);
            }
        }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);

            
            
            this.HighLimit = reader.ReadSingle();
            this.LowLimit = reader.ReadSingle();

            // A new dictionary is created so that entries from before the load do not remain.
            this.TempCapacityDict = new Dictionary<float, float>();

            int iCount = reader.ReadInt32();

            for (int i = 0; i < iCount; ++i)
            {
                // The key single is read before its value because the indexer argument is
                // evaluated first; a repeated key keeps the later value.
                this.TempCapacityDict[reader.ReadSingle()] = reader.ReadSingle();
            }
        }

        #endregion
        #region ICloneable & IDeepCopyable Members

        public override object Clone()
        {
            // The Key lock is held while a new instance is created and filled from this one.
            lock (Key)
            {
                MercuryHeatCpStandard clone = new MercuryHeatCpStandard();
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
                MercuryHeatCpStandard source = o as MercuryHeatCpStandard;
                CheckParameter.ForAsFailure(source);

                #region Simple Properties
                // simple properties
                this.HighLimit = source.HighLimit;
                this.LowLimit = source.LowLimit;
                #endregion Simple Properties



                var dict = new Dictionary<float, float>();

                // Entries are copied into a new dictionary, so the clone and the source do not
                // share a table.
                foreach (KeyValuePair<float, float> d in source.TempCapacityDict)
                {
                    dict.Add(d.Key, d.Value);
                }
                TempCapacityDict = dict;
            }
        }

        #endregion ICloneable & IDeepCopyable Members



    }
}

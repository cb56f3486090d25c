/*
 * Describes a CTE reference standard: a temperature-to-CTE table plus temperature limits and the
 * analysis model and range chosen for it. Setting the analysis properties raises property-change
 * notifications so bound views update. WriteToBinary and ReadFromBinary keep a layout tagged with
 * its own layout number after the base record, and the reader skips trailing fields that a lower
 * number lacks. CopyFrom, which Clone also uses, runs under the base Key lock and gives the copy
 * its own dictionary. Sort rebuilds the table without NaN entries, in ascending temperature order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using CalroVex.CommonComponents.General;
using CalroVex.ThermalResources.Properties;

namespace CalroVex.InstrumentSupport
{
    public class MercuryCTEStandard : MercuryStandard
    {
        /// <summary>
        /// True only for the Aluminum, Platinum and Copper standards; every other standard, Custom
        /// included, reports false.
        /// </summary>
        public bool ReadOnly => Standard == DefaultStandardsEnum.Aluminum || Standard == DefaultStandardsEnum.Platinum || Standard == DefaultStandardsEnum.Copper;

        /// <summary>
        /// The high temperature limit for a standard
        /// </summary>
        public float HighTempLimit { get; set; }

        /// <summary>
        /// The low temperature limit for a standard
        /// </summary>
        public float LowTempLimit { get; set; }

        float _upperAnalysisLimit;
        /// <summary>
        /// The user-defined high limit - the max temperature in the portion of the curve to view.
        /// </summary>
        public float UpperAnalysisLimit
        {
            get => _upperAnalysisLimit;
            set
            {
                _upperAnalysisLimit = value;
                RaisePropertyChanged(nameof(UpperAnalysisLimit));
            }
        }
        float _lowerAnalysisLimit;
        /// <summary>
        /// The user-defined low limit - the min temperature in the portion of the curve to view. Since each standard represents a unique temperature
        /// range in many instances, a user of this interface should be able to modify both low and high TEMPERATURES
        /// </summary>
        public float LowerAnalysisLimit
        {
            get => _lowerAnalysisLimit; 
            set
            {
                _lowerAnalysisLimit = value;
                RaisePropertyChanged(nameof(LowerAnalysisLimit));
            }
        }


        /// <summary>
        /// Convenience 1 Point Analysis temperature
        /// </summary>
        public float SingleAnalysisPoint
        {
            get;
            set;
        }
        CTEAnalysisModelSelection _analysisSelection;

        /// <summary>
        /// Maps each of the three analysis models to its localized display text from the resources;
        /// each instance gets its own dictionary.
        /// </summary>
        public Dictionary<CTEAnalysisModelSelection, string> AnalysisModels { get; } = new Dictionary<CTEAnalysisModelSelection, string>() {
            { CTEAnalysisModelSelection.AlphaAtX, Resources.AlphaAtX },
            { CTEAnalysisModelSelection.AlphaX1ToX2, Resources.AlphaX1ToX2 },
            { CTEAnalysisModelSelection.AlphaFitX1ToX2, Resources.AlphaFitX1ToX2 }
            };

        public CTEAnalysisModelSelection AnalysisSelection
        {
            get => _analysisSelection; 
            set
            {
                _analysisSelection = value;
                RaisePropertyChanged(nameof(AnalysisSelection));
            }
        }

        /// <summary>
        /// Written as the layout number ahead of this class's fields. ReadFromBinary reads the
        /// upper and lower limits only when the stored number is above 1, and SingleAnalysisPoint
        /// only when it is above 2, so raising it needs a matching branch there.
        /// </summary>
        public int cteStandardVersion = 3;
        /// <summary>
        /// Dictionary of Temperature (as Float) -> CTE (as Float)
        /// </summary>
        public Dictionary<float, float> TemperatureCteDict { get; set; } = new Dictionary<float, float>();

        /// <summary>
        /// constructor with the key values
        /// </summary>
        /// <param name="standard"></param>
        /// <param name="userName"></param>
        /// <param name="highTempLimit"></param>
        /// <param name="lowTempLimit"></param>
        /// <param name="tempCTEDict"></param>
        public MercuryCTEStandard(DefaultStandardsEnum standard, string userName, float highTempLimit, float lowTempLimit, Dictionary<float, float> tempCTEDict, 
            CTEAnalysisModelSelection defaultAnalysis, float upperAnalysisLimit, float lowerAnalysisLimit, float singleAnalysisPoint) : base(standard, userName)
        {
            StandardType = MercuryStandardType.MercuryCTE;
            this.HighTempLimit = highTempLimit;
            this.LowTempLimit = lowTempLimit;
            // Stores the caller's dictionary itself, not a copy, so changes made through either
            // reference are seen by both.
            this.TemperatureCteDict = tempCTEDict;
            this.UpperAnalysisLimit = upperAnalysisLimit;
            this.LowerAnalysisLimit = lowerAnalysisLimit;
            this.AnalysisSelection = defaultAnalysis;
            this.SingleAnalysisPoint = singleAnalysisPoint;
        }

        /// <summary>
        /// Constructor for user editable data
        /// </summary>
        /// <param name="userName"></param>
        public MercuryCTEStandard(string userName) : base(DefaultStandardsEnum.Custom, userName)
        {
            StandardType = MercuryStandardType.MercuryCTE;
            // Starts with an empty table; the limits and analysis fields keep their default
            // values.
            TemperatureCteDict = new Dictionary<float, float>();
        }

        /// <summary>
        /// default constructor mainly for building this out from the instrument
        /// </summary>
        public MercuryCTEStandard()
        {
        }

        #region Save Load Support

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            // Base fields go first, and the reader also calls the base reader first, so the two
            // orders must match.
            base.WriteToBinary(writer, instrumentVersion);

            writer.Write(cteStandardVersion);

            writer.Write(HighTempLimit);
            writer.Write(LowTempLimit);
            writer.Write((int) AnalysisSelection);
            // The count comes before the pairs so the reader knows how many key-value pairs of
            // singles to consume; an empty table writes 0 and no pairs.
            writer.Write(TemperatureCteDict.Count);

            foreach (KeyValuePair<float, float> d in this.TemperatureCteDict)
            {
                writer.Write(d.Key);
                writer.Write(d.Value);
            }

            // These three fields come after the table and are the ones the reader gates by layout
            // number.
            writer.Write(UpperAnalysisLimit);
            writer.Write(LowerAnalysisLimit);
            writer.Write(SingleAnalysisPoint);
        }

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);

            // The stored layout number decides which trailing fields exist; for a stream written
            // with number 2, both limits are read and SingleAnalysisPoint keeps its current value.
            var mercuryCTEStandard_version = reader.ReadInt32();

            this.HighTempLimit = reader.ReadSingle();
            this.LowTempLimit = reader.ReadSingle();
            this.AnalysisSelection = (CTEAnalysisModelSelection)reader.ReadInt32();
            // A fresh dictionary replaces the old one, so earlier entries never mix with the
            // loaded table.
            this.TemperatureCteDict = new Dictionary<float, float>();

            int iCount = reader.ReadInt32();

            for (int i = 0; i < iCount; ++i)
            {
                // The indexer argument is evaluated before the right side, so the key single is
                // read before its value; a repeated key overwrites the earlier entry instead of
                // throwing.
                this.TemperatureCteDict[reader.ReadSingle()] = reader.ReadSingle();
            }

            if (mercuryCTEStandard_version > 1)
            {
                this.UpperAnalysisLimit = reader.ReadSingle();
                this.LowerAnalysisLimit = reader.ReadSingle();

                if (mercuryCTEStandard_version > 2)
                {
                    this.SingleAnalysisPoint = reader.ReadSingle();
                }
            }

        }

        #endregion

        #region Data Accessors

        /// <summary>
        /// Temps and CTEs enumerate the same dictionary, so index i in each list belongs to the
        /// same entry.
        /// </summary>
        public List<float> Temps { get { return TemperatureCteDict.Keys.ToList() ; } }
        public List<float> CTEs { get { return TemperatureCteDict.Values.ToList(); } }

        /// <summary>
        /// Sort the TempCTEDict by temperature
        /// </summary>
        public void Sort()
        {
            if (TemperatureCteDict != null)
            {
                var removedduplicatetemps = new Dictionary<float, float>();

                //now check if there are any duplicated entries
                foreach (KeyValuePair<float, float> c in this.TemperatureCteDict)
                {
                    // Entries whose temperature or CTE is NaN are dropped, which also keeps NaN
                    // out of the key sort.
                    if (!(float.IsNaN(c.Key)) && !(double.IsNaN(c.Value)))
                    {
                        if (!removedduplicatetemps.ContainsKey(c.Key))
                        {
                            removedduplicatetemps.Add(c.Key, c.Value);
                        }
                    }
                }

                var sortedkeys = removedduplicatetemps.Keys.ToList();

                // Sorts in ascending order; for keys 50, -20 and 10, the rebuilt table is filled
                // as -20, 10, 50.
                sortedkeys.Sort();


                var sorteddictionary = new Dictionary<float, float>();
                foreach (float key in sortedkeys)
                {
                    sorteddictionary.Add(key, removedduplicatetemps[key]);
                }
                // Replaces the table reference rather than editing in place, so a dictionary
                // handed in through the constructor keeps its old contents.
                this.TemperatureCteDict = sorteddictionary;
            }
        }
        #endregion

        #region ICloneable & IDeepCopyable Members

        public override object Clone()
        {
            // The Key lock is held across construction and copy, so other code that locks on Key
            // cannot run while this instance is read.
            lock (Key)
            {
                MercuryCTEStandard clone = new MercuryCTEStandard();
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
                MercuryCTEStandard source = o as MercuryCTEStandard;
                CheckParameter.ForAsFailure(source);

                #region Simple Properties
                // simple properties
                this.HighTempLimit = source.HighTempLimit;
                this.LowTempLimit = source.LowTempLimit;
                #endregion Simple Properties

                // Copies the entries into a new dictionary, so later edits to either standard's
                // table do not reach the other.
                var dict = new Dictionary<float, float>();

                foreach (KeyValuePair<float, float> d in source.TemperatureCteDict)
                {
                    dict.Add(d.Key, d.Value);
                }

                TemperatureCteDict = dict;

                // These setters raise property-change notifications, so bound views see the copied
                // analysis settings.
                this.UpperAnalysisLimit = source.UpperAnalysisLimit;
                this.LowerAnalysisLimit = source.LowerAnalysisLimit;
                this.SingleAnalysisPoint = source.SingleAnalysisPoint;
                this.AnalysisSelection = source.AnalysisSelection;
            }
        }
        public override void CopySelectedProperties(MercuryStandard inputStandard)
        {
            // Copies only the analysis settings and leaves the table and temperature limits
            // untouched; passing a standard of another type makes the cast throw
            // InvalidCastException.
            this.UpperAnalysisLimit = ((MercuryCTEStandard)inputStandard).UpperAnalysisLimit;
            this.LowerAnalysisLimit = ((MercuryCTEStandard)inputStandard).LowerAnalysisLimit;
            this.SingleAnalysisPoint = ((MercuryCTEStandard)inputStandard).SingleAnalysisPoint;
            this.AnalysisSelection = ((MercuryCTEStandard)inputStandard).AnalysisSelection;
        }

    #endregion



}
}

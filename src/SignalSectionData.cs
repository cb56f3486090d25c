/*
 * An instrument item that carries a list of signal values as 32-bit integers and also serves as an
 * IList of int. In its binary form the base item's data is followed by a byte count and then four
 * bytes per signal, and ReadFromBinary and WriteToBinary follow that layout. Add, AddList and
 * CopyFrom skip values already present, while Insert and the indexer do not.
 */
namespace CalroVex.InstrumentSupport
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using CalroVex.CommonComponents.General;
    using CalroVex.MercuryDeviceSupport;

    public class SignalSectionData : InstrumentItemBase, IList<int>
    {
        private readonly List<int> _signalList = new List<int>();
        private const int _length = 0;

        /// <summary>
        /// Length is the payload size in bytes, not the entry count; for example, three signals
        /// give 12.
        /// </summary>
        public override int Length => this._signalList.Count * 4;

        public override void ReadFromBinary(BinaryReader reader, int instrumentVersion)
        {
            base.ReadFromBinary(reader, instrumentVersion);
            // The leading uint is a byte count divided by 4 to get the number of entries, so 12
            // bytes read three values. Each value goes through Add, so a repeated signal in the
            // stream is dropped. Existing entries are not cleared before reading.
            for (int index = (int)reader.ReadUInt32() / 4; index > 0; --index)
                this.Add((int)reader.ReadUInt32());
        }

        public override void WriteToBinary(BinaryWriter writer, int instrumentVersion)
        {
            base.WriteToBinary(writer, instrumentVersion);
            // Writes Length as a four-byte int to match the uint prefix that ReadFromBinary
            // expects. Each signal follows as four bytes in the byte order BitConverter uses on
            // this platform.
            writer.Write(this.Length);
            this._signalList.ForEach(signal => writer.Write(BitConverter.GetBytes(signal)));
        }

        public int IndexOf(int item) => this._signalList.IndexOf(item);

        public void Insert(int index, int item) => this._signalList.Insert(index, item);

        public void RemoveAt(int index) => this._signalList.RemoveAt(index);

        public int this[int index]
        {
            get => this._signalList[index];
            set => this._signalList[index] = value;
        }

        /// <summary>
        /// A value already in the list is ignored, so Count does not grow; each check scans the
        /// whole list.
        /// </summary>
        public void Add(int item)
        {
            if (this._signalList.Contains(item))
                return;
            this._signalList.Add(item);
        }

        /// <summary>
        /// Skips values already held, but does not check for repeats within items itself before
        /// adding them.
        /// </summary>
        public void AddList(List<int> items)
        {
            foreach (int signal in items)
            {
                if (!this._signalList.Contains(signal))
                    this._signalList.Add(signal);
            }
        }

        public void Clear() => this._signalList.Clear();

        public bool Contains(int item) => this._signalList.Contains(item);

        public void CopyTo(int[] array, int arrayIndex) => this._signalList.CopyTo(array, arrayIndex);

        public int Count => this._signalList.Count;

        public bool IsReadOnly => false;

        public bool Remove(int item) => this._signalList.Remove(item);

        public IEnumerator<int> GetEnumerator() => this._signalList.GetEnumerator();

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => this.GetEnumerator();

        public override object Clone()
        {
            SignalSectionData signalSectionData = new SignalSectionData();
            signalSectionData.CopyFrom(this);
            return signalSectionData;
        }

        /// <summary>
        /// The base copy runs before this method's own null and type checks. The list is then
        /// cleared and refilled through Add, which drops duplicates.
        /// </summary>
        public override void CopyFrom(object o)
        {
            base.CopyFrom(o);
            CheckParameter.ForNull(o);
            CheckParameter.ForAsFailure(o as SignalSectionData);
            SignalSectionData signalSectionData = o as SignalSectionData;
            this.Clear();
            // If o is this same instance, the list was just cleared, so the loop finds nothing and
            // the copy ends up empty.
            foreach (int signal in signalSectionData)
                this.Add(signal);
        }
    }
}

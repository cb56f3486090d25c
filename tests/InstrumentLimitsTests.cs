/*
 * Checks when MercuryInstrumentLimits recomputes: once on construction, then on each node online
 * change and on the FEP and Cortex properties that set the limits, until it is disposed. A
 * subclass counts recomputes through a semaphore, so each test can wait for one or show that none
 * arrived.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using CalroVex.InstrumentSupport.Stubs;
using Xunit;

namespace CalroVex.InstrumentSupport.Tests
{
    public class InstrumentLimitsTests
    {
        /// <summary>
        /// A caller's limits: each recompute raises the maximum temperature by one.
        /// </summary>
        private class CountingLimits : MercuryInstrumentLimits
        {
            /// <summary>
            /// Released once per recompute. Each wait takes one release, so a recompute is never
            /// counted twice.
            /// </summary>
            private readonly SemaphoreSlim _updates = new SemaphoreSlim(0);

            public CountingLimits(IMercuryInstrument instrument) : base(instrument)
            {
            }

            protected override void UpdateLimits()
            {
                // MaxTemperature starts at zero, so it equals the number of recomputes, for
                // example 2 after construction plus one online change.
                MaxTemperature++;
                _updates.Release();
            }

            protected override float GetMaxServiceUserTemperature() => 0f;

            /// <summary>
            /// Waits up to five seconds for a recompute. NotUpdated passes when none comes within
            /// 200 ms.
            /// </summary>
            public bool Updated() => _updates.Wait(TimeSpan.FromSeconds(5));

            public bool NotUpdated() => !_updates.Wait(TimeSpan.FromMilliseconds(200));

            /// <summary>
            /// Calls the protected Cortex handler directly with a null sender.
            /// </summary>
            public void CortexChanged(string propertyName) => Cortex_PropertyChanged(null, new PropertyChangedEventArgs(propertyName));
        }

        private readonly StandInFep _fep = new StandInFep();
        private readonly StandInInstrument _instrument;
        private readonly CountingLimits _limits;

        public InstrumentLimitsTests()
        {
            _instrument = new StandInInstrument(new Dictionary<int, string>(), _fep);
            _limits = new CountingLimits(_instrument);
            // Consumes the recompute made by the base constructor, so each test starts with
            // MaxTemperature at 1 and no pending release.
            Assert.True(_limits.Updated());
        }

        [Fact]
        public void RecomputesWhenANodeGoesOnlineOrOffline()
        {
            _instrument.RaiseNodeOnlineStatusChanged(_fep);

            Assert.True(_limits.Updated());
            Assert.Equal(2f, _limits.MaxTemperature);
        }

        [Fact]
        public void RecomputesForTheFepAndCortexPropertiesThatSetTheLimits()
        {
            // CellSerialNumber and Name leave the limits alone, while CoolerType, CellType and
            // LidType each cause a recompute.
            _fep.RaisePropertyChanged("CellSerialNumber");
            _limits.CortexChanged("Name");
            Assert.True(_limits.NotUpdated());

            _fep.RaisePropertyChanged("CoolerType");
            Assert.True(_limits.Updated());
            _fep.RaisePropertyChanged("CellType");
            Assert.True(_limits.Updated());
            _limits.CortexChanged("LidType");
            Assert.True(_limits.Updated());
        }

        [Fact]
        public void ReportsOnlyTheLimitsPropertyAndStopsListeningWhenDisposed()
        {
            var changes = new List<string>();
            _limits.RaisePropertyChanged("MaxTemperature");
            _limits.PropertyChanged += (s, e) => changes.Add(e.PropertyName);

            // The parameterless raise reports Limits, and naming MaxTemperature throws
            // NotSupportedException. After Dispose, neither node events nor FEP events cause a
            // recompute.
            _limits.RaisePropertyChanged();
            Assert.Throws<NotSupportedException>(() => _limits.RaisePropertyChanged("MaxTemperature"));
            _limits.Dispose();
            _instrument.RaiseNodeOnlineStatusChanged(_fep);
            _fep.RaisePropertyChanged("CoolerType");

            Assert.Equal(new[] { "Limits" }, changes);
            Assert.True(_limits.NotUpdated());
        }
    }
}

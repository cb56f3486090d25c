using System;
using System.ComponentModel;

using CalroVex.MercuryDeviceSupport;

namespace CalroVex.InstrumentSupport
{
    /// <summary>
    /// Controls the autosampler. Commands return at once, and the result arrives later through the
    /// callback.
    /// </summary>
    public interface IMercuryAutoSampler : IMercuryNode, INotifyPropertyChanged
    {
        /// <summary>
        /// Whether the pan positions on the tray may be edited.
        /// </summary>
        bool CanEditPanLocations { get; }

        /// <summary>
        /// Tray position the sample is returned to.
        /// </summary>
        int SampleReturnLocation { get; }

        /// <summary>
        /// Number of positions on the tray.
        /// </summary>
        int NumberTrayLocations { get; }
        /// <summary>
        /// Sends a command to the AS to unload the sample.
        ///     Returns immediately.
        ///     The passed action will be called when the AS has finished.
        ///     The parameter in the passed action will be true if the command was a success and false if it was a failure
        ///     If the command could not even be sent, the function will return false and the passed action will not be called.
        /// </summary>
        /// <returns></returns>
        bool UnloadSample(Action<bool> onCompletion = null, bool closeLid = true);

        /// <summary>
        /// Sends a command to the AS to load the sample specified by its position number (1-126).
        ///     Returns immediately.
        ///     The passed action will be called when the AS has finished.
        ///     The parameter in the passed action will be true if the command was a success and false if it was a failure
        ///     This function returns true if the command was successfully sent.
        ///     If the command could not be sent, the function will return false and the passed action will not be called.
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        bool LoadSample(int location, Action<bool> onCompletion = null);

        /// <summary>
        /// Sends a command to the AS to reset to the home location. Returns immediately. onCompletion called when done.
        /// </summary>
        /// <returns></returns>
        bool Reset(Action<bool> onCompletion);

        /// <summary>
        /// True if an Autosampler tray is installed in the instrument.
        /// </summary>
        /// <returns></returns>
        bool TrayPresent { get; }

        /// <summary>
        /// Whether the autosampler may be used now; call RaiseIsAvailable after this changes so
        /// listeners are told.
        /// </summary>
        bool IsAvailable { get; }

        /// <summary>
        /// A change to IsAvailable has occurred, let listeners know
        /// </summary>
        void RaiseIsAvailable();

        /// <summary>
        /// True means the user wants this instrument to be acknowledged by the Autosampler hardware.
        ///     False means that the Autosampler is going to ignore the instrument.
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// The MUI user won't allow the user to use AS in special circumstances, this lets you do it
        /// </summary>
        bool OverrideIsAvailable { get; set; }

        /// <summary>
        /// Property that will be true when the AS is doing load/unload sample motion or AS initialization motion (Init or Park)
        /// </summary>
        bool IsInMotion{ get; }
    }
}

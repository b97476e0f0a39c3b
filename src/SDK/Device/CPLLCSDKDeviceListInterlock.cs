using SOLNOTEC.BaseClass;
using SOLNOTEC.SDK.Extension;

namespace SOLNOTEC.SDK.Device
{
    /// <summary>
    /// Wrapper class for interlocked selection list functionality
    /// </summary>
    /// <remarks>
    /// This class provides a wrapper around the SDK's interlocked list implementation,
    /// allowing for configurable selection behavior.
    /// </remarks>
    public class CPLLCSDKDeviceListInterlock : CPLLCSDKDeviceButtonList
    {
        /// <summary>
        /// Initializes a new instance of the interlocked list device
        /// </summary>
        /// <param name="owner">The owner device implementing ICPLLCOwner</param>
        /// <param name="device">The base list device to wrap</param>
        /// <param name="item">The item name for the list</param>
        /// <param name="number">The default selection number (defaults to 10)</param>
        /// <remarks>
        /// The number parameter specifies which item should be selected by default
        /// </remarks>
        public CPLLCSDKDeviceListInterlock(ICPLLCOwner owner, SOLNOTECListButtonsDevice device, string item, int number = 10) : base(owner, device, item, number)
        {

        }

        /// <summary>
        /// Creates the specific interlock list implementation
        /// </summary>
        /// <param name="item">The item name for the list</param>
        /// <param name="number">The default selection number</param>
        /// <returns>A new SDK interlock list wrapper instance</returns>
        /// <remarks>
        /// Overrides base method to create an interlock-specific implementation
        /// </remarks>
        protected override CPLLCSDKExtensionUIButtonList newList(string item, int number)
        {
            onConsole?.Invoke(string.Format("Creating Interlock List for Owner:{0}, Item:{1}, Default:{2}", getOwner().Name, item, number));
            return new CPLLCSDKExtensionUIListInterlock(getDevice(), getDevice().coverType, 100, item, number);
        }

        /// <summary>
        /// Gets the current selection from the interlock list
        /// </summary>
        /// <remarks>
        /// Returns empty string if no selection is active
        /// </remarks>
        public string Current { get { return (_list as CPLLCSDKExtensionUIListInterlock)?.Current ?? string.Empty; } }

        /// <summary>
        /// Sets the current mode of the interlock list
        /// </summary>
        /// <param name="mode">The mode to set</param>
        public void setMode(string mode)
        {
            onConsole?.Invoke("Setting Interlock List Mode " + getOwner().Name + " to " + mode);
            (_list as CPLLCSDKExtensionUIListInterlock)?.setMode(mode);
        }
    }
}

using SOLNOTEC.BaseClass;
using SOLNOTEC.SDK.Extension;
using System;

namespace SOLNOTEC.SDK.Device
{
    /// <summary>
    /// Base of the button lists a driver shows on its UI. It creates its list through newList
    /// during construction and registers the list's entity with the owner, so the host sees it.
    /// </summary>
    public abstract class CPLLCSDKDeviceButtonList
    {
        public Action<string> onConsole;
        protected CPLLCSDKExtensionUIButtonList _list;
        private readonly ICPLLCOwner owner;
        private readonly SOLNOTECListButtonsDevice device;

        protected CPLLCSDKDeviceButtonList(ICPLLCOwner owner, SOLNOTECListButtonsDevice device, string item, int number)
        {
            this.owner = owner;
            this.device = device;
            _list = newList(item, number);
            owner.addEntity(_list);
        }

        protected abstract CPLLCSDKExtensionUIButtonList newList(string item, int number);

        /// <summary>
        /// The owner of the list.
        /// </summary>
        protected ICPLLCOwner getOwner() { return owner; }

        /// <summary>
        /// The list device whose items the list shows and whose coverType covers its buttons.
        /// </summary>
        protected SOLNOTECListButtonsDevice getDevice() { return device; }
    }
}

/*
 * Event arguments for when versioning data arrives, carrying the JsonUpgradeResponse, a success,
 * ignorable-failure or failure status, and the skipLauncherInstaller flag.
 */
using System;
using ImprovedSetup.Core.Common.Wrapper.DataRequest;

namespace ImprovedSetup.Core.Common.CommonTypes.Versioning
{
    public enum VersioningDataAquiredStatus
    {
        Success,
        IgnoreFailure,
        Failure,
    }

    public class VersioningDataAquiredEventArgs : EventArgs
    {
        public JsonUpgradeResponse VersioningData
        {
            get; set;
        }

        public VersioningDataAquiredStatus Status
        {
            get; set;
        }

        public bool skipLauncherInstaller
        {
            get; set;
        }
    }
}

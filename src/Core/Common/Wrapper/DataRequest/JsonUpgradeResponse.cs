namespace ImprovedSetup.Core.Common.Wrapper.DataRequest
{
    /// <summary>
    /// Version data answered by the central service to a JsonVersionRequest.
    /// </summary>
    public class JsonUpgradeResponse
    {
        public string Version
        {
            get; set;
        }

        public string MessageFormat
        {
            get; set;
        }
    }
}

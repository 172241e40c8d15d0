namespace ImprovedSetup.Core.Common.Wrapper.DataRequest
{
    /// <summary>
    /// Body of the version request to the central service; the values are those kept under
    /// RegistryConstants.InstitutionId and RegistryConstants.Version.
    /// </summary>
    public class JsonVersionRequest
    {
        public string InstitutionId
        {
            get; set;
        }

        public string Version
        {
            get; set;
        }
    }
}

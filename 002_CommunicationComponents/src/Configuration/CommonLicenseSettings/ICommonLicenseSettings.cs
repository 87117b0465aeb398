using CommonControls.Configuration;
namespace CommunicationComponents.Configuration.CommonLicenseSettings
{
    /// <summary>
    /// Common license handling settings.
    /// </summary>
    public interface ICommonLicenseSettings : ICommonAppSettings
    {
        #region Properties

        /// <summary>
        /// Gets or sets the server address.
        /// </summary>
        /// <value>The server address.</value>
        string ServerAddress { get; set; }

        /// <summary>
        /// Gets or sets the protection mode.
        /// </summary>
        /// <value>The protection mode.</value>
        ProtectionMode ProtMode { get; set; }


        /// <summary>
        /// Gets or sets the register trial address.
        /// </summary>
        /// <value>The register trial address.</value>
        string RegisterTrialAddress { get; set; }

        /// <summary>
        /// Gets or sets the activate trial address.
        /// </summary>
        /// <value>The activate trial address.</value>
        string ActivateTrialAddress { get; set; }

        /// <summary>
        /// Gets or sets the activate nodelocked address.
        /// </summary>
        /// <value>The activate nodelocked address.</value>
        string ActivateNodelockedAddress { get; set; }

        /// <summary>
        /// Gets or sets the trial license order number.
        /// </summary>
        /// <value>The trial license order number.</value>
        string TrialLicenseOrderNumber { get; set; }

        /// <summary>
        /// Gets or sets the trial license folder.
        /// </summary>
        /// <value>The trial license folder.</value>
        string TrialLicenseFolder { get; set; }

        /// <summary>
        /// Gets or sets the license folder.
        /// </summary>
        /// <value>The license folder.</value>
        string LicenseFolder { get; set; }

        /// <summary>
        /// Gets or sets the trial license file.
        /// </summary>
        /// <value>The trial license file.</value>
        string TrialLicenseFilename { get; set; }

        /// <summary>
        /// Gets or sets the license file.
        /// </summary>
        /// <value>The license file.</value>
        string LicenseFilename { get; set; }
        #endregion
    }

    public enum ProtectionMode { TrialMode, NetworkMode, StandAloneMode, DongleMode};
}

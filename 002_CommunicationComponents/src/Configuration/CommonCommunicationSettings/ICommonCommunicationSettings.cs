using System;

using CommonControls.Configuration;
namespace CommunicationComponents.Configuration.CommonCommunicationSettings
{
    /// <summary>
    /// Common communication settings
    /// </summary>
    public interface ICommonCommunicationSettings : ICommonAppSettings
    {

        #region Properties


        /// <summary>
        /// Gets or sets contact address.
        /// </summary>
        /// <value>The contact address.</value>
        string ContactAddress { get; set; } 

        /// <summary>
        /// Gets or sets updatesaddress.
        /// </summary>
        /// <value>The updates address.</value>
        string UpdatesAddress { get; set; }

        /// <summary>
        /// Gets or sets the offline contact file.
        /// </summary>
        /// <value>The offline contact file.</value>
        string OfflineContactFile { get; set;  }

        /// <summary>
        /// Gets or sets the last contact time.
        /// </summary>
        /// <value>The contact last time value.</value>
        DateTime ContactLastTimeValue { get; set; }

        #endregion

    }
}

/*
 * Loads every user-facing string for the setup window from the embedded LanguageData resources
 * once, when an instance is built, and exposes them as plain string properties grouped by screen:
 * button captions, then MainState, Information and AdditionalInformation texts for each stage and
 * error. The constructor is the only place values are read, and nothing is reloaded if the UI
 * culture changes later. Adding a text means adding a resource entry, a property and a matching
 * GetString line.
 */
namespace ImprovedSetup.Language
{
  using System.Reflection;
  using System.Resources;

  public class LanguageData
  {
    /// <summary>
    /// Each lookup uses the thread's current UI culture at construction time and falls back through
    /// parent cultures to the neutral resources; a key absent everywhere leaves its property null
    /// rather than throwing.
    /// </summary>
    public LanguageData()
    {
      // The base name must match the embedded resource's full name in this assembly; if no
      // resource set with that name is found for the culture or its neutral fallback, the first
      // GetString throws MissingManifestResourceException and construction fails.
      ResourceManager rm = new ResourceManager("ImprovedSetup.Resources.LanguageData", Assembly.GetExecutingAssembly());

      // Each GetString call is independent of the others, so the order of these assignments does
      // not matter.
      CloseButton = rm.GetString("CloseButton");
      FinishButton = rm.GetString("FinishButton");
      LaterButton = rm.GetString("LaterButton");
      TryAgainButton = rm.GetString("TryAgainButton");
      RestartWindowsButton = rm.GetString("RestartWindowsButton");
      UpdateNowButton = rm.GetString("UpdateNowButton");

      UpdateAvailableMainState = rm.GetString("UpdateAvailableMainState");
      UpdateAvailableInformation = rm.GetString("UpdateAvailableInformation");

      UpdatingMainState = rm.GetString("UpdatingMainState");
      FinalizingUpdateInformation = rm.GetString("FinalizingUpdateInformation");

      InitializingMainState = rm.GetString("InitializingMainState");

      CheckingAppsAnywhereStatusMainState = rm.GetString("CheckingAppsAnywhereStatusMainState");
      CheckingAppsAnywhereStatusInformation = rm.GetString("CheckingAppsAnywhereStatusInformation");
      CheckingForUpdateMainState = rm.GetString("CheckingForUpdateMainState");
      AppsAnywhereNotFoundInformation = rm.GetString("AppsAnywhereNotFoundInformation");

      UpdateAlreadyInProgressStateMainState = rm.GetString("UpdateAlreadyInProgressStateMainState");
      UpdateAlreadyInProgressStateInformation = rm.GetString("UpdateAlreadyInProgressStateInformation");
      UpdateAlreadyInProgressStateAdditionalInformation = rm.GetString("UpdateAlreadyInProgressStateAdditionalInformation");
      // This property is filled from the resource key RunningUpdaterMainState, so that key, not
      // one named after the property, must exist in the resources.
      RunningUpdaterInformation = rm.GetString("RunningUpdaterMainState");

      InstallingAppsAnywhereMainState = rm.GetString("InstallingAppsAnywhereMainState");
      DownloadingSetupFileInformation = rm.GetString("DownloadingSetupFileInformation");
      InstallingAppsAnywhereInformation = rm.GetString("InstallingAppsAnywhereInformation");
      VerifyingFileInformation = rm.GetString("VerifyingFileInformation");

      InstallationCompleteMainState = rm.GetString("InstallationCompleteMainState");
      InstallationCompleteInformation = rm.GetString("InstallationCompleteInformation");

      UpdateCompleteMainState = rm.GetString("UpdateCompleteMainState");
      UpdateCompleteInformation = rm.GetString("UpdateCompleteInformation");

      AlreadyUpToDateMainState = rm.GetString("AlreadyUpToDateMainState");
      AlreadyUpToDateInformation = rm.GetString("AlreadyUpToDateInformation");

      EverythingDoneMainState = rm.GetString("EverythingDoneMainState");
      EverythingDoneInformation = rm.GetString("EverythingDoneInformation");
      EverythingDoneAdditionalInformation = rm.GetString("EverythingDoneAdditionalInformation");

      // Error texts use the same MainState, Information and AdditionalInformation key naming as
      // the stages above; some groups have only some of the three parts, so only those properties
      // exist for them.
      DataRequestErrorMainState = rm.GetString("DataRequestErrorMainState");
      DataRequestErrorInformation = rm.GetString("DataRequestErrorInformation");
      DataRequestErrorAdditionalInformation = rm.GetString("DataRequestErrorAdditionalInformation");

      ErrorUpdatingMainState = rm.GetString("ErrorUpdatingMainState");
      ErrorUpdatingInformation = rm.GetString("ErrorUpdatingInformation");

      FileVerificationErrorInformation = rm.GetString("FileVerificationErrorInformation");
      FileVerificationErrorAdditionalInformation = rm.GetString("FileVerificationErrorAdditionalInformation");
      ErrorInstallingMainState = rm.GetString("ErrorInstallingMainState");
      ErrorInstallingInformation = rm.GetString("ErrorInstallingInformation");

      ErrorMainState = rm.GetString("ErrorMainState");
      ErrorInformation = rm.GetString("ErrorInformation");
      ErrorAdditionalInformation = rm.GetString("ErrorAdditionalInformation");

      // The admin group has one shared heading and one additional text, but separate Information
      // texts for installing and for updating.
      AdminPrivilegesRequiredErrorMainState = rm.GetString("AdminPrivilegesRequiredErrorMainState");
      AdminRequiredToInstallErrorInformation = rm.GetString("AdminRequiredToInstallErrorInformation");
      AdminRequiredToUpdateErrorInformation = rm.GetString("AdminRequiredToUpdateErrorInformation");
      AdminPrivilegesRequiredErrorAdditionalInformation = rm.GetString("AdminPrivilegesRequiredErrorAdditionalInformation");
      MissingInstitutionIdErrorAdditionalInformation = rm.GetString("MissingInstitutionIdErrorAdditionalInformation");
      ServerConnectionLostErrorAdditionalInformation = rm.GetString("ServerConnectionLostErrorAdditionalInformation");
      ServerConnectionErrorAdditionalInformation = rm.GetString("ServerConnectionErrorAdditionalInformation");
      ContactSupport = rm.GetString("ContactSupport");
      TryAgainOrContactSupport = rm.GetString("TryAgainOrContactSupport");
    }

    /// <summary>
    /// Every property is an auto-property and the class raises no change notification, so assigning
    /// one after construction does not update a binding that already shows the old value.
    /// </summary>
    public string CloseButton { get; set; }
    public string FinishButton { get; set; }
    public string LaterButton { get; set; }
    public string TryAgainButton { get; set; }
    public string RestartWindowsButton { get; set; }
    public string UpdateNowButton { get; set; }

    public string UpdateAvailableMainState { get; set; }
    public string UpdateAvailableInformation { get; set; }

    public string UpdatingMainState { get; set; }
    /// <summary>
    /// Internal setter: only code in this assembly can replace this text, unlike the public setters
    /// around it; the same holds for EverythingDoneMainState and the ErrorUpdating and
    /// ErrorInstalling texts.
    /// </summary>
    public string FinalizingUpdateInformation { get; internal set; }

    public string InitializingMainState { get; set; }

    public string CheckingAppsAnywhereStatusMainState { get; set; }
    public string CheckingAppsAnywhereStatusInformation { get; set; }
    public string AppsAnywhereNotFoundInformation { get; set; }

    public string CheckingForUpdateMainState { get; set; }

    public string UpdateAlreadyInProgressStateMainState { get; set; }
    public string UpdateAlreadyInProgressStateInformation { get; set; }
    public string UpdateAlreadyInProgressStateAdditionalInformation { get; set; }
    public string RunningUpdaterInformation { get; set; }

    public string InstallingAppsAnywhereMainState { get; set; }
    public string DownloadingSetupFileInformation { get; set; }
    public string InstallingAppsAnywhereInformation { get; set; }
    public string VerifyingFileInformation { get; set; }

    public string InstallationCompleteMainState { get; set; }
    public string InstallationCompleteInformation { get; set; }

    public string UpdateCompleteMainState { get; set; }
    public string UpdateCompleteInformation { get; set; }

    /// <summary>
    /// These two are declared in the reverse of their assignment order; order has no effect, since
    /// each property is set by name.
    /// </summary>
    public string AlreadyUpToDateInformation { get; set; }
    public string AlreadyUpToDateMainState { get; set; }

    public string EverythingDoneMainState { get; internal set; }
    public string EverythingDoneInformation { get; set; }
    public string EverythingDoneAdditionalInformation { get; set; }

    public string DataRequestErrorMainState { get; set; }
    public string DataRequestErrorInformation { get; set; }
    public string DataRequestErrorAdditionalInformation { get; set; }

    public string ErrorUpdatingMainState { get; internal set; }
    public string ErrorUpdatingInformation { get; internal set; }

    public string ErrorInstallingMainState { get; internal set; }
    public string ErrorInstallingInformation { get; internal set; }

    public string FileVerificationErrorInformation { get; set; }
    public string FileVerificationErrorAdditionalInformation { get; set; }

    public string ErrorMainState { get; set; }
    public string ErrorInformation { get; set; }
    public string ErrorAdditionalInformation { get; set; }

    public string AdminPrivilegesRequiredErrorMainState { get; set; }
    public string AdminRequiredToInstallErrorInformation { get; set; }
    public string AdminRequiredToUpdateErrorInformation { get; set; }
    public string AdminPrivilegesRequiredErrorAdditionalInformation { get; set; }
    public string MissingInstitutionIdErrorAdditionalInformation { get; set; }

    public string ServerConnectionErrorAdditionalInformation { get; set; }
    public string ServerConnectionLostErrorAdditionalInformation { get; set; }

    /// <summary>
    /// These two are generic closing lines with no state prefix and are not tied to any one error
    /// group in this class.
    /// </summary>
    public string ContactSupport { get; set; }
    public string TryAgainOrContactSupport { get; set; }
  }
}

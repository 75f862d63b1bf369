#pragma warning disable 1591

namespace InstallerClean.Resources {
    using System.Resources;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("InstallerClean.ResxGen", "1.0.0.0")]
    public static partial class Strings {
        private static readonly global::System.Resources.ResourceManager Manager = new global::System.Resources.ResourceManager("InstallerClean.Resources.Strings", typeof(Strings).Assembly);

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                return Manager;
            }
        }

        internal static string Get(string key) => InstallerClean.Helpers.InstallerFolderToken.Resolve(Manager.GetString(key, InstallerClean.Helpers.Localisation.UiCulture) ?? key);
        internal static string? Find(string key) => Manager.GetString(key, InstallerClean.Helpers.Localisation.UiCulture) is { } value ? InstallerClean.Helpers.InstallerFolderToken.Resolve(value) : null;

        public static string About_AutoUpdateCheck => Get("About.AutoUpdateCheck");

        public static string About_Link_Guide => Get("About.Link.Guide");

        public static string About_Link_ReportProblem => Get("About.Link.ReportProblem");

        public static string Action_About => Get("Action.About");

        public static string Action_BackupFolderPlaceholder => Get("Action.BackupFolderPlaceholder");

        public static string Action_Browse => Get("Action.Browse");

        public static string Action_BuyMeACuppa => Get("Action.BuyMeACuppa");

        public static string Action_Cancel => Get("Action.Cancel");

        public static string Action_CheckForUpdates => Get("Action.CheckForUpdates");

        public static string Action_Close => Get("Action.Close");

        public static string Action_CloseWithoutDonating => Get("Action.CloseWithoutDonating");

        public static string Action_Copy => Get("Action.Copy");

        public static string Action_Cut => Get("Action.Cut");

        public static string Action_DeletePermanently => Get("Action.DeletePermanently");

        public static string Action_Details => Get("Action.Details");

        public static string Action_Donate => Get("Action.Donate");

        public static string Action_DonateSmall => Get("Action.DonateSmall");

        public static string Action_Done => Get("Action.Done");

        public static string Action_LeaveStarOnGitHub => Get("Action.LeaveStarOnGitHub");

        public static string Action_Licence => Get("Action.Licence");

        public static string Action_Move => Get("Action.Move");

        public static string Action_OpenReleasePage => Get("Action.OpenReleasePage");

        public static string Action_Paste => Get("Action.Paste");

        public static string Action_Rescan => Get("Action.Rescan");

        public static string Action_SelectAll => Get("Action.SelectAll");

        public static string Action_StopWaiting => Get("Action.StopWaiting");

        public static string Automation_About_Guide_HelpText => Get("Automation.About.Guide.HelpText");

        public static string Automation_About_ReportProblem_HelpText => Get("Automation.About.ReportProblem.HelpText");

        public static string Automation_AutoUpdateCheck_HelpText => Get("Automation.AutoUpdateCheck.HelpText");

        public static string Automation_BackupFolder => Get("Automation.BackupFolder");

        public static string Automation_BuyMeACuppa_About => Get("Automation.BuyMeACuppa.About");

        public static string Automation_CancelOperation => Get("Automation.CancelOperation");

        public static string Automation_CancelScan => Get("Automation.CancelScan");

        public static string Automation_CancelStartupScan => Get("Automation.CancelStartupScan");

        public static string Automation_ChangeLanguage => Get("Automation.ChangeLanguage");

        public static string Automation_ChangeLanguage_HelpText => Get("Automation.ChangeLanguage.HelpText");

        public static string Automation_CheckForUpdates => Get("Automation.CheckForUpdates");

        public static string Automation_CheckForUpdates_HelpText => Get("Automation.CheckForUpdates.HelpText");

        public static string Automation_Close => Get("Automation.Close");

        public static string Automation_CloseResult => Get("Automation.CloseResult");

        public static string Automation_CloseWindow => Get("Automation.CloseWindow");

        public static string Automation_CompletionErrors => Get("Automation.CompletionErrors");

        public static string Automation_ConfirmDelete => Get("Automation.ConfirmDelete");

        public static string Automation_ConfirmMove => Get("Automation.ConfirmMove");

        public static string Automation_Donate => Get("Automation.Donate");

        public static string Automation_DonateSmall => Get("Automation.DonateSmall");

        public static string Automation_LeaveStarOnGitHub_About => Get("Automation.LeaveStarOnGitHub.About");

        public static string Automation_Licence_HelpText => Get("Automation.Licence.HelpText");

        public static string Automation_Minimise => Get("Automation.Minimise");

        public static string Automation_OperationProgress => Get("Automation.OperationProgress");

        public static string Automation_RegisteredMissingSeeAlso => Get("Automation.RegisteredMissingSeeAlso");

        public static string Automation_ReportInfo => Get("Automation.ReportInfo");

        public static string Automation_RescanInstaller => Get("Automation.RescanInstaller");

        public static string Automation_SayThanks => Get("Automation.SayThanks");

        public static string Automation_ScanningProgress => Get("Automation.ScanningProgress");

        public static string Automation_ScanResultAnnouncement => Get("Automation.ScanResultAnnouncement");

        public static string Automation_Scroll_DialogBody => Get("Automation.Scroll.DialogBody");

        public static string Automation_Scroll_FileDetails => Get("Automation.Scroll.FileDetails");

        public static string Automation_Scroll_ProductDetails => Get("Automation.Scroll.ProductDetails");

        public static string Automation_Scroll_ReportContents => Get("Automation.Scroll.ReportContents");

        public static string Automation_Scroll_ResultDetails => Get("Automation.Scroll.ResultDetails");

        public static string Automation_Scroll_ScanResults => Get("Automation.Scroll.ScanResults");

        public static string Automation_Scroll_Waiting => Get("Automation.Scroll.Waiting");

        public static string Automation_Section_BackupFolder => Get("Automation.Section.BackupFolder");

        public static string Automation_Section_Patches => Get("Automation.Section.Patches");

        public static string Automation_Section_ProductDetails => Get("Automation.Section.ProductDetails");

        public static string Automation_SortStatus_Ascending => Get("Automation.SortStatus.Ascending");

        public static string Automation_SortStatus_Descending => Get("Automation.SortStatus.Descending");

        public static string Automation_StartupScanProgress => Get("Automation.StartupScanProgress");

        public static string Automation_StopWaitingForDrive => Get("Automation.StopWaitingForDrive");

        public static string Automation_StopWaitingForPath => Get("Automation.StopWaitingForPath");

        public static string Automation_UpdateAvailable_HelpText => Get("Automation.UpdateAvailable.HelpText");

        public static string Automation_ViewOrphanedFiles => Get("Automation.ViewOrphanedFiles");

        public static string Automation_ViewOrphanedFiles_HelpText => Get("Automation.ViewOrphanedFiles.HelpText");

        public static string Automation_ViewRegisteredFiles => Get("Automation.ViewRegisteredFiles");

        public static string Automation_ViewRegisteredFiles_HelpText => Get("Automation.ViewRegisteredFiles.HelpText");

        public static string Automation_WaitingLineWithStopKey => Get("Automation.WaitingLineWithStopKey");

        public static string Body_MainExplanation_Action => Get("Body.MainExplanation.Action");

        public static string Body_MainExplanation_Lead => Get("Body.MainExplanation.Lead");

        public static string Body_MainExplanation_Why => Get("Body.MainExplanation.Why");

        public static string Body_NoFileSelected => Get("Body.NoFileSelected");

        public static string Body_NoMetadata => Get("Body.NoMetadata");

        public static string Body_NoPatches => Get("Body.NoPatches");

        public static string Body_NoProductSelected => Get("Body.NoProductSelected");

        public static string Body_NotScanned_Lead => Get("Body.NotScanned.Lead");

        public static string Body_NotScanned_Why => Get("Body.NotScanned.Why");

        public static string Body_PendingReboot_InstallerInProgress => Get("Body.PendingReboot.InstallerInProgress");

        public static string Body_PendingReboot_Lead => Get("Body.PendingReboot.Lead");

        public static string Body_PendingReboot_MsiExecuteMutex => Get("Body.PendingReboot.MsiExecuteMutex");

        public static string Body_PendingReboot_MsiExecuteMutexAccessRefused => Get("Body.PendingReboot.MsiExecuteMutexAccessRefused");

        public static string Body_PendingReboot_MsiExecuteMutexUnreadable => Get("Body.PendingReboot.MsiExecuteMutexUnreadable");

        public static string Body_PendingReboot_MsiExecuteMutexUnreadableWindowsError => Get("Body.PendingReboot.MsiExecuteMutexUnreadableWindowsError");

        public static string Body_PendingReboot_Other => Get("Body.PendingReboot.Other");

        public static string Body_PendingReboot_PendingRenameInCache => Get("Body.PendingReboot.PendingRenameInCache");

        public static string Body_PendingReboot_PendingRenameUnresolved => Get("Body.PendingReboot.PendingRenameUnresolved");

        public static string Body_PendingReboot_RegistryCheckUnreadable => Get("Body.PendingReboot.RegistryCheckUnreadable");

        public static string Body_RegisteredMissingFromDisk => Get("Body.RegisteredMissingFromDisk");

        public static string Body_RegisteredMissingFromDisk_SeeAlso => Get("Body.RegisteredMissingFromDisk.SeeAlso");

        public static string Body_RescanNotFinished_Lead => Get("Body.RescanNotFinished.Lead");

        public static string Body_RescanNotFinished_Recorded => Get("Body.RescanNotFinished.Recorded");

        public static string Body_RescanNotFinished_Why => Get("Body.RescanNotFinished.Why");

        public static string BrowserLaunch_ClipboardFailed => Get("BrowserLaunch.ClipboardFailed");

        public static string BrowserLaunch_ClipboardOk => Get("BrowserLaunch.ClipboardOk");

        public static string BrowserLaunch_FailedTitle => Get("BrowserLaunch.FailedTitle");

        public static string Cli_AdminRightsNeeded => Get("Cli.AdminRightsNeeded");

        public static string Cli_Cancelled => Get("Cli.Cancelled");

        public static string Cli_Cancelling => Get("Cli.Cancelling");

        public static string Cli_DeletedFiles => Get("Cli.DeletedFiles");

        public static string Cli_DeletingFiles => Get("Cli.DeletingFiles");

        public static string Cli_DestinationChangedMidBatch => Get("Cli.DestinationChangedMidBatch");

        public static string Cli_DonateAsk => Get("Cli.DonateAsk");

        public static string Cli_EventLogAdminRightsNeeded => Get("Cli.EventLogAdminRightsNeeded");

        public static string Cli_EventLogBadArguments => Get("Cli.EventLogBadArguments");

        public static string Cli_EventLogCancelledNoWork => Get("Cli.EventLogCancelledNoWork");

        public static string Cli_EventLogCancelledPartial => Get("Cli.EventLogCancelledPartial");

        public static string Cli_EventLogDeleteSummary => Get("Cli.EventLogDeleteSummary");

        public static string Cli_EventLogHardError => Get("Cli.EventLogHardError");

        public static string Cli_EventLogHardError_NoLog => Get("Cli.EventLogHardError.NoLog");

        public static string Cli_EventLogInstallerLockUnavailable => Get("Cli.EventLogInstallerLockUnavailable");

        public static string Cli_EventLogMissingFromDisk_Plural => Get("Cli.EventLogMissingFromDisk.Plural");

        public static string Cli_EventLogMissingFromDisk_Singular => Get("Cli.EventLogMissingFromDisk.Singular");

        public static string Cli_EventLogMoveAborted => Get("Cli.EventLogMoveAborted");

        public static string Cli_EventLogMoveDestinationInsideInstaller => Get("Cli.EventLogMoveDestinationInsideInstaller");

        public static string Cli_EventLogMoveDestinationInSystemFolder => Get("Cli.EventLogMoveDestinationInSystemFolder");

        public static string Cli_EventLogMoveDestinationRelative => Get("Cli.EventLogMoveDestinationRelative");

        public static string Cli_EventLogMoveNoDestination => Get("Cli.EventLogMoveNoDestination");

        public static string Cli_EventLogMoveNotEnoughSpace => Get("Cli.EventLogMoveNotEnoughSpace");

        public static string Cli_EventLogMoveSummary => Get("Cli.EventLogMoveSummary");

        public static string Cli_EventLogMutexBlocked => Get("Cli.EventLogMutexBlocked");

        public static string Cli_EventLogNoArguments => Get("Cli.EventLogNoArguments");

        public static string Cli_EventLogNothingOffered => Get("Cli.EventLogNothingOffered");

        public static string Cli_EventLogNothingOfferedNotice => Get("Cli.EventLogNothingOfferedNotice");

        public static string Cli_EventLogNothingOfferedPerFile => Get("Cli.EventLogNothingOfferedPerFile");

        public static string Cli_EventLogNothingOfferedPerFileNotice => Get("Cli.EventLogNothingOfferedPerFileNotice");

        public static string Cli_EventLogPendingRebootBlocked => Get("Cli.EventLogPendingRebootBlocked");

        public static string Cli_EventLogReason_InstallerInProgress => Get("Cli.EventLogReason.InstallerInProgress");

        public static string Cli_EventLogReason_MsiExecuteMutex => Get("Cli.EventLogReason.MsiExecuteMutex");

        public static string Cli_EventLogReason_MsiExecuteMutexAccessRefused => Get("Cli.EventLogReason.MsiExecuteMutexAccessRefused");

        public static string Cli_EventLogReason_MsiExecuteMutexUnreadable => Get("Cli.EventLogReason.MsiExecuteMutexUnreadable");

        public static string Cli_EventLogReason_PendingRenameInCache => Get("Cli.EventLogReason.PendingRenameInCache");

        public static string Cli_EventLogReason_PendingRenameUnresolved => Get("Cli.EventLogReason.PendingRenameUnresolved");

        public static string Cli_EventLogReason_RegistryCheckUnreadable => Get("Cli.EventLogReason.RegistryCheckUnreadable");

        public static string Cli_EventLogScanFound => Get("Cli.EventLogScanFound");

        public static string Cli_EventLogScanNoOrphans => Get("Cli.EventLogScanNoOrphans");

        public static string Cli_EventLogScanWithheldPatchFiles_Plural => Get("Cli.EventLogScanWithheldPatchFiles.Plural");

        public static string Cli_EventLogScanWithheldPatchFiles_Singular => Get("Cli.EventLogScanWithheldPatchFiles.Singular");

        public static string Cli_EventLogScanWithheld_Plural => Get("Cli.EventLogScanWithheld.Plural");

        public static string Cli_EventLogScanWithheld_Singular => Get("Cli.EventLogScanWithheld.Singular");

        public static string Cli_EventLogSourcesGivenUpCheckNotice_Plural => Get("Cli.EventLogSourcesGivenUpCheckNotice.Plural");

        public static string Cli_EventLogSourcesGivenUpCheckNotice_Singular => Get("Cli.EventLogSourcesGivenUpCheckNotice.Singular");

        public static string Cli_EventLogSourcesGivenUp_Plural => Get("Cli.EventLogSourcesGivenUp.Plural");

        public static string Cli_EventLogSourcesGivenUpScanNotice_Plural => Get("Cli.EventLogSourcesGivenUpScanNotice.Plural");

        public static string Cli_EventLogSourcesGivenUpScanNotice_Singular => Get("Cli.EventLogSourcesGivenUpScanNotice.Singular");

        public static string Cli_EventLogSourcesGivenUp_Singular => Get("Cli.EventLogSourcesGivenUp.Singular");

        public static string Cli_EventLogSupersededHeldBack_Plural => Get("Cli.EventLogSupersededHeldBack.Plural");

        public static string Cli_EventLogSupersededHeldBack_Singular => Get("Cli.EventLogSupersededHeldBack.Singular");

        public static string Cli_EventLogUnavailable => Get("Cli.EventLogUnavailable");

        public static string Cli_EventLogValidationFailed => Get("Cli.EventLogValidationFailed");

        public static string Cli_EventLogWindowsError => Get("Cli.EventLogWindowsError");

        public static string Cli_FoundNoOrphans => Get("Cli.FoundNoOrphans");

        public static string Cli_FoundOrphans => Get("Cli.FoundOrphans");

        public static string Cli_GenericError => Get("Cli.GenericError");

        public static string Cli_GenericError_NoLog => Get("Cli.GenericError.NoLog");

        public static string Cli_Help_Delete => Get("Cli.Help.Delete");

        public static string Cli_Help_Elevation => Get("Cli.Help.Elevation");

        public static string Cli_Help_ExitCodeCancelled => Get("Cli.Help.ExitCodeCancelled");

        public static string Cli_Help_ExitCodeError => Get("Cli.Help.ExitCodeError");

        public static string Cli_Help_ExitCodeOk => Get("Cli.Help.ExitCodeOk");

        public static string Cli_Help_ExitCodePartial => Get("Cli.Help.ExitCodePartial");

        public static string Cli_Help_ExitCodesHeader => Get("Cli.Help.ExitCodesHeader");

        public static string Cli_Help_ExitCodeTransient => Get("Cli.Help.ExitCodeTransient");

        public static string Cli_Help_Header => Get("Cli.Help.Header");

        public static string Cli_Help_Help => Get("Cli.Help.Help");

        public static string Cli_Help_MoveDefault => Get("Cli.Help.MoveDefault");

        public static string Cli_Help_MovePath => Get("Cli.Help.MovePath");

        public static string Cli_Help_MoveScheduledNote => Get("Cli.Help.MoveScheduledNote");

        public static string Cli_Help_NoteLine1 => Get("Cli.Help.NoteLine1");

        public static string Cli_Help_ScanOnly => Get("Cli.Help.ScanOnly");

        public static string Cli_Help_Summary => Get("Cli.Help.Summary");

        public static string Cli_Help_Usage => Get("Cli.Help.Usage");

        public static string Cli_Help_Version => Get("Cli.Help.Version");

        public static string Cli_InstallerLockAccessRefused => Get("Cli.InstallerLockAccessRefused");

        public static string Cli_InstallerLockUnavailable => Get("Cli.InstallerLockUnavailable");

        public static string Cli_MissingFromDisk_Plural => Get("Cli.MissingFromDisk.Plural");

        public static string Cli_MissingFromDisk_Singular => Get("Cli.MissingFromDisk.Singular");

        public static string Cli_MoveCancelledRestoreHint => Get("Cli.MoveCancelledRestoreHint");

        public static string Cli_MoveDestinationInsideInstaller => Get("Cli.MoveDestinationInsideInstaller");

        public static string Cli_MoveDestinationInSystemFolder => Get("Cli.MoveDestinationInSystemFolder");

        public static string Cli_MoveDestinationRelative => Get("Cli.MoveDestinationRelative");

        public static string Cli_MovedFiles => Get("Cli.MovedFiles");

        public static string Cli_MoveInstallerLockAccessRefused => Get("Cli.MoveInstallerLockAccessRefused");

        public static string Cli_MoveInstallerLockUnavailable => Get("Cli.MoveInstallerLockUnavailable");

        public static string Cli_MoveNotEnoughSpace => Get("Cli.MoveNotEnoughSpace");

        public static string Cli_MoveRestoreHint => Get("Cli.MoveRestoreHint");

        public static string Cli_MovingFiles => Get("Cli.MovingFiles");

        public static string Cli_MutexBlocked => Get("Cli.MutexBlocked");

        public static string Cli_NoMoveDestination => Get("Cli.NoMoveDestination");

        public static string Cli_NothingListedPerFile_Plural => Get("Cli.NothingListedPerFile.Plural");

        public static string Cli_NothingListedPerFile_Singular => Get("Cli.NothingListedPerFile.Singular");

        public static string Cli_NothingListed_Plural => Get("Cli.NothingListed.Plural");

        public static string Cli_NothingListed_Singular => Get("Cli.NothingListed.Singular");

        public static string Cli_NothingOfferedPerFile_Plural => Get("Cli.NothingOfferedPerFile.Plural");

        public static string Cli_NothingOfferedPerFile_Singular => Get("Cli.NothingOfferedPerFile.Singular");

        public static string Cli_NothingOffered_Plural => Get("Cli.NothingOffered.Plural");

        public static string Cli_NothingOffered_Singular => Get("Cli.NothingOffered.Singular");

        public static string Cli_PendingRebootBlocked_InstallerInProgress => Get("Cli.PendingRebootBlocked.InstallerInProgress");

        public static string Cli_PendingRebootBlocked_MsiExecuteMutex => Get("Cli.PendingRebootBlocked.MsiExecuteMutex");

        public static string Cli_PendingRebootBlocked_MsiExecuteMutexUnreadable => Get("Cli.PendingRebootBlocked.MsiExecuteMutexUnreadable");

        public static string Cli_PendingRebootBlocked_MsiExecuteMutexUnreadableWindowsError => Get("Cli.PendingRebootBlocked.MsiExecuteMutexUnreadableWindowsError");

        public static string Cli_PendingRebootBlocked_Other => Get("Cli.PendingRebootBlocked.Other");

        public static string Cli_PendingRebootBlocked_PendingRenameInCache => Get("Cli.PendingRebootBlocked.PendingRenameInCache");

        public static string Cli_PendingRebootBlocked_PendingRenameUnresolved => Get("Cli.PendingRebootBlocked.PendingRenameUnresolved");

        public static string Cli_PendingRebootBlocked_RegistryCheckUnreadable => Get("Cli.PendingRebootBlocked.RegistryCheckUnreadable");

        public static string Cli_ScanningInstaller => Get("Cli.ScanningInstaller");

        public static string Cli_ScanSignal_AccessRefused => Get("Cli.ScanSignal.AccessRefused");

        public static string Cli_ScanSignal_Busy => Get("Cli.ScanSignal.Busy");

        public static string Cli_ScanSignal_ClockSetBack => Get("Cli.ScanSignal.ClockSetBack");

        public static string Cli_ScanSignal_LockUnreadable => Get("Cli.ScanSignal.LockUnreadable");

        public static string Cli_ScanSignal_LockUnreadableWindowsError => Get("Cli.ScanSignal.LockUnreadableWindowsError");

        public static string Cli_ScanSignal_Other => Get("Cli.ScanSignal.Other");

        public static string Cli_ScanSignal_RegistryUnreadable => Get("Cli.ScanSignal.RegistryUnreadable");

        public static string Cli_ScanSignal_RenameInCache => Get("Cli.ScanSignal.RenameInCache");

        public static string Cli_ScanSignal_RenameUnresolved => Get("Cli.ScanSignal.RenameUnresolved");

        public static string Cli_ScanSignal_Suspended => Get("Cli.ScanSignal.Suspended");

        public static string Cli_SourceGivenUp_Drive => Get("Cli.SourceGivenUp.Drive");

        public static string Cli_SourceGivenUp_Path => Get("Cli.SourceGivenUp.Path");

        public static string Cli_SourcesGivenUp => Get("Cli.SourcesGivenUp");

        public static string Cli_SupersededHeldBack_Plural => Get("Cli.SupersededHeldBack.Plural");

        public static string Cli_SupersededHeldBack_Singular => Get("Cli.SupersededHeldBack.Singular");

        public static string Cli_TooManyArguments => Get("Cli.TooManyArguments");

        public static string Cli_TooManyArgumentsNoPath => Get("Cli.TooManyArgumentsNoPath");

        public static string Cli_UnknownArgument => Get("Cli.UnknownArgument");

        public static string Cli_WithheldReasons_CandidateIdentity => Get("Cli.WithheldReasons.CandidateIdentity");

        public static string Cli_WithheldReasons_DeclaredPatchUnestablished => Get("Cli.WithheldReasons.DeclaredPatchUnestablished");

        public static string Cli_WithheldReasons_DeclaredProductUnestablished => Get("Cli.WithheldReasons.DeclaredProductUnestablished");

        public static string Cli_WithheldReasons_FileIdentity => Get("Cli.WithheldReasons.FileIdentity");

        public static string Cli_WithheldReasons_Header => Get("Cli.WithheldReasons.Header");

        public static string Cli_WithheldReasons_RecordedPath => Get("Cli.WithheldReasons.RecordedPath");

        public static string Cli_WithheldReasons_ScreenUnanswered => Get("Cli.WithheldReasons.ScreenUnanswered");

        public static string Cli_WithheldReasons_SecondInstance => Get("Cli.WithheldReasons.SecondInstance");

        public static string Completion_AllClean => Get("Completion.AllClean");

        public static string Completion_DonateAsk => Get("Completion.DonateAsk");

        public static string Completion_FailedCountDelete_Plural => Get("Completion.FailedCountDelete.Plural");

        public static string Completion_FailedCountDelete_Singular => Get("Completion.FailedCountDelete.Singular");

        public static string Completion_FailedCount_Plural => Get("Completion.FailedCount.Plural");

        public static string Completion_FailedCount_Singular => Get("Completion.FailedCount.Singular");

        public static string Completion_Freed => Get("Completion.Freed");

        public static string Completion_HeldBack_Plural => Get("Completion.HeldBack.Plural");

        public static string Completion_HeldBack_Singular => Get("Completion.HeldBack.Singular");

        public static string Completion_MoveCancelledRestoreHint => Get("Completion.MoveCancelledRestoreHint");

        public static string Completion_MoveCancelledSummary => Get("Completion.MoveCancelledSummary");

        public static string Completion_Moved => Get("Completion.Moved");

        public static string Completion_MoveRestoreHint => Get("Completion.MoveRestoreHint");

        public static string Completion_MoveRestoreHintSameDrive => Get("Completion.MoveRestoreHintSameDrive");

        public static string Completion_MoveSummary_Plural => Get("Completion.MoveSummary.Plural");

        public static string Completion_MoveSummary_Singular => Get("Completion.MoveSummary.Singular");

        public static string Completion_NothingDeleted => Get("Completion.NothingDeleted");

        public static string Completion_NothingMoved => Get("Completion.NothingMoved");

        public static string Completion_NothingOffered => Get("Completion.NothingOffered");

        public static string Completion_NothingOfferedBody_Plural => Get("Completion.NothingOfferedBody.Plural");

        public static string Completion_NothingOfferedBody_Singular => Get("Completion.NothingOfferedBody.Singular");

        public static string Completion_NothingOfferedPerFileBody_Plural => Get("Completion.NothingOfferedPerFileBody.Plural");

        public static string Completion_NothingOfferedPerFileBody_Singular => Get("Completion.NothingOfferedPerFileBody.Singular");

        public static string Completion_NothingToCleanUp => Get("Completion.NothingToCleanUp");

        public static string Completion_NothingToCleanUpReceipt => Get("Completion.NothingToCleanUpReceipt");

        public static string Completion_PermanentDeleteCancelledSummary => Get("Completion.PermanentDeleteCancelledSummary");

        public static string Completion_PermanentDeleteSummary_Plural => Get("Completion.PermanentDeleteSummary.Plural");

        public static string Completion_PermanentDeleteSummary_Singular => Get("Completion.PermanentDeleteSummary.Singular");

        public static string Completion_RecentChange_Plural => Get("Completion.RecentChange.Plural");

        public static string Completion_RecentChange_Singular => Get("Completion.RecentChange.Singular");

        public static string Completion_ReportPanel_AppVersion => Get("Completion.ReportPanel.AppVersion");

        public static string Completion_ReportPanel_Closing => Get("Completion.ReportPanel.Closing");

        public static string Completion_ReportPanel_Destination => Get("Completion.ReportPanel.Destination");

        public static string Completion_ReportPanel_Durations => Get("Completion.ReportPanel.Durations");

        public static string Completion_ReportPanel_Errors => Get("Completion.ReportPanel.Errors");

        public static string Completion_ReportPanel_Freed => Get("Completion.ReportPanel.Freed");

        public static string Completion_ReportPanel_InstallerFiles => Get("Completion.ReportPanel.InstallerFiles");

        public static string Completion_ReportPanel_Intro => Get("Completion.ReportPanel.Intro");

        public static string Completion_ReportPanel_LeftAlone => Get("Completion.ReportPanel.LeftAlone");

        public static string Completion_ReportPanel_Records => Get("Completion.ReportPanel.Records");

        public static string Completion_ReportPanel_SeeReport => Get("Completion.ReportPanel.SeeReport");

        public static string Completion_ReportPanel_ShortNames => Get("Completion.ReportPanel.ShortNames");

        public static string Completion_ReportPanel_Waits => Get("Completion.ReportPanel.Waits");

        public static string Completion_ReportPanel_Windows => Get("Completion.ReportPanel.Windows");

        public static string Completion_ReverifyIdentityClaimed => Get("Completion.ReverifyIdentityClaimed");

        public static string Completion_ReverifyIdentityUnreadable => Get("Completion.ReverifyIdentityUnreadable");

        public static string Completion_SendReport => Get("Completion.SendReport");

        public static string Confirm_DeletePermanently_Plural => Get("Confirm.DeletePermanently.Plural");

        public static string Confirm_DeletePermanently_Singular => Get("Confirm.DeletePermanently.Singular");

        public static string Confirm_DeleteTitle => Get("Confirm.DeleteTitle");

        public static string Confirm_MoveDestination_Plural => Get("Confirm.MoveDestination.Plural");

        public static string Confirm_MoveDestination_Singular => Get("Confirm.MoveDestination.Singular");

        public static string Confirm_MoveSameDrive => Get("Confirm.MoveSameDrive");

        public static string Confirm_MoveTitle => Get("Confirm.MoveTitle");

        public static string CrashLog_PrivacyHeader => Get("CrashLog.PrivacyHeader");

        public static string Display_DriveName => Get("Display.DriveName");

        public static string Display_ElapsedLong_LessThanASecond => Get("Display.ElapsedLong.LessThanASecond");

        public static string Display_ElapsedLong_Seconds => Get("Display.ElapsedLong.Seconds");

        public static string Display_Elapsed_Ms => Get("Display.Elapsed.Ms");

        public static string Display_Elapsed_S => Get("Display.Elapsed.S");

        public static string Display_ListSeparator => Get("Display.ListSeparator");

        public static string Display_SentenceSeparator => Get("Display.SentenceSeparator");

        public static string Display_Size_B => Get("Display.Size.B");

        public static string Display_Size_GB => Get("Display.Size.GB");

        public static string Display_Size_KB => Get("Display.Size.KB");

        public static string Display_Size_MB => Get("Display.Size.MB");

        public static string Display_Size_TB => Get("Display.Size.TB");

        public static string Error_AccessDeniedDestination => Get("Error.AccessDeniedDestination");

        public static string Error_AccessDenied_Plural => Get("Error.AccessDenied.Plural");

        public static string Error_AccessDenied_Singular => Get("Error.AccessDenied.Singular");

        public static string Error_AdminRequiredBody => Get("Error.AdminRequiredBody");

        public static string Error_AdminRequiredTitle => Get("Error.AdminRequiredTitle");

        public static string Error_CandidateOutsideCache => Get("Error.CandidateOutsideCache");

        public static string Error_CannotWriteFolder => Get("Error.CannotWriteFolder");

        public static string Error_DeleteFailedTitle => Get("Error.DeleteFailedTitle");

        public static string Error_DestinationChangedMidBatch => Get("Error.DestinationChangedMidBatch");

        public static string Error_DestinationCollision => Get("Error.DestinationCollision");

        public static string Error_DestinationInsideInstaller => Get("Error.DestinationInsideInstaller");

        public static string Error_DestinationInSystemFolder => Get("Error.DestinationInSystemFolder");

        public static string Error_DestinationMissing => Get("Error.DestinationMissing");

        public static string Error_DestinationNotFullyQualified => Get("Error.DestinationNotFullyQualified");

        public static string Error_DestinationWriteFailedTitle => Get("Error.DestinationWriteFailedTitle");

        public static string Error_FileInUse_Plural => Get("Error.FileInUse.Plural");

        public static string Error_FileInUse_Singular => Get("Error.FileInUse.Singular");

        public static string Error_InstallerDbEmpty => Get("Error.InstallerDbEmpty");

        public static string Error_InstallerLockAccessRefused => Get("Error.InstallerLockAccessRefused");

        public static string Error_InstallerLockUnavailable => Get("Error.InstallerLockUnavailable");

        public static string Error_InstallerLockUnavailableTitle => Get("Error.InstallerLockUnavailableTitle");

        public static string Error_InvalidDestinationTitle => Get("Error.InvalidDestinationTitle");

        public static string Error_IOFailure_Plural => Get("Error.IOFailure.Plural");

        public static string Error_IOFailure_Singular => Get("Error.IOFailure.Singular");

        public static string Error_IOWriteDestination => Get("Error.IOWriteDestination");

        public static string Error_IOWriteDestination_NoLog => Get("Error.IOWriteDestination.NoLog");

        public static string Error_MissingSourceFile => Get("Error.MissingSourceFile");

        public static string Error_MoveFailedTitle => Get("Error.MoveFailedTitle");

        public static string Error_MoveInstallerLockAccessRefused => Get("Error.MoveInstallerLockAccessRefused");

        public static string Error_MoveInstallerLockUnavailable => Get("Error.MoveInstallerLockUnavailable");

        public static string Error_MoveInstallerLockUnavailableTitle => Get("Error.MoveInstallerLockUnavailableTitle");

        public static string Error_MoveIntoInstaller => Get("Error.MoveIntoInstaller");

        public static string Error_MoveStoppedTitle => Get("Error.MoveStoppedTitle");

        public static string Error_MsiAccessDenied => Get("Error.MsiAccessDenied");

        public static string Error_MsiEnumerationNeverEnded => Get("Error.MsiEnumerationNeverEnded");

        public static string Error_MsiNonSuccess => Get("Error.MsiNonSuccess");

        public static string Error_MsiPatchEnumerationNeverEnded => Get("Error.MsiPatchEnumerationNeverEnded");

        public static string Error_NotEnoughSpaceBody => Get("Error.NotEnoughSpaceBody");

        public static string Error_NotEnoughSpaceTitle => Get("Error.NotEnoughSpaceTitle");

        public static string Error_PathTooLong => Get("Error.PathTooLong");

        public static string Error_ScanCacheRootUnresolved => Get("Error.ScanCacheRootUnresolved");

        public static string Error_ScanCorrelationFailed => Get("Error.ScanCorrelationFailed");

        public static string Error_ScanFailedTitle => Get("Error.ScanFailedTitle");

        public static string Error_ScanInstallerFolderElsewhere => Get("Error.ScanInstallerFolderElsewhere");

        public static string Error_ScanInstallerFolderListFailed => Get("Error.ScanInstallerFolderListFailed");

        public static string Error_ScanInstallerFolderNotFound => Get("Error.ScanInstallerFolderNotFound");

        public static string Error_ScanNoRegisteredFileInFolder => Get("Error.ScanNoRegisteredFileInFolder");

        public static string Error_ScanRecordsUnreadable => Get("Error.ScanRecordsUnreadable");

        public static string Error_ScanStoppedDetails => Get("Error.ScanStoppedDetails");

        public static string Error_SettingNotSavedBody => Get("Error.SettingNotSavedBody");

        public static string Error_SettingNotSavedTitle => Get("Error.SettingNotSavedTitle");

        public static string Error_SourceIsReparsePoint => Get("Error.SourceIsReparsePoint");

        public static string Error_StoppedTitle => Get("Error.StoppedTitle");

        public static string Error_UnknownError_Plural => Get("Error.UnknownError.Plural");

        public static string Error_UnknownError_Singular => Get("Error.UnknownError.Singular");

        public static string Error_WriteDestination => Get("Error.WriteDestination");

        public static string Error_WriteDestination_NoLog => Get("Error.WriteDestination.NoLog");

        public static string Field_Application => Get("Field.Application");

        public static string Field_Author => Get("Field.Author");

        public static string Field_Comment => Get("Field.Comment");

        public static string Field_File => Get("Field.File");

        public static string Field_FileSize => Get("Field.FileSize");

        public static string Field_Keywords => Get("Field.Keywords");

        public static string Field_Missing => Get("Field.Missing");

        public static string Field_NoNamedProduct => Get("Field.NoNamedProduct");

        public static string Field_Patches => Get("Field.Patches");

        public static string Field_PatchesOnly => Get("Field.PatchesOnly");

        public static string Field_ProductName => Get("Field.ProductName");

        public static string Field_Reason => Get("Field.Reason");

        public static string Field_SigningCertificate => Get("Field.SigningCertificate");

        public static string Field_Size => Get("Field.Size");

        public static string Field_Subject => Get("Field.Subject");

        public static string Field_Title => Get("Field.Title");

        public static string Field_UnknownProductName => Get("Field.UnknownProductName");

        public static string FilePicker_ChooseDestinationTitle => Get("FilePicker.ChooseDestinationTitle");

        public static string Plural_Error_Plural => Get("Plural.Error.Plural");

        public static string Plural_Error_Singular => Get("Plural.Error.Singular");

        public static string Plural_File_Plural => Get("Plural.File.Plural");

        public static string Plural_File_Singular => Get("Plural.File.Singular");

        public static string Plural_Package_Plural => Get("Plural.Package.Plural");

        public static string Plural_Package_Singular => Get("Plural.Package.Singular");

        public static string Plural_Patch_Plural => Get("Plural.Patch.Plural");

        public static string Plural_Patch_Singular => Get("Plural.Patch.Singular");

        public static string Plural_Product_Plural => Get("Plural.Product.Plural");

        public static string Plural_Product_Singular => Get("Plural.Product.Singular");

        public static string Reason_Obsoleted => Get("Reason.Obsoleted");

        public static string Reason_Orphaned => Get("Reason.Orphaned");

        public static string Reason_Superseded => Get("Reason.Superseded");

        public static string Section_Backup_Folder => Get("Section.Backup.Folder");

        public static string Section_Registered_Details => Get("Section.Registered.Details");

        public static string Section_Registered_Patches => Get("Section.Registered.Patches");

        public static string Section_SayThanks => Get("Section.SayThanks");

        public static string Startup_AdminRightsNeededBody => Get("Startup.AdminRightsNeededBody");

        public static string Startup_AdminRightsNeededTitle => Get("Startup.AdminRightsNeededTitle");

        public static string Startup_AlreadyRunningBody => Get("Startup.AlreadyRunningBody");

        public static string Startup_AlreadyRunningTitle => Get("Startup.AlreadyRunningTitle");

        public static string Startup_ErrorTitle => Get("Startup.ErrorTitle");

        public static string Startup_FailedToStart => Get("Startup.FailedToStart");

        public static string Startup_FailedToStart_NoLog => Get("Startup.FailedToStart.NoLog");

        public static string Startup_UnhandledBody => Get("Startup.UnhandledBody");

        public static string Startup_UnhandledBody_NoLog => Get("Startup.UnhandledBody.NoLog");

        public static string Startup_UnhandledTitle => Get("Startup.UnhandledTitle");

        public static string Status_Cancelling => Get("Status.Cancelling");

        public static string Status_CheckingRegistry => Get("Status.CheckingRegistry");

        public static string Status_CheckingRemaining => Get("Status.CheckingRemaining");

        public static string Status_DeleteCancelled_Partial => Get("Status.DeleteCancelled.Partial");

        public static string Status_DeleteFailed => Get("Status.DeleteFailed");

        public static string Status_DeleteFailed_NoLog => Get("Status.DeleteFailed.NoLog");

        public static string Status_Deleting => Get("Status.Deleting");

        public static string Status_FoundUnused => Get("Status.FoundUnused");

        public static string Status_MatchingCount => Get("Status.MatchingCount");

        public static string Status_MoveCancelled_Partial => Get("Status.MoveCancelled.Partial");

        public static string Status_MoveFailed => Get("Status.MoveFailed");

        public static string Status_MoveFailed_NoLog => Get("Status.MoveFailed.NoLog");

        public static string Status_Moving => Get("Status.Moving");

        public static string Status_PreparingDestination => Get("Status.PreparingDestination");

        public static string Status_QueryingApi => Get("Status.QueryingApi");

        public static string Status_Ready => Get("Status.Ready");

        public static string Status_RegisteredPackagesFound => Get("Status.RegisteredPackagesFound");

        public static string Status_ScanAccessDenied => Get("Status.ScanAccessDenied");

        public static string Status_ScanCancelled => Get("Status.ScanCancelled");

        public static string Status_ScanComplete => Get("Status.ScanComplete");

        public static string Status_ScanFailedDetails => Get("Status.ScanFailedDetails");

        public static string Status_ScanFailedDetails_NoLog => Get("Status.ScanFailedDetails.NoLog");

        public static string Status_Scanning => Get("Status.Scanning");

        public static string Status_ScanningCache => Get("Status.ScanningCache");

        public static string Status_ScanStopped => Get("Status.ScanStopped");

        public static string Status_StartingScan => Get("Status.StartingScan");

        public static string Status_StopWaitingLeavesAlone => Get("Status.StopWaitingLeavesAlone");

        public static string Status_WaitingForDrive => Get("Status.WaitingForDrive");

        public static string Status_WaitingForPath => Get("Status.WaitingForPath");

        public static string Summary_MissingFromDisk_OtherPrograms_Plural => Get("Summary.MissingFromDisk.OtherPrograms.Plural");

        public static string Summary_MissingFromDisk_OtherPrograms_Singular => Get("Summary.MissingFromDisk.OtherPrograms.Singular");

        public static string Summary_MissingFromDisk_Plural => Get("Summary.MissingFromDisk.Plural");

        public static string Summary_MissingFromDisk_Singular => Get("Summary.MissingFromDisk.Singular");

        public static string Summary_MissingFromDisk_Unnamed_Plural => Get("Summary.MissingFromDisk.Unnamed.Plural");

        public static string Summary_MissingFromDisk_Unnamed_Singular => Get("Summary.MissingFromDisk.Unnamed.Singular");

        public static string Summary_OperationFiles => Get("Summary.OperationFiles");

        public static string Summary_OrphanedToCleanUp_Plural => Get("Summary.OrphanedToCleanUp.Plural");

        public static string Summary_OrphanedToCleanUp_Singular => Get("Summary.OrphanedToCleanUp.Singular");

        public static string Summary_OrphanedWindow => Get("Summary.OrphanedWindow");

        public static string Summary_RegisteredStillUsed_Plural => Get("Summary.RegisteredStillUsed.Plural");

        public static string Summary_RegisteredStillUsed_Singular => Get("Summary.RegisteredStillUsed.Singular");

        public static string Summary_RegisteredWindow_Missing_Plural => Get("Summary.RegisteredWindow.Missing.Plural");

        public static string Summary_RegisteredWindow_Missing_Singular => Get("Summary.RegisteredWindow.Missing.Singular");

        public static string Summary_RegisteredWindow_Plural => Get("Summary.RegisteredWindow.Plural");

        public static string Summary_RegisteredWindow_Singular => Get("Summary.RegisteredWindow.Singular");

        public static string Summary_ScanSignal_AccessRefused => Get("Summary.ScanSignal.AccessRefused");

        public static string Summary_ScanSignal_Busy => Get("Summary.ScanSignal.Busy");

        public static string Summary_ScanSignal_ClockSetBack => Get("Summary.ScanSignal.ClockSetBack");

        public static string Summary_ScanSignal_LockUnreadable => Get("Summary.ScanSignal.LockUnreadable");

        public static string Summary_ScanSignal_LockUnreadableWindowsError => Get("Summary.ScanSignal.LockUnreadableWindowsError");

        public static string Summary_ScanSignal_Other => Get("Summary.ScanSignal.Other");

        public static string Summary_ScanSignal_RegistryUnreadable => Get("Summary.ScanSignal.RegistryUnreadable");

        public static string Summary_ScanSignal_RenameInCache => Get("Summary.ScanSignal.RenameInCache");

        public static string Summary_ScanSignal_RenameUnresolved => Get("Summary.ScanSignal.RenameUnresolved");

        public static string Summary_ScanSignal_Suspended => Get("Summary.ScanSignal.Suspended");

        public static string Summary_SourceGivenUp_Drive => Get("Summary.SourceGivenUp.Drive");

        public static string Summary_SourceGivenUp_Path => Get("Summary.SourceGivenUp.Path");

        public static string Summary_SourcesGivenUp => Get("Summary.SourcesGivenUp");

        public static string Tooltip_BuyMeACuppa_About => Get("Tooltip.BuyMeACuppa.About");

        public static string Tooltip_CancellingPending => Get("Tooltip.CancellingPending");

        public static string Tooltip_ChangeLanguage => Get("Tooltip.ChangeLanguage");

        public static string Tooltip_Close => Get("Tooltip.Close");

        public static string Tooltip_Delete => Get("Tooltip.Delete");

        public static string Tooltip_Donate => Get("Tooltip.Donate");

        public static string Tooltip_LeaveStarOnGitHub_About => Get("Tooltip.LeaveStarOnGitHub.About");

        public static string Tooltip_Minimise => Get("Tooltip.Minimise");

        public static string Tooltip_Move => Get("Tooltip.Move");

        public static string Tooltip_MoveNeedsDestination => Get("Tooltip.MoveNeedsDestination");

        public static string Tooltip_MoveSameDrive => Get("Tooltip.MoveSameDrive");

        public static string Tooltip_SigningCertificate => Get("Tooltip.SigningCertificate");

        public static string UpdateCheck_Failed_NetworkUnavailable => Get("UpdateCheck.Failed.NetworkUnavailable");

        public static string UpdateCheck_Failed_ResponseParseError => Get("UpdateCheck.Failed.ResponseParseError");

        public static string UpdateCheck_Failed_ServerError => Get("UpdateCheck.Failed.ServerError");

        public static string UpdateCheck_Failed_Timeout => Get("UpdateCheck.Failed.Timeout");

        public static string UpdateCheck_Failed_Unknown => Get("UpdateCheck.Failed.Unknown");

        public static string UpdateCheck_Failed_Unknown_NoLog => Get("UpdateCheck.Failed.Unknown.NoLog");

        public static string UpdateCheck_Status_Checking => Get("UpdateCheck.Status.Checking");

        public static string UpdateCheck_Status_UpdateAvailable => Get("UpdateCheck.Status.UpdateAvailable");

        public static string UpdateCheck_Status_UpToDate => Get("UpdateCheck.Status.UpToDate");

        public static string UpdateCheck_Title => Get("UpdateCheck.Title");

        public static string UpdateCheck_UpdateAvailable_Body => Get("UpdateCheck.UpdateAvailable.Body");

        public static string UpdateCheck_UpdateAvailable_Title => Get("UpdateCheck.UpdateAvailable.Title");

        public static string Version_Display => Get("Version.Display");

        public static string Window_About_Title => Get("Window.About.Title");

        public static string Window_Main_Title => Get("Window.Main.Title");

        public static string Window_Orphaned_Title => Get("Window.Orphaned.Title");

        public static string Window_Registered_Title => Get("Window.Registered.Title");

        public static string Window_Report_Title => Get("Window.Report.Title");

        public static string Window_Report_Unreadable => Get("Window.Report.Unreadable");
    }
}

#pragma warning restore 1591

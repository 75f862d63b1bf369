namespace InstallerClean.Resources;

/// The Strings.resx accessors that Strings.Designer.cs lacks. Get(key) there resolves every
/// {InstallerFolderToken} inline, so a caller that captures a localised string into a
/// field or composes it into another string still sees the literal product path.
public static partial class Strings
{
    public static string Action_Delete => Get("Action.Delete");
    public static string Action_MoveDestinationPlaceholder => Get("Action.MoveDestinationPlaceholder");
    public static string Action_MoveInstead => Get("Action.MoveInstead");
    public static string Action_ScanAgain => Get("Action.ScanAgain");
    public static string Action_SendResultLog => Get("Action.SendResultLog");
    public static string Action_SendResultLogConfirm => Get("Action.SendResultLogConfirm");
    public static string Automation_BuyMeACuppa => Get("Automation.BuyMeACuppa");
    public static string Automation_ConfirmSendResultLog => Get("Automation.ConfirmSendResultLog");
    public static string Automation_MoveDestinationFolder => Get("Automation.MoveDestinationFolder");
    public static string Automation_RecycleUnavailable => Get("Automation.RecycleUnavailable");
    public static string Automation_RecycleUnavailableDeletePermanently => Get("Automation.RecycleUnavailableDeletePermanently");
    public static string Automation_RecycleUnavailableMove => Get("Automation.RecycleUnavailableMove");
    public static string Automation_ResultLogPreview => Get("Automation.ResultLogPreview");
    public static string Automation_Section_MoveLocation => Get("Automation.Section.MoveLocation");
    public static string Automation_Section_Products => Get("Automation.Section.Products");
    public static string Cli_EventLogRecycleUnavailable => Get("Cli.EventLogRecycleUnavailable");
    public static string Cli_Help_NoteLine2 => Get("Cli.Help.NoteLine2");
    public static string Cli_Help_NoteLine3 => Get("Cli.Help.NoteLine3");
    public static string Cli_NothingToDo => Get("Cli.NothingToDo");
    public static string Cli_RecycleUnavailable => Get("Cli.RecycleUnavailable");
    public static string Completion_CleanedUp => Get("Completion.CleanedUp");
    public static string Completion_DeleteCancelledSummary => Get("Completion.DeleteCancelledSummary");
    public static string Completion_DeleteRestoreHint => Get("Completion.DeleteRestoreHint");
    public static string Completion_DeleteSpaceHint => Get("Completion.DeleteSpaceHint");
    public static string Completion_DeleteSummary_Plural => Get("Completion.DeleteSummary.Plural");
    public static string Completion_DeleteSummary_Singular => Get("Completion.DeleteSummary.Singular");
    public static string Completion_PermanentDeleteRestoreHint_Plural => Get("Completion.PermanentDeleteRestoreHint.Plural");
    public static string Completion_PermanentDeleteRestoreHint_Singular => Get("Completion.PermanentDeleteRestoreHint.Singular");
    public static string Completion_ReverifyIncomplete => Get("Completion.ReverifyIncomplete");
    public static string Completion_ReverifySkipped => Get("Completion.ReverifySkipped");
    public static string Confirm_DeleteToRecycleBin => Get("Confirm.DeleteToRecycleBin");
    public static string Confirm_MoveDestination => Get("Confirm.MoveDestination");
    public static string ConfirmSendResultLog_Reassurance => Get("ConfirmSendResultLog.Reassurance");
    public static string ConfirmSendResultLog_Title => Get("ConfirmSendResultLog.Title");
    public static string Error_DeletedNotRecycled => Get("Error.DeletedNotRecycled");
    public static string Error_InstallerDbUnavailableTitle => Get("Error.InstallerDbUnavailableTitle");
    public static string Error_NoUniqueFilename => Get("Error.NoUniqueFilename");
    public static string Error_RecycleAccessDenied => Get("Error.RecycleAccessDenied");
    public static string Error_RecycleInUse => Get("Error.RecycleInUse");
    public static string Error_ShellRecycleFailed => Get("Error.ShellRecycleFailed");
    public static string RecycleUnavailable_Body_Plural => Get("RecycleUnavailable.Body.Plural");
    public static string RecycleUnavailable_Body_Singular => Get("RecycleUnavailable.Body.Singular");
    public static string RecycleUnavailable_Heading => Get("RecycleUnavailable.Heading");
    public static string RecycleUnavailable_Reassurance_Plural => Get("RecycleUnavailable.Reassurance.Plural");
    public static string RecycleUnavailable_Reassurance_Singular => Get("RecycleUnavailable.Reassurance.Singular");
    public static string ResultLog_Failed => Get("ResultLog.Failed");
    public static string ResultLog_NothingToSend => Get("ResultLog.NothingToSend");
    public static string ResultLog_Sending => Get("ResultLog.Sending");
    public static string ResultLog_Sent => Get("ResultLog.Sent");
    public static string Section_Move_Location => Get("Section.Move.Location");
    public static string Section_Registered_Products => Get("Section.Registered.Products");
    public static string Status_CheckingRecycleBin => Get("Status.CheckingRecycleBin");
    public static string Status_Done => Get("Status.Done");
    public static string Status_EnumeratingProducts => Get("Status.EnumeratingProducts");
    public static string Status_FoundProducts => Get("Status.FoundProducts");
    public static string Status_ScanFailedDb => Get("Status.ScanFailedDb");
    public static string Summary_ProgramsUnreadable_Plural => Get("Summary.ProgramsUnreadable.Plural");
    public static string Summary_ProgramsUnreadable_Singular => Get("Summary.ProgramsUnreadable.Singular");
    public static string Tooltip_SendResultLog => Get("Tooltip.SendResultLog");
    public static string Tooltip_SendResultLog_NothingFound => Get("Tooltip.SendResultLog.NothingFound");
}

/*
 * Recycle and Move first pass the requested paths through Candidates, which turns anything outside
 * the Installer folder, or any link, into an error. Perform then creates one IFileOperation,
 * queues each remaining file with its own ItemSink and runs the batch once. Each sink records the
 * HRESULT and new item the shell reports for its file. Afterwards Recycle and Move read the sinks
 * to count successes and build per-file errors. During a move, all sinks share one Batch, which
 * reports progress and latches an abort reason. Once that reason is set, the next file's
 * PreMoveItem throws, and Move turns the reason into a MoveAbortedException that carries the
 * partial result.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using InstallerClean.Helpers;
using InstallerClean.Interop.Native;
using InstallerClean.Models;
using static InstallerClean.Interop.Native.NativeMethods;

namespace InstallerClean.Services;

/// <summary>
/// Recycles or moves cached packages in one batch through the shell's IFileOperation, each file
/// with a progress sink of its own that records what the shell reports for it.
/// </summary>
internal static unsafe partial class ShellFileOperations
{
    /// <summary>
    /// These flags keep the shell from showing dialogs, confirmation prompts or error boxes, so the
    /// batch runs unattended.
    /// </summary>
    private const uint NoUi = FOF_SILENT | FOF_NOCONFIRMATION | FOF_NOERRORUI | FOF_NOCONFIRMMKDIR;

    /// <summary>
    /// Sends <paramref name="files"/> to the Recycle Bin; a file the shell deleted instead is an error.
    /// </summary>
    internal static (int Recycled, IReadOnlyList<FileOperationError> Errors) Recycle(IReadOnlyList<string> files)
    {
        var errors = new List<FileOperationError>();
        // Recycling uses a Batch with no progress. Because PostDeleteItem never calls Batch.Moved,
        // no abort reason can be set during a recycle.
        var sinks = Perform(Candidates(files, errors), NoUi | FOF_ALLOWUNDO | FOFX_RECYCLEONDELETE, new Batch(files.Count, null),
            (operation, item, sink) => operation.DeleteItem(item, sink),
            (file, hr) => new RecycleFailed(file, hr), errors, out int performed);

        int recycled = 0;
        foreach (var sink in sinks)
        {
            // A sink the shell never reported on has no result of its own, so the HRESULT that
            // PerformOperations returned for the whole batch stands in for it.
            if (!sink.Reported || sink.Result < 0)
            {
                errors.Add(new RecycleFailed(sink.FilePath, sink.Reported ? sink.Result : performed));
            }
            else if (!sink.NewlyCreated)
            {
                errors.Add(new PermanentlyDeleted(sink.FilePath, sink.Result));
            }
            else
            {
                recycled++;
            }
        }

        return (recycled, errors);
    }

    /// <summary>
    /// Moves <paramref name="files"/> into <paramref name="destination"/>, keeping their names.
    /// </summary>
    /// <exception cref="MoveAbortedException">The destination stopped taking files part way.</exception>
    internal static MoveResult Move(IReadOnlyList<string> files, string destination, IProgress<ScanProgressUpdate>? progress = null)
    {
        var errors = new List<FileOperationError>();
        var candidates = new List<string>();
        foreach (var file in Candidates(files, errors))
        {
            string name = Path.GetFileName(file);
            // Path.Exists is true for both files and folders, so any existing name in the
            // destination is refused before the shell sees it.
            if (Path.Exists(Path.Combine(destination, name)))
            {
                errors.Add(new DestinationCollision(file, name));
            }
            else
            {
                candidates.Add(file);
            }
        }

        // The destination is parsed once, before anything is queued, so a bad destination throws
        // with no file touched. Its reference is released in the finally only after
        // PerformOperations has finished using it.
        Marshal.ThrowExceptionForHR(SHCreateItemFromParsingName(destination, 0, IID_IShellItem, out nint folder));
        var batch = new Batch(candidates.Count, progress);
        List<ItemSink> sinks;
        int performed;
        try
        {
            sinks = Perform(candidates, NoUi, batch, (operation, item, sink) =>
            {
                // MoveItem takes the sink as a raw pointer, so a COM reference is made here and
                // freed straight after. By COM rules the operation must AddRef the sink if it
                // keeps it for PerformOperations.
                void* pointer = ComInterfaceMarshaller<IFileOperationProgressSink>.ConvertToUnmanaged(sink);
                try
                {
                    return operation.MoveItem(item, folder, 0, (nint)pointer);
                }
                finally
                {
                    ComInterfaceMarshaller<IFileOperationProgressSink>.Free(pointer);
                }
            }, MoveError, errors, out performed);
        }
        finally
        {
            Marshal.Release(folder);
        }

        int moved = 0;
        // After an abort, a sink that was never reported belongs to a file the shell stopped
        // before, which is still in place, so it is neither moved nor an error. Without an abort,
        // an unreported file takes the batch HRESULT.
        foreach (var sink in sinks.Where(sink => sink.Reported || batch.AbortReason is null))
        {
            int result = sink.Reported ? sink.Result : performed;
            if (sink.Reported && result >= 0)
            {
                moved++;
            }
            else if (result is not (HR_PATH_NOT_FOUND or HR_DISK_FULL))
            {
                errors.Add(MoveError(sink.FilePath, result));
            }
        }

        var moveResult = new MoveResult(moved, errors);
        // The partial MoveResult is built first, so the exception carries the count of files
        // already moved and the errors found before the stop.
        if (batch.AbortReason is { } reason)
        {
            string message = reason == MoveAbortReason.NotEnoughSpace
                ? Resources.Strings.Error_NotEnoughSpaceBody
                : Resources.Strings.Error_DestinationChangedMidBatch;
            throw new MoveAbortedException(message, moveResult, destination, reason);
        }

        return moveResult;
    }

    /// <summary>
    /// Sharing and lock violations both mean another process holds the file. Any HRESULT not listed
    /// becomes a generic IOFailure.
    /// </summary>
    private static FileOperationError MoveError(string file, int hr) => hr switch
    {
        HR_FILE_NOT_FOUND => new MissingSourceFile(file),
        HR_ACCESS_DENIED => new AccessDenied(file),
        HR_SHARING_VIOLATION or HR_LOCK_VIOLATION => new FileInUse(file),
        _ => new IOFailure(file),
    };

    /// <summary>
    /// The files that may go to the shell: directly in the Installer folder and no link. The rest
    /// are errors and are left alone.
    /// </summary>
    private static List<string> Candidates(IEnumerable<string> files, List<FileOperationError> errors)
    {
        // GetFullPath normalises the folder path so that it compares equal to
        // FileInfo.DirectoryName, which FileInfo also resolves to a full path.
        string cache = Path.GetFullPath(InstallerFolderToken.InstallerFolder);
        var candidates = new List<string>();
        foreach (var file in files)
        {
            var info = new FileInfo(file);
            // A file in a subfolder of the cache fails this test as well, because only its
            // immediate directory is compared.
            if (!string.Equals(info.DirectoryName, cache, StringComparison.OrdinalIgnoreCase))
            {
                errors.Add(new CandidateOutsideCache(file));
            }
            else if (info.Exists && info.Attributes.HasFlag(FileAttributes.ReparsePoint))
            {
                errors.Add(new SourceIsReparsePoint(file));
            }
            else
            {
                candidates.Add(file);
            }
        }

        return candidates;
    }

    /// <summary>
    /// Queues each file with a sink of its own, performs the batch, and gives the sinks of the files
    /// that were queued. A file the shell would not take gets <paramref name="failed"/>'s error.
    /// </summary>
    private static List<ItemSink> Perform(List<string> files, uint flags, Batch batch,
        Func<IFileOperation, nint, ItemSink, int> queue, Func<string, int, FileOperationError> failed,
        List<FileOperationError> errors, out int performed)
    {
        // ConvertToManaged gives a wrapper that holds its own reference, so the pointer from
        // CoCreateInstance is freed at once. Failing to create the operation or set its flags
        // throws before any file is queued.
        Marshal.ThrowExceptionForHR(CoCreateInstance(CLSID_FileOperation, 0, CLSCTX_ALL, IID_IFileOperation, out nint pointer));
        var operation = ComInterfaceMarshaller<IFileOperation>.ConvertToManaged((void*)pointer)!;
        ComInterfaceMarshaller<IFileOperation>.Free((void*)pointer);
        Marshal.ThrowExceptionForHR(operation.SetOperationFlags(flags));

        var sinks = new List<ItemSink>();
        var items = new List<nint>();
        try
        {
            foreach (var file in files)
            {
                // Item references are kept until after PerformOperations, because the queued
                // operations still refer to them, and the finally releases them even when queueing
                // or performing throws.
                int hr = SHCreateItemFromParsingName(file, 0, IID_IShellItem, out nint item);
                if (hr >= 0)
                {
                    items.Add(item);
                    var sink = new ItemSink(file, batch);
                    // hr is reused, so a failure to create the item and a failure to queue it both
                    // reach the error branch below. A file that fails either way gets no sink.
                    hr = queue(operation, item, sink);
                    if (hr >= 0)
                    {
                        sinks.Add(sink);
                    }
                }

                if (hr < 0)
                {
                    errors.Add(failed(file, hr));
                }
            }

            // With nothing queued, the shell is not called and performed stays 0. Otherwise its
            // HRESULT is the batch result that stands in for unreported sinks.
            performed = sinks.Count > 0 ? operation.PerformOperations() : 0;
        }
        finally
        {
            items.ForEach(item => Marshal.Release(item));
        }

        return sinks;
    }

    /// <summary>What the sinks of one batch share: its size, its progress, and why it stopped.</summary>
    private sealed class Batch(int total, IProgress<ScanProgressUpdate>? progress)
    {
        private int done;

        public MoveAbortReason? AbortReason { get; private set; }

        public void Moved(string file, int hr)
        {
            // PATH_NOT_FOUND and DISK_FULL set the reason, and any other result keeps the one
            // already set. A stop is therefore not undone by a later success, though a later one
            // of those two errors replaces it.
            AbortReason = hr switch
            {
                HR_PATH_NOT_FOUND => MoveAbortReason.DestinationChangedMidBatch,
                HR_DISK_FULL => MoveAbortReason.NotEnoughSpace,
                _ => AbortReason,
            };
            // done counts reported moves, whatever their result. With three candidates, progress
            // goes 1/3, 2/3, 3/3, or stops early after an abort.
            progress?.Report(new ScanProgressUpdate(file, IsMilestone: false, Position: ++done, Total: total));
        }
    }

    /// <summary>
    /// The progress sink of one file: keeps the shell's result for it, and stops the batch before
    /// the next move once the destination has stopped taking files.
    /// </summary>
    [GeneratedComClass]
    private sealed partial class ItemSink(string filePath, Batch batch) : IFileOperationProgressSink
    {
        public string FilePath => filePath;

        public bool Reported { get; private set; }

        public int Result { get; private set; }

        public bool NewlyCreated { get; private set; }

        public void PreMoveItem(uint dwFlags, nint psiItem, nint psiDestinationFolder, nint pszNewName)
        {
            // An exception thrown from a generated COM class reaches the caller as a failing
            // HRESULT, which is how the sink stops the batch before this file's move begins.
            if (batch.AbortReason is not null)
            {
                throw new OperationCanceledException();
            }
        }

        public void PostMoveItem(uint dwFlags, nint psiItem, nint psiDestinationFolder, nint pszNewName, int hrMove, nint psiNewlyCreated)
        {
            // The sink's own result is stored before Batch.Moved runs, so it is already recorded
            // when that call latches an abort reason.
            Record(hrMove, psiNewlyCreated);
            batch.Moved(filePath, hrMove);
        }

        public void PostDeleteItem(uint dwFlags, nint psiItem, int hrDelete, nint psiNewlyCreated) => Record(hrDelete, psiNewlyCreated);

        /// <summary>
        /// A non-null new item means the shell produced the file somewhere else, either in the
        /// Recycle Bin or at the destination. Recycle uses this to tell recycling from deletion.
        /// </summary>
        private void Record(int hr, nint newlyCreated) => (Reported, Result, NewlyCreated) = (true, hr, newlyCreated != 0);

        /// <summary>
        /// The batch needs no other callbacks, so these accept the shell's calls and do nothing.
        /// </summary>
        public void StartOperations() { }
        public void FinishOperations(int hrResult) { }
        public void PreRenameItem(uint dwFlags, nint psiItem, nint pszNewName) { }
        public void PostRenameItem(uint dwFlags, nint psiItem, nint pszNewName, int hrRename, nint psiNewlyCreated) { }
        public void PreCopyItem(uint dwFlags, nint psiItem, nint psiDestinationFolder, nint pszNewName) { }
        public void PostCopyItem(uint dwFlags, nint psiItem, nint psiDestinationFolder, nint pszNewName, int hrCopy, nint psiNewlyCreated) { }
        public void PreDeleteItem(uint dwFlags, nint psiItem) { }
        public void PreNewItem(uint dwFlags, nint psiDestinationFolder, nint pszNewName) { }
        public void PostNewItem(uint dwFlags, nint psiDestinationFolder, nint pszNewName, nint pszTemplateName, uint dwFileAttributes, int hrNew, nint psiNewItem) { }
        public void UpdateProgress(uint iWorkTotal, uint iWorkSoFar) { }
        public void ResetTimer() { }
        public void PauseTimer() { }
        public void ResumeTimer() { }
    }
}

/*
 * Declares the callback interface that the shell calls while a file operation runs, so managed
 * code can observe the start, the pre and post events for each item, and the finish. Member order
 * fixes the vtable layout and must not change.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace InstallerClean.Interop.Native
{
    [GeneratedComInterface]
    [Guid("04B0F1A7-9490-44BC-96E1-4296A31252E2")]
    public partial interface IFileOperationProgressSink
    {
        /// <summary>
        /// These members are not PreserveSig, so the generated wrapper turns an exception thrown by
        /// a managed implementation into a failing HRESULT for the shell.
        /// </summary>
        void StartOperations();
        void FinishOperations(int hrResult);
        void PreRenameItem(uint dwFlags, nint psiItem, nint pszNewName);
        void PostRenameItem(uint dwFlags, nint psiItem, nint pszNewName, int hrRename, nint psiNewlyCreated);
        void PreMoveItem(uint dwFlags, nint psiItem,
            nint psiDestinationFolder, nint pszNewName);
        void PostMoveItem(uint dwFlags, nint psiItem,
            nint psiDestinationFolder, nint pszNewName, int hrMove, nint psiNewlyCreated);
        void PreCopyItem(uint dwFlags, nint psiItem,
            nint psiDestinationFolder, nint pszNewName);
        void PostCopyItem(uint dwFlags, nint psiItem,
            nint psiDestinationFolder, nint pszNewName, int hrCopy, nint psiNewlyCreated);
        void PreDeleteItem(uint dwFlags, nint psiItem);
        /// <summary>
        /// hrDelete is that item's own HRESULT, so a negative value means this item failed even if
        /// the batch goes on.
        /// </summary>
        void PostDeleteItem(uint dwFlags, nint psiItem, int hrDelete, nint psiNewlyCreated);
        void PreNewItem(uint dwFlags, nint psiDestinationFolder, nint pszNewName);
        void PostNewItem(uint dwFlags, nint psiDestinationFolder, nint pszNewName, nint pszTemplateName, uint dwFileAttributes, int hrNew, nint psiNewItem);
        void UpdateProgress(uint iWorkTotal, uint iWorkSoFar);
        void ResetTimer();
        void PauseTimer();
        void ResumeTimer();
    }
}

/*
 * Declares the Shell file-operation COM interface so the source generator can emit a managed
 * wrapper that queues and runs shell file operations. Member order fixes the vtable slots and must
 * match the native interface exactly, because reordering or removing a member sends every later
 * call to the wrong slot.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;

namespace InstallerClean.Interop.Native
{
    [GeneratedComInterface]
    [Guid("947AAB5F-0A5C-4C13-B4D6-4BF7836FC9F8")]
    public partial interface IFileOperation
    {
        /// <summary>
        /// Every member is PreserveSig, so a failure returns as a raw HRESULT int rather than an
        /// exception, and callers must check each result; pointers such as pdwCookie are passed as
        /// raw nint addresses.
        /// </summary>
        [PreserveSig] int Advise(nint pfops, nint pdwCookie);
        [PreserveSig] int Unadvise(uint dwCookie);
        [PreserveSig] int SetOperationFlags(uint dwOperationFlags);
        [PreserveSig] int SetProgressMessage(nint pszMessage);
        [PreserveSig] int SetProgressDialog(nint popd);
        [PreserveSig] int SetProperties(nint pproparray);
        [PreserveSig] int SetOwnerWindow(nint hwndOwner);
        [PreserveSig] int ApplyPropertiesToItem(nint psiItem);
        [PreserveSig] int ApplyPropertiesToItems(nint punkItems);
        [PreserveSig] int RenameItem(nint psiItem, nint pszNewName, nint pfopsItem);
        [PreserveSig] int RenameItems(nint pUnkItems, nint pszNewName);
        [PreserveSig] int MoveItem(nint psiItem, nint psiDestFolder, nint pszNewName, nint pfopsItem);
        [PreserveSig] int MoveItems(nint punkItems, nint psiDestFolder);
        [PreserveSig] int CopyItem(nint psiItem, nint psiDestFolder, nint pszCopyName, nint pfopsItem);
        [PreserveSig] int CopyItems(nint punkItems, nint psiDestFolder);
        /// <summary>
        /// Only this member takes a typed sink, so a managed IFileOperationProgressSink can be
        /// passed directly for per-item callbacks; the deletion is queued until PerformOperations
        /// runs.
        /// </summary>
        [PreserveSig] int DeleteItem(nint psiItem, IFileOperationProgressSink? pfopsItem);
        [PreserveSig] int DeleteItems(nint punkItems);
        [PreserveSig] int NewItem(nint psiDestFolder, uint dwFileAttributes, nint pszName, nint pszTemplateName, nint pfopsItem);
        [PreserveSig] int PerformOperations();
    }
}

// Stand-in for Scripting.FileSystemObject, the Windows Scripting runtime's COM object (scrrun.dll),
// with the members that QSEQ_DOTNETTests calls.
using System.IO;

namespace Scripting
{
    /// <summary>
    /// Gives access to the drives of the computer's file system.
    /// </summary>
    public class FileSystemObject
    {
        /// <summary>
        /// The drive of a drive specification (a root such as "C:\" or "/", or a path on the drive).
        /// </summary>
        public Drive GetDrive(string DriveSpec)
        {
            // A bare drive letter such as "C" is taken as a relative folder here and usually
            // fails, unlike Scripting, which accepts it.
            if (string.IsNullOrEmpty(DriveSpec) || !Directory.Exists(DriveSpec))
            {
                throw new IOException("Drive not found: " + DriveSpec);
            }
            return new Drive(Path.GetPathRoot(Path.GetFullPath(DriveSpec)));
        }
    }
}

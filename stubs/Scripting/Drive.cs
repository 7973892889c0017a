// Stand-in for Scripting.Drive, a drive of the Windows Scripting runtime's FileSystemObject (scrrun.dll),
// with the members that QSEQ_DOTNETTests calls.
using System.IO;

namespace Scripting
{
    /// <summary>
    /// A drive of the file system.
    /// </summary>
    public class Drive
    {
        private readonly string rootFolder;

        internal Drive(string rootFolder)
        {
            this.rootFolder = rootFolder;
        }

        /// <summary>
        /// The network share that the drive stands for, or "" for a local drive.
        /// On Linux: the source of the network file system (nfs, cifs, smb) mounted at the drive's root.
        /// </summary>
        public string ShareName
        {
            get
            {
                if (!File.Exists("/proc/mounts"))
                {
                    return "";
                }
                foreach (string line in File.ReadAllLines("/proc/mounts"))
                {
                    // source mount-point type options ..., spaces written as \040
                    string[] fields = line.Split(' ');
                    if (fields.Length > 2 && fields[1].Replace("\\040", " ").TrimEnd('/') == rootFolder.TrimEnd('/', '\\')
                        && (fields[2].StartsWith("nfs") || fields[2] == "cifs" || fields[2].StartsWith("smb")))
                    {
                        return fields[0].Replace("\\040", " ");
                    }
                }
                return "";
            }
        }
    }
}

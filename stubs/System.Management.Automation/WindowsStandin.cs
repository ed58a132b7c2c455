// Stand-in for Windows PowerShell's Appx and DISM cmdlets. Windows is a folder: the environment
// variable WINDOWS_STANDIN_ROOT names it (unset: windows-standin in the home folder), read at each
// call. App packages are subfolders, images are real .wim files handled by wimlib's tools
// (wimlib-imagex, wimupdate), and the mounted images are listed in mounted-images.txt in the root.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace System.Management.Automation
{
    internal static class WindowsStandin
    {
        private static string Root
        {
            get
            {
                return Environment.GetEnvironmentVariable("WINDOWS_STANDIN_ROOT")
                    ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "windows-standin");
            }
        }

        private static string MountList
        {
            get { return Path.Combine(Root, "mounted-images.txt"); }
        }

        internal static List<PSObject> Run(string command, IDictionary<string, object> p)
        {
            var output = new List<PSObject>();
            switch (command)
            {
                case "Get-AppxPackage":
                    // Only PackageFullName and Name are set, and every parameter is ignored; the
                    // real Get-AppxPackage returns objects with many more properties, such as
                    // Version and Publisher.
                    return Packages(UserApps(), "PackageFullName", "Name");
                case "Remove-AppxPackage":
                    RemovePackage(UserApps(), p["Package"]);
                    return output;
                case "Get-AppxProvisionedPackage":
                    return Packages(ProvisionedApps(p), "PackageName", "DisplayName");
                case "Remove-AppxProvisionedPackage":
                    RemovePackage(ProvisionedApps(p), p["PackageName"]);
                    return output;
                case "Get-WindowsImage":
                    if (p.ContainsKey("Mounted"))
                    {
                        // MountMode is always ReadWrite here, whereas the real cmdlet reports
                        // ReadOnly for an image mounted with -ReadOnly.
                        return ReadMounts().Select(m => new PSObject().Add("Path", m.Path).Add("ImagePath", m.ImagePath)
                            .Add("ImageIndex", m.Index).Add("MountMode", "ReadWrite").Add("MountStatus", m.Status)).ToList();
                    }
                    return ImagesIn(Convert.ToString(p["ImagePath"]));
                case "Mount-WindowsImage":
                    List<Mount> mounts = ReadMounts();
                    if (p.ContainsKey("Remount"))
                    {
                        Mount m = FindMount(mounts, p["Path"]);
                        Wim(null, "wimlib-imagex", "apply", m.ImagePath, m.Index.ToString(), m.Path);
                        return output;
                    }
                    var mount = new Mount
                    {
                        Path = Path.GetFullPath(Convert.ToString(p["Path"])),
                        ImagePath = Path.GetFullPath(Convert.ToString(p["ImagePath"])),
                        Index = Convert.ToInt32(p["Index"])
                    };
                    if (mounts.Any(x => x.Path == mount.Path))
                        throw new CmdletInvocationException("The folder " + mount.Path + " is in use by another mounted image.");
                    Wim(null, "wimlib-imagex", "apply", mount.ImagePath, mount.Index.ToString(), mount.Path);
                    mounts.Add(mount);
                    WriteMounts(mounts);
                    return output;
                case "Dismount-WindowsImage":
                    mounts = ReadMounts();
                    Mount dismounted = FindMount(mounts, p["Path"]);
                    // Without -Save the mount is discarded here and -Discard is never looked at;
                    // the real Dismount-WindowsImage requires either -Save or -Discard.
                    if (p.ContainsKey("Save"))
                    {
                        // The image is written anew from the folder as it is now.
                        Wim("delete --force --recursive /\nadd \"" + dismounted.Path + "\" /\n",
                            "wimupdate", dismounted.ImagePath, dismounted.Index.ToString());
                    }
                    if (Directory.Exists(dismounted.Path))
                    {
                        foreach (FileSystemInfo entry in new DirectoryInfo(dismounted.Path).GetFileSystemInfos())
                        {
                            if (entry is DirectoryInfo)
                                ((DirectoryInfo)entry).Delete(true);
                            else
                                entry.Delete();
                        }
                    }
                    mounts.Remove(dismounted);
                    WriteMounts(mounts);
                    return output;
                case "Clear-WindowsCorruptMountPoint":
                    WriteMounts(ReadMounts().Where(m => m.Status != "Invalid").ToList());
                    return output;
                default:
                    // Real PowerShell reports an unknown command with CommandNotFoundException,
                    // not CmdletInvocationException.
                    throw new CmdletInvocationException("The term '" + command + "' is not recognized as the name of a cmdlet.");
            }
        }

        private static string UserApps()
        {
            return Path.Combine(Root, "Users", Environment.UserName, "AppxPackages");
        }

        /// <summary>
        /// -Online is the running system; -Path must be a mounted image whose status is Ok.
        /// </summary>
        private static string ProvisionedApps(IDictionary<string, object> p)
        {
            string windows = Root;
            if (!p.ContainsKey("Online"))
            {
                Mount m = FindMount(ReadMounts(), p["Path"]);
                if (m.Status != "Ok")
                    throw new CmdletInvocationException("The image mounted at " + m.Path + " is not usable: " + m.Status);
                windows = m.Path;
            }
            return Path.Combine(windows, "Program Files", "WindowsApps");
        }

        /// <summary>
        /// One object per package folder: its full name, and its name up to the first '_'.
        /// </summary>
        private static List<PSObject> Packages(string folder, string fullNameProperty, string nameProperty)
        {
            if (!Directory.Exists(folder))
                return new List<PSObject>();
            return Directory.GetDirectories(folder).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal)
                .Select(n => new PSObject().Add(fullNameProperty, n).Add(nameProperty, n.Split('_')[0])).ToList();
        }

        private static void RemovePackage(string folder, object package)
        {
            string name = Convert.ToString(package);
            string path = Path.Combine(folder, name);
            if (name == "" || !Directory.Exists(path))
                throw new CmdletInvocationException("Package " + name + " was not found.");
            Directory.Delete(path, true);
        }

        /// <summary>
        /// One object per image in the file, from what wimlib-imagex info prints.
        /// </summary>
        private static List<PSObject> ImagesIn(string imagePath)
        {
            var images = new List<PSObject>();
            PSObject image = null;
            foreach (string line in Wim(null, "wimlib-imagex", "info", imagePath).Split('\n'))
            {
                int colon = line.IndexOf(':');
                if (colon < 0)
                    continue;
                string key = line.Substring(0, colon);
                string value = line.Substring(colon + 1).Trim();
                if (key == "Index")
                    images.Add(image = new PSObject().Add("ImageIndex", Convert.ToInt32(value)));
                else if (image != null && key == "Name")
                    image.Add("ImageName", value);
                else if (image != null && key == "Description")
                    image.Add("ImageDescription", value);
                else if (image != null && key == "Total Bytes")
                    image.Add("ImageSize", Convert.ToInt64(value));
            }
            return images;
        }

        /// <summary>
        /// Runs one of wimlib's tools with the given input; a failure is the COMException that the
        /// DISM cmdlets throw.
        /// </summary>
        private static string Wim(string input, string tool, params string[] args)
        {
            var start = new ProcessStartInfo(tool, string.Join(" ", args.Select(a => "\"" + a + "\"")))
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            };
            using (Process process = Process.Start(start))
            {
                process.StandardInput.Write(input ?? "");
                process.StandardInput.Close();
                var error = process.StandardError.ReadToEndAsync();
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                if (process.ExitCode != 0)
                    throw new COMException(tool + " failed: " + error.Result.Trim());
                return output;
            }
        }

        private class Mount
        {
            public string Path;
            public string ImagePath;
            public int Index;

            /// <summary>
            /// A folder that is gone is Invalid, an empty one needs a remount (as after a restart).
            /// </summary>
            public string Status
            {
                get
                {
                    if (!Directory.Exists(Path))
                        return "Invalid";
                    return Directory.EnumerateFileSystemEntries(Path).Any() ? "Ok" : "NeedsRemount";
                }
            }
        }

        private static Mount FindMount(List<Mount> mounts, object path)
        {
            string fullPath = Path.GetFullPath(Convert.ToString(path));
            Mount m = mounts.FirstOrDefault(x => x.Path == fullPath);
            if (m == null)
                throw new CmdletInvocationException("No image is mounted at " + fullPath + ".");
            return m;
        }

        private static List<Mount> ReadMounts()
        {
            if (!File.Exists(MountList))
                return new List<Mount>();
            return File.ReadAllLines(MountList).Where(l => l != "").Select(l => l.Split('\t'))
                .Select(f => new Mount { Path = f[0], ImagePath = f[1], Index = Convert.ToInt32(f[2]) }).ToList();
        }

        private static void WriteMounts(List<Mount> mounts)
        {
            Directory.CreateDirectory(Root);
            File.WriteAllLines(MountList, mounts.Select(m => m.Path + "\t" + m.ImagePath + "\t" + m.Index));
        }
    }
}

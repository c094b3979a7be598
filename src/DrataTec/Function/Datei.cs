/*
 * Static file-system helpers: a recursive file listing that skips hidden folders and can stop on a
 * BackgroundWorker cancel, a folder write test, a recursive copy, a drive-root lookup, a delete
 * retried on a timer, an executable header check and a parallel folder-size sum. The methods share
 * no state except the two name constants. Every method wraps its work in try/catch and ends with a
 * fallback such as the list as gathered, false, an empty string or 0.
 */
using DrataTec.Constants;
using DrataTec.My;
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace DrataTec.Function
{
	class Datei
	{	
#region Declarations
		
		/// <summary>
		/// Both constants go to ErrorF.Show in each reporting catch block, and cClassName also goes
		/// to ErrorF.GetCalledMethod.
		/// </summary>
		const string cProjectName = "DrataTec.Function";
		const string cClassName = "Datei";
         #endregion

        public Datei()
		{
		}

 #region Public Sub/Function

/// <summary>
/// Recurses into subdirectories first, so their files come before rootPath's own: a root with a.txt
/// and subfolder s holding b.txt yields s\b.txt, then a.txt. One list is passed through every call
/// and returned, so a supplied list is appended to. A failing subdirectory is caught in its own
/// call, and the walk continues with the next sibling. A hidden folder is skipped with everything
/// below it.
/// </summary>
public static List<string> GetAllAccessibleFiles(string rootPath, string searchPattern,List<String> alreadyFound = null, System.IO.SearchOption searchOption = System.IO.SearchOption.AllDirectories)
		{
			try
			{
                if (alreadyFound == null)
                {
                    alreadyFound = new List<string>();
                }
                var rootDirectory = new DirectoryInfo(rootPath);
                IEnumerable<DirectoryInfo> subDirectories = rootDirectory.EnumerateDirectories();
                if (searchOption == SearchOption.AllDirectories)
                {
                    foreach (var subDirectory in subDirectories)
                    {
                        if ((subDirectory.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            alreadyFound = GetAllAccessibleFiles(subDirectory.FullName, searchPattern, alreadyFound, SearchOption.AllDirectories);
                        }
                    }
                }
                string[] files = Directory.GetFiles(rootPath, searchPattern);
                foreach (string file in files)
                {
                    alreadyFound.Add(file);
                }
                
            }
            catch (Exception ex)
			{
				
			}
            return alreadyFound;
		}
        /// <summary>
        /// Same walk as the overload above, but it checks BGWorker.CancellationPending on entry,
        /// after each subdirectory and after adding files, and returns the list as gathered. Each
        /// parent rechecks after a nested call returns, so a cancel unwinds the whole recursion. A
        /// null BGWorker disables every check.
        /// </summary>
        public static List<string> GetAllAccessibleFiles(string rootPath, string searchPattern, System.ComponentModel.BackgroundWorker BGWorker, List<String> alreadyFound = null, System.IO.SearchOption searchOption = System.IO.SearchOption.AllDirectories)
        {
            try
            {
                if (alreadyFound == null)
                {
                    alreadyFound = new List<string>();
                }
                if ((BGWorker != null) && (BGWorker.CancellationPending)) { return alreadyFound; }
                var rootDirectory = new DirectoryInfo(rootPath);
                IEnumerable<DirectoryInfo> subDirectories = rootDirectory.EnumerateDirectories();
                if (searchOption == SearchOption.AllDirectories)
                {
                    foreach (var subDirectory in subDirectories)
                    {
                        if ((subDirectory.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            alreadyFound = GetAllAccessibleFiles(subDirectory.FullName, searchPattern, BGWorker, alreadyFound, SearchOption.AllDirectories);
                        }
                        if ((BGWorker != null) && (BGWorker.CancellationPending)) { return alreadyFound; }
                    }
                }
                string[] files = Directory.GetFiles(rootPath, searchPattern);
                foreach (string file in files)
                {
                    alreadyFound.Add(file);
                }
                if ((BGWorker != null) && (BGWorker.CancellationPending)) { return alreadyFound; }

            }
            catch (Exception ex)
            {

            }
            return alreadyFound;
        }
        /// <summary>
        /// Writes and removes an empty test.obrodex in the folder. An earlier test.obrodex is deleted
        /// first. Any exception, including a null path, gives false.
        /// </summary>
        public static bool HasWritePermissionOnFolder(string strPath)
        {
            try
            {
                // Appending the backslash lets the test file name be concatenated directly below.
                if (strPath.EndsWith("\\") == false)
                {
                    strPath = strPath + "\\";
                }
                if(File.Exists(strPath+ "test.obrodex")==true)
                {
                    File.Delete(strPath + "test.obrodex");
                }
                File.WriteAllText(strPath + "test.obrodex", "");
                if (File.Exists(strPath + "test.obrodex") == true)
                {
                    File.Delete(strPath + "test.obrodex");
                }
                return true;
                
            }
            catch
            {

            }
            return false;
        }
        /// <summary>
        /// Copies the files of sourceDirName into destDirName, creating it if needed. When
        /// copySubDirs is true, it recurses into each subdirectory. A missing source throws
        /// DirectoryNotFoundException, which the method's own catch shows as a message box. Each
        /// recursive call catches for itself, so one failing subfolder does not stop its siblings.
        /// </summary>
        public static void DirectoryCopy(string sourceDirName, string destDirName,
bool copySubDirs)
        {

            try
            {
                DirectoryInfo dir = new DirectoryInfo(sourceDirName);
                if (!dir.Exists)
                {
                    throw new DirectoryNotFoundException("Source directory does not exist or could not be found: " + sourceDirName);
                }
                DirectoryInfo[] dirs = dir.GetDirectories();
                // If the destination directory doesn't exist, create it.
                if (!Directory.Exists(destDirName))
                {
                    Directory.CreateDirectory(destDirName);
                }
                // Get the files in the directory and copy them to the new location.
                FileInfo[] files = dir.GetFiles();
                foreach (FileInfo file in files)
                {
                    string temppath = Path.Combine(destDirName, file.Name);
                    // Failures to delete are ignored here because CopyTo overwrites anyway. If
                    // that also fails, the outer catch ends the copying of this folder's remaining
                    // files.
                    try
                    {
                        if (File.Exists(temppath))
                        {
                            File.Delete(temppath);
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                    file.CopyTo(temppath, true);
                }

                // If copying subdirectories, copy them and their contents to new location.
                if (copySubDirs)
                {
                    foreach (DirectoryInfo subdir in dirs)
                    {
                        string temppath = Path.Combine(destDirName, subdir.Name);
                        DirectoryCopy(subdir.FullName, temppath, copySubDirs);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-Suite");
            }
		}

		/// <summary>
		/// For an existing file such as C:\data\a.txt, returns the drive root name, C:\. A
		/// directory path or a missing file returns an empty string.
		/// </summary>
		public static	string GetDriveInfo(string strPath)
		{
			try
			{
				if ((System.IO.File.Exists(strPath)))
				{
					var info		= new System.IO.FileInfo(strPath);
					var drive		= new System.IO.DriveInfo(info.Directory.Root.FullName);
					return drive.Name.ToString();
				}
				else
				{
					return "";
				}
			}
			catch (Exception ex)
			{
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-Suite");
			}
			return "";
		}
        
        /// <summary>
        /// Deletes strPath, retrying every five seconds until it succeeds or the elapsed seconds
        /// reach intMaxTime. A missing file counts as deleted and gives true. For a locked file
        /// with intMaxTime 12, attempts fail at 0, 5 and 10. The count then becomes 15, which is
        /// not below 12, so the result is false. Any failure sleeps at least once, even with
        /// intMaxTime 0. The calling thread is blocked throughout.
        /// </summary>
        public static bool LoescheDateiMitTimer(int intMaxTime,string strPath)
		{
			try
			{
				
				int intActTime = 0;
				var blnDeleted = false;
				bool blnRet = false;
				while (!(blnDeleted == true))
				{
					try
					{
						if ((File.Exists(strPath)) == true)
						{
							File.Delete(strPath);
						}
						blnDeleted = true;
						blnRet = true;
						
					}
					catch (Exception x)
					{
						
					}
					
					if (blnDeleted == false)
					{
						Thread.Sleep(5000);
						intActTime = intActTime + 5;
						if (!(intActTime < intMaxTime))
						{
							blnDeleted = true;
							blnRet = false;
							break;
						}
					}

				}
				return blnRet;
			}
			catch (Exception ex)
			{
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-Suite");
			}
			return false;
			
		}

		/// <summary>
		/// Reads a copy made in the temp folder, which is deleted afterwards. The method continues
		/// only if the first two bytes equal 0x5A4D. It then reads the 32-bit offset at byte 60 and
		/// the 16-bit value four bytes past that offset. The values 0x8664 and 0x0200 give true;
		/// any other value gives false. Errors are reported to the debug console and also return
		/// false.
		/// </summary>
		public static bool IsExe64Bit(string strFile)
		{
			try
			{
				var strTemp = System.IO.Path.GetTempPath() + System.IO.Path.GetFileName(strFile);
				My.MyProject.Computer.FileSystem.CopyFile(strFile, strTemp, true);

				var fs					= new System.IO.FileStream(strTemp, System.IO.FileMode.Open);
				var reader				= new BinaryReader(fs);
				var blnResult			= false;
				ushort twoBytes			= reader.ReadUInt16();
				if (twoBytes == 0x5A4D)
				{
					fs.Position = 60L;
					var headeroffset	= reader.ReadUInt32();
					fs.Position = (long)headeroffset + 4;
					var imageFileMachine = reader.ReadUInt16();
					if (imageFileMachine == 0x8664)
					{
						blnResult		= true;
					}
					else if (imageFileMachine == 0x014C)
					{
						blnResult		= false;
					}
					else if (imageFileMachine == 0x0200)
					{
						blnResult		= true;
					}
					else
					{
						blnResult		= false;
					}
				}
				reader.Close();
				if (File.Exists(strTemp) == true)
				{
					My.MyProject.Computer.FileSystem.DeleteFile(strTemp);
				}
				return blnResult;
				
				
				
			}
			catch (Exception ex)
			{
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-Suite");
			}
			return false;
		}

        /// <summary>
        /// Adds up the file lengths in strPath and, if recursive is true, in every subdirectory
        /// that is not a reparse point, with each subdirectory handled by one Parallel.For
        /// iteration. A worker keeps a thread-local subtotal and adds it to Size once with
        /// Interlocked.Add. Example: 100 bytes here plus subfolders of 40 and 60 gives 200. A
        /// missing folder gives 0. A subfolder whose own call fails adds 0, while an exception in
        /// this call returns 0.
        /// </summary>
        public static long DirectorySize(string strPath, bool recursive)
        {
            try
            {
                var Size = (long)0;
                if (System.IO.Directory.Exists(strPath))
                {
                    var Files = System.IO.Directory.GetFiles(strPath);
                    // Add size of files in the current directory to main size.
                    foreach (var x in Files)
                    {
                        Interlocked.Add(ref Size, (new FileInfo(x)).Length);
                    }
                    
                    if (recursive)
                    {
                        String[] subdirectoryEntries = Directory.GetDirectories(strPath);
                        Parallel.For(0, subdirectoryEntries.Length, () => 0L, (int i, ParallelLoopState loop, long subtotal) =>
                        {

                            // Skipping reparse points means linked folders are neither counted nor
                            // followed.
                            if ((File.GetAttributes(subdirectoryEntries[i]) & FileAttributes.ReparsePoint) != FileAttributes.ReparsePoint)
                            {
                                subtotal += DirectorySize(subdirectoryEntries[i], true);
                                return subtotal;
                            }
                            return subtotal;

                        }, (x) => Interlocked.Add(ref Size, x));
                    }
                }
                return Size;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "Example-Suite");
            }
            return 0;
        }
  
#endregion
	}
}

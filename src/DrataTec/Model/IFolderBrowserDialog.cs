/*
 * Lets the user pick a folder through a configured OpenFileDialog. On Windows major version 6 and
 * later, ShowDialog uses reflection to reach the dialog's internal Vista dialog, add the
 * pick-folders option and show it. On older versions it uses FolderBrowserDialog and copies the
 * chosen path into the OpenFileDialog, so FileName reports the choice either way. Errors are shown
 * through ErrorF and returned as false.
 */
using System;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DrataTec.Components;
using DrataTec.Constants;
using DrataTec.Function;
using Microsoft.VisualBasic.CompilerServices;

namespace DrataTec.Model
{
	internal class IFolderBrowserDialog
	{
		private OpenFileDialog ofd;

		private bool _AllowMultiselect;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string[] _FileNames;

		private const string cProjectName = "DrataTec.Model";

		private const string cClassName = "IFolderBrowserDialog";

		public bool AllowMultiselect
		{
			get
			{
				return _AllowMultiselect;
			}
			set
			{
				// Kept in step with the wrapped dialog, whose options the Vista path reads later.
				ofd.Multiselect = value;
				_AllowMultiselect = value;
			}
		}

		public string[] FileNames
		{
			get
			{
				return _FileNames;
			}
		}

		public string InitialDirectory
		{
			get
			{
				return ofd.InitialDirectory;
			}
			set
			{
				// Null or empty falls back to the process's current directory.
				ofd.InitialDirectory = (((value != null && value.Length != 0) ? value : Environment.CurrentDirectory));
			}
		}

		public string Title
		{
			get
			{
				return ofd.Title;
			}
			set
			{
				// Null or empty falls back to a fixed default title.
				ofd.Title = (((value != null && value.Length != 0) ? value : "Ordner auswählen"));
			}
		}

		public string FileName
		{
			get
			{
				return ofd.FileName;
			}
		}

		public IFolderBrowserDialog()
		{
			ofd = null;
			try
			{
				ofd = new OpenFileDialog();
				ofd.Filter = "Folders|\r\n";
				ofd.AddExtension = false;
				// File-existence checking is off so that a folder path is not rejected as a
				// missing file.
				ofd.CheckFileExists = false;
				ofd.DereferenceLinks = true;
				ofd.Multiselect = false;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Model", "IFolderBrowserDialog", ErrorF.GetCalledMethod("IFolderBrowserDialog", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		public bool ShowDialog()
		{
			try
			{
				bool result = ShowDialog(IntPtr.Zero);
				return result;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Model", "IFolderBrowserDialog", ErrorF.GetCalledMethod("IFolderBrowserDialog", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
				return false;
			}
		}

		public bool ShowDialog(IntPtr hwndOwner)
		{
			try
			{
				bool result;
				if (Environment.OSVersion.Version.Major >= 6)
				{
					FolderBrowserReflector folderBrowserReflector = new FolderBrowserReflector("System.Windows.Forms");
					uint num = 0u;
					Type typo = folderBrowserReflector.GetTypo("FileDialogNative.IFileDialog");
					object objectValue = RuntimeHelpers.GetObjectValue(folderBrowserReflector.Call(ofd, "CreateVistaDialog", new object[0]));
					folderBrowserReflector.Call(ofd, "OnBeforeVistaDialog", new object[] { objectValue });
					uint num2 = Convert.ToUInt32(RuntimeHelpers.GetObjectValue(folderBrowserReflector.CallAs(typeof(FileDialog), ofd, "GetOptions", new object[0])));
					// The pick-folders flag is OR-ed into the dialog's current options, so the
					// native dialog selects folders instead of files.
					num2 |= Convert.ToUInt32(RuntimeHelpers.GetObjectValue(folderBrowserReflector.GetEnum("FileDialogNative.FOS", "FOS_PICKFOLDERS")));
					folderBrowserReflector.CallAs(typo, RuntimeHelpers.GetObjectValue(objectValue), "SetOptions", new object[] { num2 });
					object value = RuntimeHelpers.GetObjectValue(folderBrowserReflector.New("FileDialog.VistaDialogEvents", new object[] { ofd }));
					object[] array = new object[2] { value, num };
					// Advise returns its cookie through array[1], so the cookie is read from the
					// array after the call and later passed to Unadvise.
					folderBrowserReflector.CallAs2(typo, RuntimeHelpers.GetObjectValue(objectValue), "Advise", array);
					num = Convert.ToUInt32(RuntimeHelpers.GetObjectValue(array[1]));
					try
					{
						int num3 = Convert.ToInt32(RuntimeHelpers.GetObjectValue(folderBrowserReflector.CallAs(typo, RuntimeHelpers.GetObjectValue(objectValue), "Show", new object[] { hwndOwner })));
						// Only a return of 0 counts as success; any other value, including cancel,
						// gives false.
						@result = ((num3 == 0) ? true : false);
					}
					finally
					{
						// Runs even if Show throws, so the event sink is detached; KeepAlive stops
						// the sink from being collected before Unadvise.
						folderBrowserReflector.CallAs(typo, RuntimeHelpers.GetObjectValue(objectValue), "Unadvise", new object[] { num });
						GC.KeepAlive(RuntimeHelpers.GetObjectValue(value));
					}
				}
				else
				{
					FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
					folderBrowserDialog.Description = Title;
					folderBrowserDialog.SelectedPath = InitialDirectory;
					folderBrowserDialog.ShowNewFolderButton = true;
					if (folderBrowserDialog.ShowDialog(new WindowWrapper(hwndOwner)) != DialogResult.OK)
					{
						return false;
					}
					ofd.FileName = folderBrowserDialog.SelectedPath;
					@result = true;
				}
				return result;
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.MessageBox, "DrataTec.Model", "IFolderBrowserDialog", ErrorF.GetCalledMethod("IFolderBrowserDialog", 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
				return false;
			}
		}
	}
}

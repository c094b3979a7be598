using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Function;

namespace DrataTec.Controls
{
    /// <summary>
    /// Directory list beside the DriveListBox: the opened directory's ancestors from the drive
    /// root down, then its subdirectories, each indented by its depth. Path is the selected entry
    /// (or the opened directory); a double click or Enter opens the selected entry.
    /// </summary>
    class DirListBox : ListBox
    {
        private const string cProjectName = "DrataTec.Controls";
        private const string cClassName = "DirListBox";
        private const string cTitle = "EXAMPLE-USER";

        private string _Path = "";
        private readonly List<string> Paths = new List<string>();

        [Browsable(true)]
        [Description("Tritt ein, wenn ein anderes Verzeichnis geöffnet wurde.")]
        public event EventHandler NewDirChanged;
        [Browsable(true)]
        [Description("Tritt ein, wenn das geöffnete Verzeichnis auf einem anderen Laufwerk liegt.")]
        public event EventHandler DriveChanged;

        [Description("Bestimmt das ausgewählte (sonst das geöffnete) Verzeichnis.")]
        public string Path
        {
            get { return SelectedIndex >= 0 && SelectedIndex < Paths.Count ? Paths[SelectedIndex] : _Path; }
            set { if (!string.IsNullOrEmpty(value)) SetDirPath(value); }
        }

        /// <summary>
        /// Opens strPath and lists it; false when it does not exist or cannot be read.
        /// </summary>
        public bool SetDirPath(string strPath)
        {
            try
            {
                string FullPath = System.IO.Path.GetFullPath(strPath);
                if (!Directory.Exists(FullPath)) return false;
                string[] SubDirs = Directory.GetDirectories(FullPath);
                Array.Sort(SubDirs, StringComparer.CurrentCultureIgnoreCase);

                string OldRoot = _Path.Length > 0 ? System.IO.Path.GetPathRoot(_Path) : null;
                _Path = FullPath;

                BeginUpdate();
                Items.Clear();
                Paths.Clear();
                var Chain = new List<string>();
                for (var Dir = new DirectoryInfo(FullPath); Dir != null; Dir = Dir.Parent)
                    Chain.Insert(0, Dir.FullName);
                for (int i = 0; i <= Chain.Count - 1; i++)
                    Add(Chain[i], i);
                int Current = Paths.Count - 1;
                foreach (string SubDir in SubDirs)
                    Add(SubDir, Chain.Count);
                SelectedIndex = Current;
                EndUpdate();

                if (OldRoot != null && !string.Equals(OldRoot, System.IO.Path.GetPathRoot(FullPath), StringComparison.OrdinalIgnoreCase))
                    DriveChanged?.Invoke(this, EventArgs.Empty);
                NewDirChanged?.Invoke(this, EventArgs.Empty);
                return true;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }
            return false;
        }

        /// <summary>
        /// Lists the opened directory again, or the current directory when none is open yet.
        /// </summary>
        public void NewDir()
        {
            SetDirPath(_Path.Length > 0 ? _Path : Directory.GetCurrentDirectory());
        }

        private void Add(string FullPath, int Level)
        {
            string Name = System.IO.Path.GetFileName(FullPath.TrimEnd(System.IO.Path.DirectorySeparatorChar));
            Items.Add(new string(' ', Level * 3) + (Name.Length > 0 ? Name : FullPath));
            Paths.Add(FullPath);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            if (SelectedIndex >= 0) SetDirPath(Paths[SelectedIndex]);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Enter && SelectedIndex >= 0) SetDirPath(Paths[SelectedIndex]);
        }
    }
}

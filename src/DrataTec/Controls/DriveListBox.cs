/*
 * Shows the machine's drives in an owner-drawn, drop-down-only combo box, each entry being the
 * drive letter with an optional bracketed label. ResetDriveList rebuilds the entries from
 * DriveInfo and, for network drives, the remote connection name. SetDriveDrive selects the entry
 * whose first letter matches a path, changing the process current directory to that drive's root
 * on the way. OnDrawItem draws a drive-type icon and shortens the bracketed label to fit. A
 * nesting counter marks selection changes made by the control itself, and newDrive must be called
 * before use to apply the drawing style and fill the list.
 */
using DrataTec.Constants.Native;
using DrataTec.Function;
using DrataTec.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DrataTec.Controls
{
    /// <summary>
    /// Each item is a plain string such as "C:" or "D: [DATA]"; drawing and selection both rely on
    /// its first one or two characters being the drive letter and colon.
    /// </summary>
    class DriveListBox : ComboBox
    {
        /// <summary>
        /// Starts the Drive property as an empty string rather than null, so the string comparison
        /// in OnSelectedIndexChanged has a value to compare.
        /// </summary>
        public DriveListBox() => _Drive = "";

        /// <summary>
        /// Nesting depth of internal selection changes; each Suppress call is paired with an
        /// Unsuppress call, so nested calls such as RefreshDriveList into SetDriveDrive reach 2 and
        /// return to 0.
        /// </summary>
        int m_nSuppressOnSelectedIndexChanged = 0;
        bool m_fInitialized = false;
        const int MAX_CONNECTION_LEN = 128;
        const int MAX_ITEM_LEN = 132;
        private bool m_fDroppedDown;
        int[] Power2;

        /// <summary>
        /// Plain accessor for _Drive; nothing in this class assigns it from the selection, so it
        /// holds whatever a caller last set.
        /// </summary>
        public string Drive
        {
            get
            {
                return _Drive;
            }

            set
            {
                _Drive = value;
            }
        }

        [System.ComponentModel.ReadOnly(false)]
        [System.ComponentModel.Browsable(true)]
        public event EventHandler DirPathChanged;

        /// <summary>
        /// Exceptions thrown by subscribers are caught here and reported to the console, so a
        /// failing handler does not abort selection handling.
        /// </summary>
        internal void OnDirPathChanged(EventArgs e)
        {
            try
            {
                DirPathChanged?.Invoke(this, e);
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        /// <summary>
        /// Only text with a "[...]" label is shortened; text without brackets is left as is even if
        /// it is wider than rect.
        /// </summary>
        private void TruncateDriveText(Graphics g, ref string strDriveText, Rectangle rect)
        {
            try
            {
                if (rect.Width > 0)
                {
                    var stringSize = g.MeasureString(strDriveText, Font);
                    int nDrivePos = 0;

                    if (rect.Width < stringSize.Width)
                    {
                        // InStr is 1-based, so for "C: [DATA]" the bracket is at 4 and the closing
                        // bracket found next is at 9.
                        int nBracketStartPos = Strings.InStr(strDriveText, "[");
                        if (nBracketStartPos > 0)
                            nDrivePos = Strings.InStr(nBracketStartPos, strDriveText, "]");

                        if (nBracketStartPos > 0 && nDrivePos > 0)
                        {
                            // Starts with one label character removed and removes one more per
                            // pass: for "C: [DATA]" the label length is 9-4-1 = 4, so i runs 3..0,
                            // trying "C: [DAT...]", "C: [DA...]", "C: [D...]", then "C: [...]". An
                            // empty label "[]" gives a start of -2 and no pass runs.
                            for (int i = (nDrivePos - nBracketStartPos - 1) - 1; i >= 0; i += -1)
                            {
                                string tmp1 = Strings.Left(strDriveText, nBracketStartPos + i) + "...]";
                                stringSize = g.MeasureString(tmp1, Font);

                                // The i == 0 pass is accepted even when it still does not fit, so
                                // the label is never cut further than "[...]".
                                if ((rect.Width >= stringSize.Width) || (i == 0))
                                {
                                    strDriveText = tmp1;
                                    return;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        ///SuppressOnSelectedIndexChanged
        /// <summary>
        /// die Änderung des Index ignorieren und diese nicht auswerten z.B. auslösen des CHANGE-Events der Controls
        /// </summary>
        private void SuppressOnSelectedIndexChanged()
        {
            try 
            { 
                m_nSuppressOnSelectedIndexChanged += 1; 
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        /// UnsuppressOnSelectedIndexChanged
        /// <summary>
        /// die Änderung des Index ignorieren und diese nicht auswerten z.B. auslösen des CHANGE-Events der Controls zurücksetzen
        /// </summary>
        private void UnsuppressOnSelectedIndexChanged()
        {
            try 
            { 
                m_nSuppressOnSelectedIndexChanged -= 1; 
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        /// <summary>
        /// Builds the full list first and replaces Items only at the end, so the old entries stay
        /// visible if enumerating the drives fails.
        /// </summary>
        private void ResetDriveList()
        {
            try
            {
                var newItems = new ArrayList();
                string volumeName = "";
                uint theResult;
                int chars = 512;
                // WNetGetConnection writes the remote name into this space-filled buffer, and
                // chars gives its capacity.
                string pathName = Strings.Space(512);

                var drives = DriveInfo.GetDrives();
                foreach (DriveInfo driveInfo in drives)
                {
                    try
                    {
                        volumeName = "";
                        if (driveInfo.DriveType == DriveType.Network)
                        {
                            pathName = "";
                            pathName = Strings.Space(512);
                            // Turns the root "X:\" into "X:", the local-name form passed to
                            // WNetGetConnection.
                            string bleh = driveInfo.RootDirectory.FullName.ToString().Replace("\\", "");
                            theResult = User32.WNetGetConnection(ref bleh, ref pathName, ref chars);
                            // A result of 0 means the call succeeded; the buffer is trimmed and
                            // its NUL characters removed to leave just the remote name.
                            if (theResult == 0)
                                volumeName = pathName.Trim().Replace("\0", "");
                        }
                        else if (driveInfo.DriveType == DriveType.CDRom)
                            volumeName = "";
                        else if (driveInfo.DriveType == DriveType.Removable)
                            volumeName = "";
                        else
                        {
                            // Only drives that are neither network, CD nor removable have their
                            // volume label read; the other kinds get no label.
                            volumeName = driveInfo.VolumeLabel;
                        }
                        if (Operators.CompareString(volumeName, "", false) == 0)
                            newItems.Add(Strings.Left(driveInfo.Name, 2));
                        else
                        {
                            newItems.Add(Strings.Left(driveInfo.Name, 2) + " [" + volumeName + "]");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any failure while reading one drive still lists it as a bare letter, so
                        // one unreadable drive does not drop the rest.
                        newItems.Add(Strings.Left(driveInfo.Name, 2));
                    }
                }

                Items.Clear();
                Items.AddRange(newItems.ToArray());
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        /// <summary>
        /// Selects the drive of the current directory, falling back to "c" if it cannot be read;
        /// the list is not rebuilt.
        /// </summary>
        private void SetCurDrive()
        {
            try
            {
                string tmp1;
                try
                {
                    tmp1 = Strings.Left(FileSystem.CurDir(), 1);
                }
                catch (Exception ex)
                {
                    tmp1 = "c";
                }
                SetDriveDrive(tmp1, false);
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        /// <summary>
        /// Must be called after construction: it switches to owner drawing, fills the list and then
        /// selects the first entry, replacing the selection RefreshDriveList made.
        /// </summary>
        public void newDrive()
        {
            try
            {
                Power2 = new int[] { 0, 2, 4, 8, 16, 32, 64, MAX_CONNECTION_LEN, 256, 512, 1024, 2048, 4096, 8192, 16384, 32768, 65536, 131072, 262144, 524288, 1048576, 2097152, 4194304, 8388608, 16777216, 33554432, 67108864, 134217728, 268435456, 536870912, 1073741824 };

                DropDownStyle = ComboBoxStyle.DropDownList;
                DrawMode = DrawMode.OwnerDrawFixed;

                RefreshDriveList();

                if (this.Items.Count > 0)
                    SelectedIndex = 0;

                m_fInitialized = true;
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        /// <summary>
        /// Empty input does nothing. A "\\" path clears the selection. Otherwise the first letter
        /// is matched case-insensitively, e.g. "d:\data" selects "D: [DATA]", and the process
        /// current directory moves to "d:\".
        /// </summary>
        public void SetDriveDrive(string Drive, bool fReset)
        {
            try
            {
                string driveStr = Drive;

                if (Strings.Len(driveStr) > 0)
                {
                    string driveChar = Strings.Left(driveStr, 1).ToUpper(System.Globalization.CultureInfo.InvariantCulture);
                    if (Strings.StrComp(Strings.Left(driveStr, 2), @"\\", Microsoft.VisualBasic.CompareMethod.Binary) == 0)
                    {
                        if (fReset)
                            ResetDriveList();
                        SuppressOnSelectedIndexChanged();
                        SelectedIndex = -1;
                        UnsuppressOnSelectedIndexChanged();
                    }
                    else
                    {
                        // Remembered so the current directory can be put back if the drive root
                        // cannot be entered, for example when a drive is not ready.
                        string oldDir = Directory.GetCurrentDirectory();

                        string CDir = Strings.Left(driveStr, 1) + @":\";

                        try
                        {
                            Directory.SetCurrentDirectory(CDir);
                        }
                        catch (Exception ex)
                        {
                            Directory.SetCurrentDirectory(oldDir);
                        }

                        if (fReset)
                            ResetDriveList();

                        int newIndex = -1;
                        int ExclusionEnd = Items.Count - 1;
                        try
                        {
                            int L = ExclusionEnd;
                            // Linear scan that keeps the first match; newIndex stays -1, clearing
                            // the selection, when no entry starts with the letter.
                            for (int i1 = 0; i1 <= L; i1 += 1)
                            {
                                if (Strings.StrComp(Strings.Left(Conversions.ToString(Items[i1]), 1).ToUpper(), driveChar, Microsoft.VisualBasic.CompareMethod.Binary) == 0)
                                {
                                    newIndex = i1;
                                    break;
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            string strError = ex.Message;
                            _ = Interaction.MsgBox(strError, MsgBoxStyle.OkOnly);
                        }
                        // SelectedIndex raises OnSelectedIndexChanged synchronously, so the
                        // counter is raised around the assignment to mark it as internal.
                        SuppressOnSelectedIndexChanged();
                        SelectedIndex = newIndex;
                        UnsuppressOnSelectedIndexChanged();
                    }
                }
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        /// <summary>
        /// Rebuilds the list, selects the system drive and then the current-directory drive.
        /// Because the first selection has already moved the current directory to the system drive
        /// root when it succeeds, SetCurDrive then reads that same drive back.
        /// </summary>
        public void RefreshDriveList()
        {
            try
            {
                string sysDrive = "";
                sysDrive = Strings.Left(Environment.SystemDirectory, 1) + @":\";

                ResetDriveList();
                SuppressOnSelectedIndexChanged();
                SetDriveDrive(sysDrive, false);
                UnsuppressOnSelectedIndexChanged();
                SetCurDrive();
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                // Index is -1 when there is no item to draw, for example an empty list, so only
                // the base handling runs then.
                if ((e.Index >= 0))
                {
                    var itemState = e.State & DrawItemState.Selected;
                    Rectangle r = e.Bounds;
                    Brush b = new SolidBrush(e.ForeColor);
                    Bitmap icon = null;
                    e.DrawBackground();

                    r.Inflate(-1, -1);

                    string driveStr = Conversions.ToString(Items[e.Index]);
                    // DriveType is looked up again for each draw from the item's first two
                    // characters; removable drives and every other non-network, non-CD type get
                    // the hard-drive icon.
                    var driveInfo = new DriveInfo(Strings.Left(driveStr, 2));

                    if (driveInfo.DriveType == DriveType.Network)
                        icon = Resources.Network_Drive;
                    else if (driveInfo.DriveType == DriveType.CDRom)
                        icon = Resources.CD_Drive;
                    else
                    {
                        icon = Resources.Hard_Drive;
                    }
                    e.Graphics.DrawImage(icon, r.Left + 2, r.Top - 3);

                    int offset = 5 - 1;
                    // Moves the text 19 pixels right of the icon and narrows it by 4: bounds at
                    // x=0 and 200 wide become x=1 and 198 wide after Inflate, then a text area at
                    // x=20 that is 194 wide.
                    r = new Rectangle(r.Left + (offset + 15), r.Top, r.Width - (offset), r.Height);

                    TruncateDriveText(e.Graphics, ref driveStr, r);
                    e.Graphics.DrawString(driveStr, Font, b, r.X, r.Y);
                    e.DrawFocusRectangle();
                    b.Dispose();
                }
                // Called for every index so DrawItem subscribers are still raised.
                base.OnDrawItem(e);
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            try
            {
                // The counter only controls whether the last drive and index are recorded;
                // DirPathChanged below is raised for every change while the list has items,
                // including internal ones.
                if (m_nSuppressOnSelectedIndexChanged <= 0)
                {
                    if ((Operators.CompareString(strDriveOnLastChange, Drive, false) != 0) || !(nSelectedIndexLastChange == SelectedIndex))
                    {
                        strDriveOnLastChange = Drive;
                        nSelectedIndexLastChange = SelectedIndex;
                    }
                }
                if (Items.Count > 0)
                    OnDirPathChanged(new EventArgs());

                base.OnSelectedIndexChanged(e);
            }
            catch (Exception ex) { ErrorF.Show(DrataTec.Constants.MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "EXAMPLE-USER"); }
        }

        /// <summary>
        /// Snapshot from the last unsuppressed change; -1 matches an empty selection.
        /// </summary>
        private string strDriveOnLastChange = "";
        private int nSelectedIndexLastChange = -1;
        private string _Drive;
        const string cProjectName = "DrataTec.Controls";
        const string cClassName = "DriveListBox";
    }
}

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DrataTec.Constants;
using DrataTec.Constants.Native;

namespace DrataTec.Function
{
    /// <summary>
    /// Every method catches all exceptions, reports them through ErrorF.Show, and returns a neutral
    /// default such as false, null, zero or empty. Callers therefore never see exceptions and
    /// cannot tell a failure from a genuine negative result.
    /// </summary>
    internal class Window
    {

        // ****************************************************************
        // Constants
        // ****************************************************************

        private const string cProjectName = "DrataTec.Function";
        /// <summary>
        /// Passed with every error report, together with the calling method's name.
        /// </summary>
        private const string cClassName = "Window";

        // ****************************************************************
        // Functions
        // ****************************************************************

        /// <summary>
        /// Prüft, ob das Fenster dieser Anwendung aktiv ist.
        /// </summary>
        /// <returns>Gibt True zurück, wenn das Fenster dieser Anwendung aktiv ist.</returns>
        public static bool ApplicationIsActivated()
        {
            try
            {
                IntPtr activatedHandle = User32.GetForegroundWindow();
                if (activatedHandle == IntPtr.Zero)
                    return false;       // No window is currently activated

                // The check compares process ids, so any window of this process counts, including
                // dialogs and owned forms.
                int procId = Process.GetCurrentProcess().Id;
                int activeProcId = 0;
                User32.GetWindowThreadProcessId((int)activatedHandle, ref activeProcId);

                if (procId == activeProcId)
                    return true;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return false;
        }

        /// <summary>
        /// Prüft, ob das übergebene Fenster aktiv ist.
        /// </summary>
        /// <param name="hwnd">Handle des zu prüfenden Fensters</param>
        /// <returns>
        /// Gibt True zurück, wenn das übergebene Fenster aktiv ist.
        /// </returns>
        public static bool WindowIsActivated(IntPtr hwnd)
        {
            try
            {
                IntPtr activatedHandle = User32.GetForegroundWindow();
                if (activatedHandle == IntPtr.Zero)
                    return false;       // No window is currently activated

                // GetForegroundWindow returns a top-level window, so only a top-level handle can
                // match here. A child control's handle never does.
                if (activatedHandle == hwnd)
                    return true;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return false;
        }

        /// <summary>
        /// Findet das übergeordnete Steuerelement mit einem bestimmten Typ.
        /// </summary>
        /// <param name="ctlSource">Steuerelement, von dem die Suche beginnen soll</param>
        /// <param name="ctlType">Gesuchtes Element </param>
        /// <returns>Gibt das übergeordnete Steuerelement zurück</returns>
        public static object GetParentObject(Control ctlSource, Type ctlType)
        {
            try
            {
                // Only an exact type match counts, so subclasses of ctlType are skipped. The
                // search starts at the parent, so ctlSource itself is never returned. A null
                // ctlSource is reported through ErrorF.Show and yields null.
                Control ctlParentK = ctlSource.Parent;
                while (ctlParentK != null)
                {
                    if (ctlParentK.GetType() == ctlType) return ctlParentK;
                    ctlParentK = ctlParentK.Parent;
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return null;
        }

        /// <summary>
        /// Bestimmt die übergeordnete Form über dei die Steuerung erreicht wird
        /// </summary>
        /// <param name="ctlSource">Steuerelement das geprüft werden soll</param>
        /// <returns>Gibt die übergeordnete Form zurück</returns>
        public static object GetParentForm(Control ctlSource)
        {
            try
            {
                // The is test also accepts subclasses of Form. The nearest enclosing form is
                // returned, and ctlSource itself is never considered.
                Control ctlParentK = ctlSource.Parent;
                while (ctlParentK != null)
                {
                    if (ctlParentK is Form) return ctlParentK;
                    ctlParentK = ctlParentK.Parent;
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return null;
        }

        /// <summary>
        /// Bestimmt das übergeordnete Handle zu dem Übergebenen Handle
        /// </summary>
        /// <param name="hwnd">Handle welches übergeordnet werden soll</param>
        /// <returns>Gibt das übergeordnete Handle zurück sowie Zero wenn es kein übergeordnetes Handle gibt</returns>
        public static IntPtr GetParentByHandle(IntPtr hwnd)
        {
            try
            {
                // Each step follows GetParent, which for a top-level window returns its owner. The
                // loop therefore climbs through child and owner links up to the outermost window.
                // A handle with no parent comes back unchanged, and a zero handle returns zero.
                if (hwnd != IntPtr.Zero)
                {
                    IntPtr ResizeForm_Handle;
                    ResizeForm_Handle = hwnd;

                    while (ResizeForm_Handle != IntPtr.Zero)
                    {
                        ResizeForm_Handle = User32.GetParent(hwnd);

                        if (ResizeForm_Handle != IntPtr.Zero)
                        {
                            hwnd = ResizeForm_Handle;
                        }
                        else
                        {
                            break;
                        }
                    }
                }
                return hwnd;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }

            return hwnd;

        }

        /// <summary>
        /// Bestimmt die übergeordnete Form über dei die Steuerung erreicht wird
        /// </summary>
        /// <param name="ctlSource">Steuerelement das geprüft werden soll</param>
        /// <returns>Gibt die übergeordnete Form zurück</returns>
        public static Form GetParentOwnerForm(Form ctlSource)
        {
            try
            {
                Form ctlOwnerK;
                // Returns the root of the owner chain, never ctlSource itself. It returns null
                // when ctlSource is null or has no owner.
                if (ctlSource != null)
                {
                    if (ctlSource.Owner != null)
                    {
                        ctlOwnerK = ctlSource.Owner;
                        while (ctlOwnerK != null)
                        {
                            if (ctlOwnerK.Owner != null)
                            {
                                ctlOwnerK = ctlOwnerK.Owner;
                            }
                            else
                            {
                                return ctlOwnerK;
                            }
                        }
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                return ctlOwnerK;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return null;
        }

        /// <summary>
        /// Bestimmt die elementer des Bildschirm begrenzt
        /// </summary>
        /// <returns>Gibt die Elemente als Size zurück</returns>
        public static Size GetWorkingAreaSize(IntPtr hwnd)
        {
            try
            {
                // Screen.FromHandle picks the monitor holding the largest part of the window, or
                // the nearest one. The working area leaves out the taskbar and docked bars.
                Size szSize = new Size(Screen.FromHandle(hwnd).WorkingArea.Width, Screen.FromHandle(hwnd).WorkingArea.Height);
                return szSize;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return Size.Empty;
        }

        /// <summary>
        /// Bestimmt die Elemente des Bildschirms im bestimmten Teil eines Bildschirms (Wenn mehrere Bildschirme aktiv sind)
        /// </summary>
        /// <param name="Point">Koordinaten, aus denen der zugehörige Monitor gesucht wird. Die Abmessungen im Punkt spielen keine Rolle.</param>
        /// <returns>Gibt die Elemente als Size zurück</returns>
        public static Size GetWorkingAreaSize(Point Point)
        {
            try
            {
                // Screen.FromPoint falls back to the nearest monitor when the point lies on no
                // screen.
                Size szSize = new Size(Screen.FromPoint(Point).WorkingArea.Width, Screen.FromPoint(Point).WorkingArea.Height);
                return szSize;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return Size.Empty;
        }

        /// <summary>
        /// Bestimmt die Position der elementer des Bildschirm begrenzt
        /// </summary>
        /// <returns>Gibt die Elemente als Point zurück</returns>
        public static Point GetWorkingAreaLocation(IntPtr hwnd)
        {
            try
            {
                // Monitors left of or above the primary screen have negative coordinates, so
                // negative values are valid here.
                Point ptPoint = new Point(Screen.FromHandle(hwnd).WorkingArea.X, Screen.FromHandle(hwnd).WorkingArea.Y);
                return ptPoint;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return Point.Empty;
        }

        /// <summary>
        /// Bestimmt die Position der elementer des Bildschirm im bestimmten Teil eines Bildschirms (Wenn mehrere Bildschirme aktiv sind)
        /// </summary>
        /// <param name="Point">Koordinaten, aus denen der zugehörige Monitor gesucht wird. Die Abmessungen im Punkt spielen keine Rolle.</param>
        /// <returns>Gibt die Elemente als Point zurück</returns>
        public static Point GetWorkingAreaLocation(Point Point)
        {
            try
            {
                Point ptPoint = new Point(Screen.FromPoint(Point).WorkingArea.X, Screen.FromPoint(Point).WorkingArea.Y);
                return ptPoint;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return Point.Empty;
        }

        /// <summary>
        /// Bestimmt die Position der Elemente des Bildschirms ohne dass der Bereich eingeschränkt wird (begrenzter Bereich zum Beispiel von der Taskleiste)
        /// </summary>
        /// <returns>Gibt die Elemente als Point zurück</returns>
        public static Point GetScreenLocation(IntPtr hwnd)
        {
            try
            {
                // Bounds covers the full monitor, including the taskbar. The WorkingArea methods
                // above leave it out.
                Point ptPoint = new Point(Screen.FromHandle(hwnd).Bounds.Left, Screen.FromHandle(hwnd).Bounds.Top);
                return ptPoint;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return Point.Empty;
        }

        /// <summary>
        /// Bestimmt die Position der Elemente des Bildschirms ohne dass der Bereich eingeschränkt wird (begrenzter Bereich zum Beispiel von der Taskleiste)
        /// </summary>
        /// <returns>Gibt die Elemente als Point zurück</returns>
        public static Point GetScreenLocation(Point Point)
        {
            try
            {
                Point ptPoint = new Point(Screen.FromPoint(Point).Bounds.Left, Screen.FromPoint(Point).Bounds.Top);
                return ptPoint;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            // A failure returns (0,0), which is also the location of the primary screen, so it
            // cannot be told apart from a real result.
            return new Point();
        }

        /// <summary>
        /// Bestimmt die Elementer des Bildschirm ohne dass der Bereich eingeschränkt wird (begrenzter Bereich zum Beispiel von der Taskleiste)
        /// </summary>
        /// <returns>Gibt die Elemente als Size zurück</returns>
        public static Size GetScreenSize(IntPtr hwnd)
        {
            try
            {
                Size szSize = new Size(Screen.FromHandle(hwnd).Bounds.Width, Screen.FromHandle(hwnd).Bounds.Height);
                return szSize;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return Size.Empty;
        }

        /// <summary>
        /// Bestimmt die Elementer des Desktops im bestimmten Teil eines Bildschirms (Wenn mehrere Bildschirme aktiv sind)
        /// </summary>
        /// <param name="Point">Koordinaten, aus denen der zugehörige Monitor gesucht wird. Die Abmessungen im Punkt spielen keine Rolle.</param>
        /// <returns>Gibt die Elemente als Size zurück</returns>
        public static Size GetScreenSize(Point Point)
        {
            try
            {
                Size szSize = new Size(Screen.FromPoint(Point).Bounds.Width, Screen.FromPoint(Point).Bounds.Height);
                return szSize;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return Size.Empty;
        }


        /// <summary>
        /// Bestimmt die Stelle der Taskbar
        /// </summary>
        /// <returns>Gibt die Seite der Taskbar auf dem primären Bildschirm zurück</returns>
        public static TaskBarSide GetTaskBarSide()
        {
            try
            {
                // Bottom is also the answer when the working area fills the whole screen, so a
                // hidden taskbar looks like one at the bottom. The primary screen starts at (0,0),
                // so a working area that begins past 0 means the taskbar sits on that side. A
                // full-width working area leaves only top or bottom. A narrower one leaves only
                // left or right.
                TaskBarSide TaskBarSide = TaskBarSide.Bottom;
                if (Screen.PrimaryScreen.WorkingArea.Width == Screen.PrimaryScreen.Bounds.Width)
                {
                    if (Screen.PrimaryScreen.WorkingArea.Top > 0)
                        TaskBarSide = TaskBarSide.Top;
                }
                else
                {
                    if (Screen.PrimaryScreen.WorkingArea.Left > 0)
                        TaskBarSide = TaskBarSide.Left;
                    else
                        TaskBarSide = TaskBarSide.Right;
                }
                return TaskBarSide;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return TaskBarSide.Bottom;
        }

        /// <summary>
        /// Gibt an, ob das Fenster des Handles auf dem Bildschirm sichtbar ist
        /// </summary>
        /// <param name="p">Position im Bildschirm</param>
        /// <param name="s">Größe des Fensters</param>
        /// <returns>Gibt die Auswertung zurück ob sich das Fenster auf dem Bildschirm befindet</returns>
        public static bool IsOnScreen(Point p, Size s)
        {
            try
            {
                // The whole rectangle must fit inside a single monitor's working area. A window
                // that spans two monitors, or overlaps a taskbar, gives false.
                Screen[] screens = Screen.AllScreens;

                for (int i = 0; i <= screens.Length - 1; i++)
                {
                    Rectangle r = new Rectangle(p.X, p.Y, s.Width, s.Height);
                    if (screens[i].WorkingArea.Contains(r))
                        return true;
                }
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }

            return false;
        }

        /// <summary>
        /// Gibt an, ob das Fenster des Handles auf dem Bildschirm sichtbar ist
        /// </summary>
        /// <param name="p">Position im Bildschirm</param>
        /// <returns>Gibt die Auswertung zurück ob sich das Fenster auf dem Bildschirm befindet</returns>
        public static bool IsOnScreen(Point p)
        {
            try
            {
                Screen[] screens = Screen.AllScreens;

                // Rectangle.Contains excludes the right and bottom edge, so a point exactly on
                // them counts as off screen here.
                for (int i = 0; i <= screens.Length - 1; i++)
                    if (screens[i].WorkingArea.Contains(p))
                        return true;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }

            return false;
        }

        /// <summary>
        /// Sammelt die vorhandenen, laufenden Anwendungen
        /// </summary>
        /// <returns>Gibt die vorhandenen Anwendungen zurück</returns>
        public static BindingList<Constants.Window> GetWindowList()
        {
            try
            {
                var RunApps = new BindingList<Constants.Window>();
                var ClassName = new StringBuilder(256);
                var WindowText = new StringBuilder(256);

                // EnumWindows visits top-level windows only, and returning true from the callback
                // keeps the enumeration going. The two StringBuilders are reused for every window.
                // ToString copies their current text into each entry before the next callback
                // overwrites it. Titles and class names are cut to the 256-character buffers.
                User32.EnumWindows((Hwnd, lParam) =>
                {
                    User32.GetClassName(Hwnd, ClassName, ClassName.Capacity);
                    User32.GetWindowText(Hwnd, WindowText, WindowText.Capacity);
                    // If GetWindowRect fails, the rectangle stays all zero and the entry gets size
                    // 0x0 at (0,0). Example: Left 100, Right 900, Top 50, Bottom 650 gives size
                    // 800x600 at (100,50).
                    User32.RECT lpRect = new User32.RECT();
                    User32.GetWindowRect(Hwnd, ref lpRect);
                    Constants.Window Window = new Constants.Window(WindowText.ToString(), Hwnd, User32.IsWindowVisible(Hwnd),
                        new Size(lpRect.Right - lpRect.Left, lpRect.Bottom - lpRect.Top), new Point(lpRect.Left, lpRect.Top), ClassName.ToString());
                    RunApps.Add(Window);
                    return true;
                }, 0);

                // An empty list is returned as null, just like a failure, so callers must check
                // for null rather than Count.
                if (RunApps.Count > 0)
                {
                    return RunApps;
                }

            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return null;
        }

        /// <summary>
        /// Prüft ob ein Recteck in einem Rechteck liegt oder mit mindestens einem Eckpunkt darin liegt
        /// </summary>
        /// <param name="RectangleArea">Rechteck an der Position (größe im Rechteck ignorieren)</param>
        /// <param name="Rectangle">Zu prüfendes Rechteck auf gleichen Bereich</param>
        /// <returns>Gibt das Ergebnis zurück</returns>
        public static bool PointInRectangle(Rectangle RectangleArea, Rectangle Rectangle)
        {
            try
            {
                bool Hit = false;

                // A hit means at least one of the four corners of Rectangle lies in RectangleArea.
                // The right and bottom edges count as inside. Rectangles that cross without any
                // corner inside give false. Example: area (0,0,10,10) and Rectangle (-5,3,20,2)
                // have corners at x -5 and 15, so the result is false despite the overlap.
                if (Rectangle.X >= RectangleArea.X & Rectangle.X <= RectangleArea.X + RectangleArea.Width)
                    if (Rectangle.Y >= RectangleArea.Y & Rectangle.Y <= RectangleArea.Y + RectangleArea.Height)
                        Hit = true;

                if (!Hit)
                    if (Rectangle.X + Rectangle.Width >= RectangleArea.X & Rectangle.X + Rectangle.Width <= RectangleArea.X + RectangleArea.Width)
                        if (Rectangle.Y >= RectangleArea.Y & Rectangle.Y <= RectangleArea.Y + RectangleArea.Height)
                            Hit = true;

                if (!Hit)
                    if (Rectangle.X >= RectangleArea.X & Rectangle.X <= RectangleArea.X + RectangleArea.Width)
                        if (Rectangle.Y + Rectangle.Height >= RectangleArea.Y & Rectangle.Y + Rectangle.Height <= RectangleArea.Y + RectangleArea.Height)
                            Hit = true;

                if (!Hit)
                    if (Rectangle.X + Rectangle.Width >= RectangleArea.X & Rectangle.X + Rectangle.Width <= RectangleArea.X + RectangleArea.Width)
                        if (Rectangle.Y + Rectangle.Height >= RectangleArea.Y & Rectangle.Y + Rectangle.Height <= RectangleArea.Y + RectangleArea.Height)
                            Hit = true;

                return Hit;

            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return false;
        }

        /// <summary>
        /// Prüft ob ein Punkt in einem Rechteck liegt
        /// </summary>
        /// <param name="RectangleArea">Rechteck an der Position (größe im Rechteck ignorieren)</param>
        /// <param name="Point">Punkt an der Position (größe im Punkt ignorieren)</param>
        /// <returns>Gibt das Ergebnis zurück</returns>
        public static bool PointInRectangle(Rectangle RectangleArea, Point Point)
        {
            try
            {
                // Both edges are inclusive, unlike Rectangle.Contains. Example: area (0,0,10,10)
                // and point (10,5) give true here, but Contains gives false.
                if (Point.X >= RectangleArea.X & Point.X <= RectangleArea.X + RectangleArea.Width)
                    if (Point.Y >= RectangleArea.Y & Point.Y <= RectangleArea.Y + RectangleArea.Height)
                        return true;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }

            return false;
        }

        /// <summary>
        /// Prüft ob ein Punkt in einem Rechteck liegt
        /// </summary>
        /// <param name="RectangleArea">Rechteck an der Position (größe im Rechteck ignorieren)</param>
        /// <param name="Point">Punkt an der Position (größe im Punkt ignorieren)</param>
        /// <returns>Gibt das Ergebnis zurück</returns>
        public static bool PointInRectangle(RectangleF RectangleArea, PointF Point)
        {
            try
            {
                if (Point.X >= RectangleArea.X & Point.X <= RectangleArea.X + RectangleArea.Width)
                    if (Point.Y >= RectangleArea.Y & Point.Y <= RectangleArea.Y + RectangleArea.Height)
                        return true;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return false;
        }

        /// <summary>
        /// Prüft ob ein Punkt in einem Rechteck liegt
        /// </summary>
        /// <param name="PointArea">Punkt an der Position des Rechtecks</param>
        /// <param name="SizeArea">Größe des Rechteck</param>
        /// <param name="Point">Punkt an der Position (größe im Punkt ignorieren)</param>
        /// <returns>Gibt das Ergebnis zurück</returns>
        public static bool PointInRectangle(Point PointArea, Size SizeArea, Point Point)
        {
            try
            {
                if (Point.X >= PointArea.X & Point.X <= PointArea.X + SizeArea.Width)
                    if (Point.Y >= PointArea.Y & Point.Y <= PointArea.Y + SizeArea.Height)
                        return true;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return false;
        }

        /// <summary>
        /// Prüft, ob ein Punkt in einem Polygon liegt
        /// </summary>
        /// <param name="PointArea">Punkt dessen Position geprüft werden soll</param>
        /// <param name="Points">Eckpunkte des Polygons</param>
        /// <returns>Gibt das Ergebnis zurück</returns>
        public static bool PointInPolygon(PointF PointArea, PointF[] Points)
        {
            try
            {
                // Winding test. For each edge, GetAngle measures the signed angle at PointArea
                // between the two vertices of that edge. The closing edge from the last vertex
                // back to the first is added first. Going around a point inside the polygon, these
                // angles add up to about plus or minus 2π. Outside, they cancel to about zero. The
                // direction the vertices run only flips the sign, and Math.Abs removes it.
                int I = Points.Length - 1;
                float Tmp = GetAngle(Points[I].X, Points[I].Y, PointArea.X, PointArea.Y, Points[0].X, Points[0].Y);

                for (int K = 0; K <= I - 1; K++)
                    Tmp += GetAngle(Points[K].X, Points[K].Y, PointArea.X, PointArea.Y, Points[K + 1].X, Points[K + 1].Y);

                // The threshold of π lies halfway between the near-zero sum of a point outside and
                // a full turn, so float rounding cannot tip the result. An empty Points array
                // throws at Points[I], is reported, and returns false.
                return Math.Abs(Tmp) > Math.PI;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return false;
        }

        /// <summary>
        /// Ermittlung des Winkels zwischen den Vektoren BA und BC am Punkt B
        /// </summary>
        /// <param name="Ax">X-Wert des 1. Vektors</param>
        /// <param name="Ay">Y-Wert des 1. Vektors</param>
        /// <param name="Bx">X-Wert des 2. Vektors</param>
        /// <param name="By">Y-Wert des 2. Vektors</param>
        /// <param name="Cx">X-Wert des drehenden Vektors</param>
        /// <param name="Cy">Y-Wert des drehenden Vektors</param>
        /// <returns>Gibt den ermittelten Winkel zurück</returns>
        public static float GetAngle(float Ax, float Ay, float Bx, float By, float Cx, float Cy)
        {
            // Atan2(cross, dot) yields the signed angle from BA to BC in the range -π to π.
            // Example: A=(1,0), B=(0,0), C=(0,1) gives dot 0 and cross 1, so the result is π/2. On
            // screen coordinates, where y grows downward, the visual turning sense is mirrored.
            try
            {
                float Dot = DotProduct(Ax, Ay, Bx, By, Cx, Cy);
                float Crs = CrossProductLength(Ax, Ay, Bx, By, Cx, Cy);
                return (float)Math.Atan2(Crs, Dot);
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return default;
        }

        /// <summary>
        /// Berechnung des Kreuzprodukts
        /// </summary>
        /// <param name="Ax">X-Wert des 1. Vektors</param>
        /// <param name="Ay">Y-Wert des 1. Vektors</param>
        /// <param name="Bx">X-Wert des 2. Vektors</param>
        /// <param name="By">Y-Wert des 2. Vektors</param>
        /// <param name="Cx">X-Wert des drehenden Vektors</param>
        /// <param name="Cy">Y-Wert des drehenden Vektors</param>
        /// <returns>Gibt den Wert des Kreuzproduktes zurück</returns>
        public static float CrossProductLength(float Ax, float Ay, float Bx, float By, float Cx, float Cy)
        {
            // Returns the z component of BA × BC, which is twice the signed area of triangle ABC.
            // Example: A=(2,0), B=(0,0), C=(0,3) gives 2*3 - 0*0 = 6.
            try
            {
                // Get the vectors' coordinates.
                float BAx = Ax - Bx;
                float BAy = Ay - By;
                float BCx = Cx - Bx;
                float BCy = Cy - By;

                // Calculate the Z coordinate of the cross product.
                return BAx * BCy - BAy * BCx;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return default;
        }

        /// <summary>
        /// Berechnung des Skalarprodukts
        /// </summary>
        /// <param name="Ax">X-Wert des 1. Vektors</param>
        /// <param name="Ay">Y-Wert des 1. Vektors</param>
        /// <param name="Bx">X-Wert des 2. Vektors</param>
        /// <param name="By">Y-Wert des 2. Vektors</param>
        /// <param name="Cx">X-Wert des drehenden Vektors</param>
        /// <param name="Cy">Y-Wert des drehenden Vektors</param>
        /// <returns>Gibt den Wert des Skalarprodukes zurück</returns>
        public static float DotProduct(float Ax, float Ay, float Bx, float By, float Cx, float Cy)
        {
            // B is the shared origin of both vectors. Example: A=(2,0), B=(0,0), C=(3,1) gives 2*3
            // + 0*1 = 6.
            try
            {
                // Get the vectors' coordinates.
                float BAx = Ax - Bx;
                float BAy = Ay - By;
                float BCx = Cx - Bx;
                float BCy = Cy - By;

                // Calculate the dot product.
                return BAx * BCx + BAy * BCy;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return default;
        }

        /// <summary>
        /// Prüft ob ein Punkt in einem Polygon liegt
        /// </summary>
        /// <param name="PointArea">Punkt dessen Position geprüft werden soll</param>
        /// <param name="Points">Eckpunkte des Polygons</param>
        /// <returns>Gibt das Ergebnis zurück</returns>
        public static bool PointInPolygon(Point PointArea, Point[] Points)
        {
            try
            {
                // Same winding test as the PointF overload. The int coordinates are widened to
                // float, so values beyond 2^24 lose exactness before the angles are taken.
                int I = Points.Length - 1;
                float Tmp = GetAngle(Points[I].X, Points[I].Y, PointArea.X, PointArea.Y, Points[0].X, Points[0].Y);

                for (int K = 0; K <= I - 1; K++)
                    Tmp += GetAngle(Points[K].X, Points[K].Y, PointArea.X, PointArea.Y, Points[K + 1].X, Points[K + 1].Y);

                return Math.Abs(Tmp) > Math.PI;
            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return false;
        }

        /// <summary>
        /// Prüft ob ein beliebig großer, oder punktueller Bereich innerhalb eines anderen liegt
        /// </summary>
        /// <param name="PointArea">Punkt an der Position des Bereichs</param>
        /// <param name="SizeArea">Größe des Bereichs</param>
        /// <param name="Point">Punkt an der Position des zu prüfenden Bereichs</param>
        /// <param name="Size">Größe des zu prüfenden Bereichs</param>
        /// <returns>Gibt das Ergebnis zurück</returns>
        public static bool PointInRectangle(Point PointArea, Size SizeArea, Point Point, Size Size)
        {
            try
            {
                bool Hit = false;

                // Same four-corner test as the Rectangle overload, with each area given as
                // location plus size. The right and bottom edges count as inside.
                if (Point.X >= PointArea.X & Point.X <= PointArea.X + SizeArea.Width)
                    if (Point.Y >= PointArea.Y & Point.Y <= PointArea.Y + SizeArea.Height)
                        Hit = true;

                if (!Hit)
                    if (Point.X + Size.Width >= PointArea.X & Point.X + Size.Width <= PointArea.X + SizeArea.Width)
                        if (Point.Y >= PointArea.Y & Point.Y <= PointArea.Y + SizeArea.Height)
                            Hit = true;

                if (!Hit)
                    if (Point.X >= PointArea.X & Point.X <= PointArea.X + SizeArea.Width)
                        if (Point.Y + Size.Height >= PointArea.Y & Point.Y + Size.Height <= PointArea.Y + SizeArea.Height)
                            Hit = true;

                if (!Hit)
                    if (Point.X + Size.Width >= PointArea.X & Point.X + Size.Width <= PointArea.X + SizeArea.Width)
                        if (Point.Y + Size.Height >= PointArea.Y & Point.Y + Size.Height <= PointArea.Y + SizeArea.Height)
                            Hit = true;

                return Hit;

            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return false;
        }

        /// <summary>
        /// Schneidet ein Rechteck mit einem anderen zu und gibt die Maße des beschnittenen Bereichs Rechteck zurück
        /// </summary>
        /// <param name="RectangleSource">Rechteck in dem der zu schneidende Bereich liegt</param>
        /// <param name="RectangleDestination">Rechteck der ausgeschnitten werden soll</param>
        /// <returns>Gibt das Trimmrechteck zurück, Breite und Höhe = 0 wenn keine Kollision existiert</returns>
        public static Rectangle ClipRectangle(Rectangle RectangleSource, Rectangle RectangleDestination)
        {
            try
            {
                // The branches are tried in a fixed order: destination top-left corner, then
                // bottom-left, then top-right, then bottom-right. The first corner found inside
                // the source decides which edges of the result come from the source. If no corner
                // lies inside, as when the destination fully encloses the source, the result stays
                // (0,0,0,0).
                int Width = 0, Height = 0;                      // Breite und Höhe des zurückzugebenden Rechtecks
                int X = 0, Y = 0;                               // X und Y Koordinate des zurückzugebenden Rechtecks

                // Example: source (0,0,100,100) and destination (80,90,50,50). The top-right
                // corner (130,90) is outside, so Width = 100-80 = 20. The bottom-left corner
                // (80,140) is outside, so Height = 100-90 = 10. The result is (80,90,20,10).
                if (PointInRectangle(RectangleSource, new Point(RectangleDestination.X, RectangleDestination.Y)))
                {
                    X = RectangleDestination.X;
                    Y = RectangleDestination.Y;

                    if (PointInRectangle(RectangleSource, new Point(RectangleDestination.X + RectangleDestination.Width, RectangleDestination.Y)))
                        Width = RectangleDestination.Width;
                    else
                        Width = RectangleSource.X + RectangleSource.Width - RectangleDestination.X;

                    if (PointInRectangle(RectangleSource, new Point(RectangleDestination.X, RectangleDestination.Y + RectangleDestination.Height)))
                        Height = RectangleDestination.Height;
                    else
                        Height = RectangleSource.Y + RectangleSource.Height - RectangleDestination.Y;
                }
                else if (PointInRectangle(RectangleSource, new Point(RectangleDestination.X, RectangleDestination.Y + RectangleDestination.Height)))
                {
                    X = RectangleDestination.X;
                    Y = RectangleSource.Y;

                    if (PointInRectangle(RectangleSource, new Point(RectangleDestination.X + RectangleDestination.Width, RectangleDestination.Y + RectangleDestination.Height)))
                        Width = RectangleDestination.Width;
                    else
                        Width = RectangleSource.X + RectangleSource.Width - RectangleDestination.X;

                    Height = RectangleDestination.Y + RectangleDestination.Height - RectangleSource.Y;
                }
                else if (PointInRectangle(RectangleSource, new Point(RectangleDestination.X + RectangleDestination.Width, RectangleDestination.Y)))
                {
                    X = RectangleSource.X;
                    Y = RectangleDestination.Y;

                    if (PointInRectangle(RectangleSource, new Point(RectangleDestination.X + RectangleDestination.Width, RectangleDestination.Y + RectangleDestination.Height)))
                        Height = RectangleDestination.Height;
                    else
                        Height = RectangleSource.Y + RectangleSource.Height - RectangleDestination.Y;

                    Width = RectangleDestination.X + RectangleDestination.Width - RectangleSource.X;
                }
                else if (PointInRectangle(RectangleSource, new Point(RectangleDestination.X + RectangleDestination.Width, RectangleDestination.Y + RectangleDestination.Height)))
                {
                    X = RectangleSource.X;
                    Y = RectangleSource.Y;

                    if (PointInRectangle(RectangleSource, new Point(RectangleDestination.X + RectangleDestination.Width, RectangleDestination.Y)))
                        Height = RectangleDestination.Height;
                    else
                        Height = RectangleDestination.Y + RectangleDestination.Height - RectangleSource.Y;

                    if (PointInRectangle(RectangleSource, new Point(RectangleDestination.X, RectangleDestination.Y + RectangleDestination.Height)))
                        Width = RectangleDestination.Width;
                    else
                        Width = RectangleDestination.X + RectangleDestination.Width - RectangleSource.X;
                }

                // Rectangle accepts negative sizes, so the width and height are clamped here to
                // keep the returned size at zero or above.
                if (Width < 0)
                    Width = 0;

                if (Height < 0)
                    Height = 0;

                Rectangle Rectangle = new Rectangle(X, Y, Width, Height);
                return Rectangle;

            }
            catch (Exception e)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), e, "SAMPLE-CLIENT");
            }
            return new Rectangle(0, 0, 0, 0);
        }

    }
}

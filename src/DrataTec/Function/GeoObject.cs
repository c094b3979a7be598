/*
 * Static plane-geometry helpers for Koords points and for polylines given as ordered point lists,
 * where each pair of neighbouring points forms one segment. The core routine is the distance from
 * a point to a clamped segment. PointOnLine and FindSegmentIndex apply it to every segment, and
 * the list overload of CreatePerpendicularLine uses FindSegmentIndex to choose which segment's
 * direction to follow. The other helpers measure polyline length, walk a distance along a
 * polyline, extend or mirror lines, and classify a line's alignment or which side of it a point
 * lies on. Each method catches its own exceptions, reports them through ErrorF and returns a
 * fallback such as 0, null or an enum value.
 */
using DrataTec.Components;
using DrataTec.Constants;
using System;
using System.Collections.Generic;

namespace DrataTec.Function
{
    internal class GeoObject
    {
        #region "Deklaration"

        private const string cProjectName = "DrataTec.Function";
        private const string cClassName = "GeoObject";

        #endregion "Deklaration"


        #region "Funktionen"

        public GeoObject()
        {
        }

        /// <summary>
        /// Projects pt onto the segment direction and clamps the projection parameter to 0..1 so
        /// the nearest point stays on the segment. It then returns the Euclidean distance to that
        /// point. Example: pt (1,1) and segment (0,0)-(2,0) give dot 2, len_sq 4 and param 0.5, so
        /// the nearest point is (1,0) and the distance is 1.
        /// </summary>
        public static double DistanceFromPointToLine(Koords pt, Koords lineStart, Koords lineEnd)
        {
            double dist = 0;

            try
            {
                double A = pt.X - lineStart.X;
                double B = pt.Y - lineStart.Y;
                double C = lineEnd.X - lineStart.X;
                double D = lineEnd.Y - lineStart.Y;

                double dot = A * C + B * D;
                double len_sq = C * C + D * D;
                // For a zero-length segment param stays at -1, so the clamp below picks lineStart
                // and the result is the distance to that single point.
                double param = -1;
                if (len_sq != 0) //in case of 0 length line
                    param = dot / len_sq;

                double xx, yy;

                if (param < 0)
                {
                    xx = lineStart.X;
                    yy = lineStart.Y;
                }
                else if (param > 1)
                {
                    xx = lineEnd.X;
                    yy = lineEnd.Y;
                }
                else
                {
                    xx = lineStart.X + param * C;
                    yy = lineStart.Y + param * D;
                }

                double dx = pt.X - xx;
                double dy = pt.Y - yy;
                dist = Math.Sqrt(dx * dx + dy * dy);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                dist = 0;
            }

            return dist;
        }

        /// <summary>
        /// Returns true when ptCheck equals a vertex or lies within lineWidth of any segment. The
        /// argument checks throw into this method's own catch, so a null or one-point list is
        /// reported and yields false instead of propagating.
        /// </summary>
        public static bool PointOnLine(List<Koords> LinePoints, Koords ptCheck, int lineWidth)
        {
            try
            {
                if (LinePoints == null) throw new ArgumentNullException("LinePoints");
                if (LinePoints.Count < 2) throw new ArgumentException("Linie muss aus mindestens zwei Punkten bestehen.");

                foreach (Koords X in LinePoints)
                    if (ptCheck.X == X.X & ptCheck.Y == X.Y) return true;

                // The box extremes start at 0, so the widened box always contains the origin as
                // well as every vertex expanded by lineWidth.
                double minX = 0;
                double maxX = 0;
                double minY = 0;
                double maxY = 0;

                foreach (Koords pt in LinePoints)
                {
                    minX = Math.Min(minX, pt.X - lineWidth);
                    maxX = Math.Max(maxX, pt.X + lineWidth);
                    minY = Math.Min(minY, pt.Y - lineWidth);
                    maxY = Math.Max(maxY, pt.Y + lineWidth);
                }

                // A point outside the widened box cannot be within lineWidth of any segment, so it
                // is rejected without per-segment work.
                if ((ptCheck.X < minX || ptCheck.X > maxX) | ptCheck.Y < minY | ptCheck.Y > maxY) return false;

                // Segments are checked in order, and the first one within lineWidth ends the
                // search.
                for (int i = 0; i <= LinePoints.Count - 2; i++)
                {
                    Koords ptAnf = LinePoints[i];
                    Koords ptEnd = LinePoints[i + 1];

                    double distance = DistanceFromPointToLine(ptCheck, ptAnf, ptEnd);

                    if (distance <= lineWidth)
                    {
                        return true;
                    }
                }

                return false;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return false;
            }
        }

        /// <summary>
        /// Compares the absolute X and Y extents, and only a strictly larger X extent counts as
        /// Horizontal. A 45-degree line such as (0,0)-(3,3) and a zero-length line therefore both
        /// give Vertikal.
        /// </summary>
        public static LineAlign LineIsHorizontalVertikal(Koords ptAnf, Koords ptEnd)
        {
            double dx, dy;

            try
            {
                dx = Math.Abs(ptEnd.X - ptAnf.X);
                dy = Math.Abs(ptEnd.Y - ptAnf.Y);
                if (dx > dy)
                {
                    return GeoObject.LineAlign.Horizontal;
                }
                else
                {
                    return GeoObject.LineAlign.Vertikal;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return GeoObject.LineAlign.Horizontal;
            }
        }

        /// <summary>
        /// Compares ptSearch.Y with the line's y at ptSearch.X, taken from ptAnf and the slope m.
        /// Above means a greater Y. Double division does not throw, so a vertical line never
        /// reaches the catch block: its m is infinite, so a point beside it counts as for a very
        /// steep line (left of a rising line is Above), and a point on it is Exact.
        /// </summary>
        public static PointStatus PointAboveBelowLine(Koords ptAnf, Koords ptEnd, Koords ptSearch)
        {
            double m, y;

            try
            {
                // Example: ptAnf (0,0), ptEnd (2,1) and ptSearch (4,3) give m 0.5 and a line y of
                // 2, so the point is Above. When both points coincide, m is NaN, every comparison
                // below is false, and the result is Exact.
                m = (ptEnd.Y - ptAnf.Y) / (ptEnd.X - ptAnf.X);

                y = m * (ptSearch.X - ptAnf.X) + ptAnf.Y;
                if (ptSearch.Y > y)
                {
                    return GeoObject.PointStatus.Above;
                }
                else if (ptSearch.Y < y)
                {
                    return GeoObject.PointStatus.Below;
                }
                else
                {
                    return GeoObject.PointStatus.Exact;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return GeoObject.PointStatus.Above;
            }
        }

        /// <summary>
        /// Finds the point on the polyline nearest to ptSearch by clamping the projection onto each
        /// segment, and keeps the first segment that gives a strictly smaller distance. A list with
        /// fewer than two points returns null. A null list throws on Count and also returns null
        /// through the catch.
        /// </summary>
        public static Koords IntersectionOfLine(List<Koords> Points, Koords ptSearch, ref double MaxLength)
        {
            try
            {
                Koords ptReturn = null;
                double shortestDistance = double.MaxValue;
                double lineLength = 0;
                double dx = 0;
                double dy = 0;
                double t = 0;
                double dotProduct = 0;

                // MaxLength is output only. It is reset here and then grows by the distance from
                // the segment start to the new nearest point each time a closer segment is found.
                MaxLength = 0;

                if (Points.Count > 0)
                {
                    for (int i = 0; i <= Points.Count - 2; i++) // i <= pointCount-2 to avoid indexoutofrange exception in for-loop
                    {
                        Koords ptAnf = Points[i];
                        Koords ptEnd = Points[i + 1];

                        dx = ptEnd.X - ptAnf.X;
                        dy = ptEnd.Y - ptAnf.Y;

                        dotProduct = (ptSearch.X - ptAnf.X) * dx + (ptSearch.Y - ptAnf.Y) * dy;
                        lineLength = dx * dx + dy * dy;

                        // A zero-length segment makes t NaN. The closest point then has NaN
                        // coordinates, and its NaN distance never beats the current best, so that
                        // segment is skipped.
                        t = dotProduct / lineLength;

                        Koords closestPoint;
                        if (t < 0)
                            closestPoint = ptAnf;
                        else if (t > 1)
                            closestPoint = ptEnd;
                        else
                            closestPoint = new Koords(ptAnf.X + t * dx, ptAnf.Y + t * dy);

                        var closestDistance = Math.Sqrt(Math.Pow(ptSearch.X - closestPoint.X, 2) + Math.Pow(ptSearch.Y - closestPoint.Y, 2));
                        if (closestDistance < shortestDistance)
                        {
                            shortestDistance = closestDistance;
                            ptReturn = closestPoint;
                            MaxLength = MaxLength + Math.Sqrt(Math.Pow(ptReturn.X - ptAnf.X, 2) + Math.Pow(ptReturn.Y - ptAnf.Y, 2));
                        }
                    }
                }

                return ptReturn;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return null;
            }
        }

        /// <summary>
        /// Mirrors one end through the other: with bStart, ptStart is reflected through ptEnd;
        /// otherwise ptEnd is reflected through ptStart. Example: (0,0) and (2,1) give (4,2) with
        /// bStart and (-2,-1) without.
        /// </summary>
        public static Koords RotatePoint180(Koords ptStart, Koords ptEnd, bool bStart)
        {
            try
            {
                double dx = ptEnd.X - ptStart.X;
                double dy = ptEnd.Y - ptStart.Y;
                double x, y;

                if (bStart)
                {
                    x = ptEnd.X + dx;
                    y = ptEnd.Y + dy;
                }
                else
                {
                    x = ptStart.X - dx;
                    y = ptStart.Y - dy;
                }

                return new Koords(x, y);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return null;
            }
        }

        /// <summary>
        /// Moves Length along the unit direction from start toward end, measured from ptStart when
        /// bStart is set and from ptEnd otherwise; a negative Length moves backwards. Example:
        /// (0,0), (3,4) and Length 10 give t 2, so the result is (6,8) with bStart and (9,12)
        /// without.
        /// </summary>
        public static Koords ExtendLine(Koords ptStart, Koords ptEnd, bool bStart, double Length)
        {
            try
            {
                double dx = ptEnd.X - ptStart.X;
                double dy = ptEnd.Y - ptStart.Y;
                double lineLength = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
                // For coincident points lineLength is 0 and t is infinite or NaN. Double
                // arithmetic does not throw, so the result has NaN coordinates rather than
                // reaching the catch.
                double t = Length / lineLength;
                double x, y;

                if (bStart)
                {
                    x = ptStart.X + dx * t;
                    y = ptStart.Y + dy * t;
                }
                else
                {
                    x = ptEnd.X + dx * t;
                    y = ptEnd.Y + dy * t;
                }

                return new Koords(x, y);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return null;
            }
        }

        /// <summary>
        /// Returns the point reached after walking Length along the polyline from its first point,
        /// interpolating inside the segment where the running length first reaches Length. Example:
        /// (0,0), (3,4), (3,10) with Length 8 passes the first segment (length 5), then uses 3 of
        /// the second (length 6). The ratio is 0.5, giving (3,7).
        /// </summary>
        public static Koords ExtendPolyLine(List<Koords> points, double Length)
        {
            try
            {
                // These stay at (0,0) when the list is null, has fewer than two points, or Length
                // exceeds the total length, because no segment then sets them.
                double endX = default;
                double endY = default;

                if (points != null)
                {
                    double accumulatedLength = 0;

                    for (int i = 0; i <= points.Count - 2; i++) // i <= pointCount-2 to avoid indexoutofrange exception in for-loop
                    {
                        Koords ptAnf = points[i];
                        Koords ptEnd = points[i + 1];

                        double dx = ptEnd.X - ptAnf.X;
                        double dy = ptEnd.Y - ptAnf.Y;
                        double segmentLength = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));

                        // A negative Length meets this test on the first segment and gives a
                        // negative ratio, which places the point before the first vertex.
                        if (accumulatedLength + segmentLength >= Length)
                        {
                            double remainingLength = Length - accumulatedLength;
                            double segmentRatio = remainingLength / segmentLength;
                            endX = ptAnf.X + dx * segmentRatio;
                            endY = ptAnf.Y + dy * segmentRatio;
                            break;
                        }

                        accumulatedLength += segmentLength;
                    }
                }
                return new Koords(endX, endY);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return null;
            }
        }

        /// <summary>
        /// Sums the Euclidean lengths of consecutive segments; a null, empty or single-point list
        /// gives 0.
        /// </summary>
        public static double GetPolyLineLength(List<Koords> points)
        {
            try
            {
                double totalLength = 0;

                if (points != null)
                {
                    for (int i = 0; i <= points.Count - 2; i++) // i <= pointCount-2 to avoid indexoutofrange exception in for-loop
                    {
                        Koords ptAnf = points[i];
                        Koords ptEnd = points[i + 1];
                        double dx = ptEnd.X - ptAnf.X;
                        double dy = ptEnd.Y - ptAnf.Y;
                        totalLength += Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
                    }
                }
                return totalLength;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return 0;
            }
        }

        /// <summary>
        /// Straight-line distance between two points; if either point is null, the length is 0
        /// instead of an exception.
        /// </summary>
        public static double GetPolyLineLength(Koords ptStart, Koords ptEnd)
        {
            try
            {
                double totalLength = 0;

                if (ptStart != null & ptEnd != null)
                {
                    double dx = ptEnd.X - ptStart.X;
                    double dy = ptEnd.Y - ptStart.Y;
                    totalLength += Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
                }

                return totalLength;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return 0;
            }
        }

        /// <summary>
        /// Returns the index i of the first segment (points[i] to points[i+1]) within a fixed
        /// distance of 1 of pt. If no segment is that close, it returns the last index, Count-2.
        /// That value is -1 for one point and -2 for an empty list, and a null list or an exception
        /// also gives -1.
        /// </summary>
        public static int FindSegmentIndex(List<Koords> points, Koords pt)
        {
            try
            {
                if (points != null)
                {
                    for (int i = 0; i <= points.Count - 2; i++) // i <= pointCount-2 to avoid indexoutofrange exception in for-loop
                    {
                        Koords ptAnf = points[i];
                        Koords ptEnd = points[i + 1];

                        double distance = DistanceFromPointToLine(pt, ptAnf, ptEnd);

                        if (distance <= 1)
                        {
                            return i;
                        }
                    }

                    return points.Count - 2;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
            }

            return -1;
        }

        /// <summary>
        /// Builds the perpendicular at pt on the segment that FindSegmentIndex picks. The idx &gt;
        /// -1 test rules out the -1 and -2 results of short lists, in which case null is returned.
        /// </summary>
        public static GeoLine CreatePerpendicularLine(List<Koords> points, Koords pt, double Length, bool bAbove)
        {
            try
            {
                GeoLine ResultLine = null;

                if (points != null)
                {
                    int idx = GeoObject.FindSegmentIndex(points, pt);
                    if (idx > -1)
                    {
                        Koords ptLineAnf = points[idx];
                        Koords ptLineEnd = points[idx + 1];
                        ResultLine = GeoObject.CreatePerpendicularLine(ptLineAnf, ptLineEnd, pt, Length, bAbove);
                    }
                }

                return ResultLine;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return null;
            }
        }

        /// <summary>
        /// Turns the segment direction into a unit vector and rotates it a quarter turn to get the
        /// normal. It then returns a line from pt of the given Length along that normal; pt does
        /// not need to lie on the segment. Example: segment (0,0)-(1,0), pt (0,0) and Length 5 give
        /// an end of (0,-5) with bAbove and (0,5) without.
        /// </summary>
        public static GeoLine CreatePerpendicularLine(Koords ptStart, Koords ptEnd, Koords pt, double Length, bool bAbove)
        {
            try
            {
                double dx = ptEnd.X - ptStart.X;
                double dy = ptEnd.Y - ptStart.Y;
                // A zero-length segment divides 0 by 0 here, so the normal and the new end point
                // get NaN coordinates instead of raising an exception.
                double lineLength = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dy, 2));
                double px = dx / lineLength;
                double py = dy / lineLength;
                double nx, ny;

                if (bAbove)
                {
                    nx = py;
                    ny = -px;
                }
                else
                {
                    nx = -py;
                    ny = px;
                }

                Koords ptEndNew = new Koords(pt.X + nx * Length, pt.Y + ny * Length);
                GeoLine geoNewLine = new GeoLine(pt, ptEndNew);

                return geoNewLine;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, "S&K-EVRATIX");
                return null;
            }
        }

        #endregion "Funktionen"


        #region "Enumerationen"

        /// <summary>
        /// Horizontal is fixed at 0, so it is the enum's default value as well as the fallback
        /// LineIsHorizontalVertikal returns on error.
        /// </summary>
        public enum LineAlign : int
        {
            Horizontal = 0,
            Vertikal
        }

        public enum PointStatus
        {
            Above,
            Below,
            Exact
        }

        #endregion "Enumerationen"
    }
}

using DrataTec.Constants;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Globalization;

namespace DrataTec.Function
{
    class Datum
    {
        #region Module Informationen
        /// <summary>
        /// cProjectName, cClassName and cTitle are passed to ErrorF.Show in each reporting catch
        /// block, together with the calling method's name from ErrorF.GetCalledMethod, so an error
        /// message names the project, class and method it came from.
        /// </summary>
        private const string cProjectName = "DrataTec.Function";
        private const string cClassName = "Datum";
        private const string cTitle = "MELNOLIO-EVRATIX";
        #endregion

        // '''''''''''''''''''''''''''''''''''''''''''''''''''''''
        // Datumfunktionen
        // '''''''''''''''''''''''''''''''''''''''''''''''''''''''
        public enum DateMethod
        {
            /// <summary>
            /// GetNextDate reads Taeglich as a daily run. strWert holds the time as hours and
            /// minutes separated by a colon, and strWert2 is not read.
            /// </summary>
            Taeglich,
            /// <summary>
            /// For Woechentlich, strWert is a weekday index from 0 for Monday to 6 for Sunday,
            /// which differs from DayOfWeek, where Sunday is 0. strWert2 holds the hours:minutes
            /// time.
            /// </summary>
            Woechentlich,
            /// <summary>
            /// For Monatlich, strWert is the day of the month and strWert2 the hours:minutes time.
            /// A day beyond a month's length is pulled down to 28 in February and to 30 in the
            /// 30-day months.
            /// </summary>
            Monatlich,
            /// <summary>
            /// For Alle, strWert is a number of minutes added to dtSource, and strWert2 is not
            /// read.
            /// </summary>
            Alle
        }

        // Vergleicht 2 Datumswerte
        // Funktion     : CompareDate
        // Aufruf       : CompareDate(tmpDate,tmpDate2)
        // Übergabew.   : tmpDate,tmpDate2
        // Rückgabewert : Integer
        // Datum        : 28.04.2008
        public static int CompareDate(DateTime tmpDate, DateTime tmpDate2)
        {
            // CompareDate rebuilds both values from their year to second fields before comparing,
            // so milliseconds and smaller ticks are dropped and two times within the same second
            // compare as equal. The result is DateTime.CompareTo's negative, zero or positive
            // value. Zero is also what the method returns after an error has been shown, so a
            // caller cannot tell that case from equality.
            DateTime Val_tmpDate;
            DateTime Val_tmpDate2;
            int CompareDate = default;
            try
            {
                Val_tmpDate = new DateTime(tmpDate.Year, tmpDate.Month, tmpDate.Day, tmpDate.Hour, tmpDate.Minute, tmpDate.Second);
                Val_tmpDate2 = new DateTime(tmpDate2.Year, tmpDate2.Month, tmpDate2.Day, tmpDate2.Hour, tmpDate2.Minute, tmpDate2.Second);

                CompareDate = Val_tmpDate.CompareTo(Val_tmpDate2);

                return CompareDate;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return 0;
        }



        // Prüft ob Schaltjahr
        // glIstSchaltJahr(Datum)
        // Datum        : 11.03.2008
        public static bool glIstSchaltJahr(DateTime Datum)
        {
            // glIstSchaltJahr lets DateTime do the calendar arithmetic. In a leap year the day
            // after 28 February is 29 February. In any other year it is 1 March, whose day number
            // reads as 1.
            DateTime SchalttagTmp;

            try
            {
                // DateTime.MinValue is read as "no date given" and replaced by the current moment,
                // so the current year is tested. The quarter, weekday-search, month-length and age
                // helpers below follow the same convention.
                if (DateTime.Compare(Datum, DateTime.MinValue) == 0)
                    Datum = DateTime.Now;

                SchalttagTmp = new DateTime(Datum.Year, 2, 28);
                SchalttagTmp = SchalttagTmp.AddDays(1);

                // The day is formatted as two digits and read back with Conversion.Val, so "29"
                // becomes 29 and "01" becomes 1.
                if (Conversion.Val(SchalttagTmp.ToString("dd")) == 29)
                    return true;
                else
                    return false;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return false;
        }



        /// <summary>
        /// Returns midnight on the first day of Datum's quarter. Integer division maps months 1-3,
        /// 4-6, 7-9 and 10-12 to 0, 1, 2 and 3, and multiplying by three and adding one gives the
        /// quarter's first month. For August, (8 - 1) / 3 = 2 and 2 * 3 + 1 = 7, so the result is 1
        /// July. DateTime.MinValue stands for the current date, and the catch path returns
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime glErsterTagImQuartal(DateTime Datum)
        {
            try
            {
                if (DateTime.Compare(Datum, DateTime.MinValue) == 0)
                    Datum = DateTime.Now;

                return new DateTime(Datum.Year,
                                                                   (Datum.Month - 1) / 3 * 3 + 1,
                                                                   1);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DateTime.MinValue;
        }



        /// <summary>
        /// Finds the quarter's first day with the same formula as glErsterTagImQuartal, moves three
        /// months forward to the next quarter's first day and steps back one day, so month lengths
        /// and leap years come from DateTime. For November, the quarter starts on 1 October, three
        /// months later is 1 January of the next year, and one day back is 31 December. The result
        /// is at midnight, since Datum's time of day is not carried over.
        /// </summary>
        public static DateTime glLetzterTagImQuartal(DateTime Datum)
        {
            DateTime glLetzterTagImQuartalTmp;

            try
            {
                if (DateTime.Compare(Datum, DateTime.MinValue) == 0)
                    Datum = DateTime.Now;
                glLetzterTagImQuartalTmp = new DateTime(Datum.Year, (Datum.Month - 1) / 3 * 3 + 1, 1).AddMonths(3);
                return glLetzterTagImQuartalTmp.AddDays(-1);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DateTime.MinValue;
        }


        /// <summary>
        /// Returns the nearest day with weekday intTDW strictly before Datum and keeps Datum's time
        /// of day. It jumps back to the Sunday of Datum's week (DayOfWeek counts Sunday as 0), adds
        /// the target weekday number, and steps back a further week when that lands on or after
        /// Datum.
        /// </summary>
        public static DateTime glVorherigerTDW(DayOfWeek intTDW, DateTime Datum)
        {
            DateTime glVorherigerTDWTmp;
            DayOfWeek DateTDWTmp;

            try
            {
                if (DateTime.Compare(Datum, DateTime.MinValue) == 0)
                    Datum = DateTime.Now;
                DateTDWTmp = Datum.DayOfWeek; // Aktueller TDW
                // Subtracting the weekday number gives that week's Sunday; a Wednesday (3) goes
                // back three days.
                glVorherigerTDWTmp = Datum.AddDays(-1 * (int)DateTDWTmp);
                glVorherigerTDWTmp = glVorherigerTDWTmp.AddDays((int)intTDW);
                // When Datum's weekday is later than the target, the day found already lies
                // earlier in the same week and is kept; otherwise, including when the two are
                // equal, seven days are taken off. For a Wednesday and target Monday, Sunday plus
                // 1 is the Monday two days earlier and 3 > 1, so nothing more is subtracted. For
                // target Wednesday, 3 > 3 is false, giving the Wednesday one week earlier. IIf
                // returns an object, which Conversion.Val turns into the double AddDays takes.
                return glVorherigerTDWTmp.AddDays(-1 * Conversion.Val(Interaction.IIf((int)DateTDWTmp > (int)intTDW, 0, 7)));
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DateTime.MinValue;
        }



        /// <summary>
        /// Mirror of glVorherigerTDW. It returns the nearest day with weekday number intTDW (0 for
        /// Sunday to 6 for Saturday) strictly after Datum and keeps Datum's time of day. glKWInDat
        /// relies on this strictness by passing the day before the date it wants to include.
        /// </summary>
        public static DateTime glNaechsterTDW(int intTDW, DateTime Datum)
        {
            DateTime glNaechsterTDWTmp;
            DayOfWeek dtTDW;

            try
            {
                if (DateTime.Compare(Datum, DateTime.MinValue) == 0)
                    Datum = DateTime.Now;
                dtTDW = Datum.DayOfWeek; // Aktueller TDW
                glNaechsterTDWTmp = Datum.AddDays(-1 * (int)dtTDW);
                glNaechsterTDWTmp = glNaechsterTDWTmp.AddDays(intTDW);
                // If the target weekday is still ahead in Datum's week, the day found is kept; if
                // it equals or precedes Datum's weekday, a week is added. For a Wednesday (3) and
                // target Friday (5), Sunday plus 5 is two days later and 3 < 5 adds nothing. For
                // target Wednesday, 3 < 3 is false, giving the Wednesday one week later.
                return glNaechsterTDWTmp.AddDays(Conversion.Val(Interaction.IIf((int)dtTDW < intTDW, 0, 7)));
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DateTime.MinValue;
        }



        /// <summary>
        /// Returns midnight of the next anniversary of Datum's month and day. That is the date in
        /// the current year, or in the following year if it is already earlier than now. Datum's
        /// year and time are ignored, and DateTime.MinValue is not replaced here.
        /// </summary>
        public static DateTime glNaechstesJubil(DateTime Datum)
        {
            DateTime DToday;
            DateTime glNaechstesJubilTmp;

            try
            {
                DToday = DateTime.Now;
                // If Datum is 29 February and the current year has no such day, this constructor
                // throws, and the method shows the error and returns DateTime.MinValue.
                glNaechstesJubilTmp = new DateTime(DToday.Year, Datum.Month, Datum.Day);
                // The candidate is at midnight while DateTime.Now carries the time of day. An
                // anniversary falling today therefore counts as past from the first tick after
                // midnight, and next year's date is returned. AddYears turns 29 February into 28
                // February when the following year is not a leap year.
                if (DateTime.Compare(glNaechstesJubilTmp, DateTime.Now) < 0)
                    glNaechstesJubilTmp = glNaechstesJubilTmp.AddYears(1);

                return glNaechstesJubilTmp;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DateTime.MinValue;
        }



        /// <summary>
        /// Returns midnight of the intN-th occurrence of weekday intTDW in Datum's month, and
        /// returns Datum unchanged when intN is below 1. The loop walks from the 1st to the first
        /// matching day in at most six steps, then whole weeks are added.
        /// </summary>
        public DateTime glNterWochentag(DateTime Datum, int intN, DayOfWeek intTDW)
        {
            DateTime glNterWochentagTmp;

            try
            {
                if (intN < 1)
                    return Datum;
                glNterWochentagTmp = new DateTime(Datum.Year, Datum.Month, 1);
                while (glNterWochentagTmp.DayOfWeek != intTDW)
                    glNterWochentagTmp = glNterWochentagTmp.AddDays(1);

                // In a month starting on a Thursday, looking for the second Monday, the loop stops
                // on the 5th and (2 - 1) * 7 more days gives the 12th. Nothing keeps intN inside
                // the month, so asking for a fifth Monday in a month with four yields a date in
                // the following month.
                glNterWochentagTmp = glNterWochentagTmp.AddDays((intN - 1) * 7);
                return glNterWochentagTmp;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DateTime.MinValue;
        }



        /// <summary>
        /// Only Saturday and Sunday return true; every other weekday returns false.
        /// </summary>
        public bool glIstWochenende(DateTime Datum) // Prüft ob Wochenende
        {
            try
            {
                switch (Datum.DayOfWeek)
                {
                    case DayOfWeek.Sunday:
                    case DayOfWeek.Saturday:
                        return true;
                    default:
                        return false;
                }
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return false;
        }



        /// <summary>
        /// Counts the days in Datum's month by going to the 1st, forward one month and back one
        /// day, then reading the day number. For February in a leap year this lands on 29 February
        /// and returns 29. DateTime.MinValue stands for the current month.
        /// </summary>
        public int glAnzTageImMonat(DateTime Datum) // Liefert Anz Tage im gegebenen Monat
        {
            DateTime Tmp;

            try
            {
                if (DateTime.Compare(Datum, DateTime.MinValue) == 0)
                    Datum = DateTime.Now;
                Tmp = new DateTime(Datum.Year, Datum.Month, 1);
                Tmp = Tmp.AddMonths(1);
                Tmp = Tmp.AddDays(-1);
                return Tmp.Day;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return 0;
        }



        /// <summary>
        /// Counts how often weekday intTDW (Sunday by default) occurs in Datum's month, which for
        /// any of the seven weekdays is 4 or 5. The first loop finds the first such day and the
        /// second steps a week at a time until the month changes. A 31-day month starting on a
        /// Sunday has Sundays on the 1st, 8th, 15th, 22nd and 29th, so the result is 5. Here
        /// DateTime.MinValue is not replaced by the current date.
        /// </summary>
        public int glAnzTDWImMonat(DateTime Datum, DayOfWeek intTDW = DayOfWeek.Sunday)
        {
            int intMonth;
            DateTime Tmp;
            int intAnz;

            try
            {
                // intMonth holds the starting month, because Tmp moves past the month's end and
                // that change ends the counting loop.
                intMonth = Datum.Month;
                Tmp = new DateTime(Datum.Year, Datum.Month, 1);
                while (Tmp.DayOfWeek != intTDW)
                    Tmp = Tmp.AddDays(1);
                intAnz = 0;
                while (Tmp.Month == intMonth)
                {
                    intAnz += 1;
                    Tmp = Tmp.AddDays(7);
                }
                return intAnz;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return 0;
        }



        /// <summary>
        /// Turns a DayOfWeek into its German name. If intLen is above 0, Strings.Left cuts the name
        /// to that many characters, so Monday with intLen 2 gives "Mo", and a length beyond the
        /// name keeps it whole. A value outside the seven days leaves the empty string.
        /// DayOfWeekToString is a static method with the same mapping.
        /// </summary>
        public string glTDWInStr(DayOfWeek intTDW = DayOfWeek.Sunday, int intLen = 0)
        {
            string strTmp;

            try
            {
                strTmp = "";
                switch (intTDW)
                {
                    case DayOfWeek.Sunday:
                        {
                            strTmp = "Sonntag";
                            break;
                        }

                    case DayOfWeek.Thursday:
                        {
                            strTmp = "Donnerstag";
                            break;
                        }

                    case DayOfWeek.Tuesday:
                        {
                            strTmp = "Dienstag";
                            break;
                        }

                    case DayOfWeek.Wednesday:
                        {
                            strTmp = "Mittwoch";
                            break;
                        }

                    case DayOfWeek.Saturday:
                        {
                            strTmp = "Samstag";
                            break;
                        }

                    case DayOfWeek.Monday:
                        {
                            strTmp = "Montag";
                            break;
                        }

                    case DayOfWeek.Friday:
                        {
                            strTmp = "Freitag";
                            break;
                        }
                }

                // intLen 0, the default, and negative values leave the full name.
                if (intLen > 0)
                    strTmp = Strings.Left(strTmp, intLen);

                return strTmp;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return "";
        }



        /// <summary>
        /// Maps month numbers 1 to 12 to three-letter German abbreviations such as "Mai", "Okt" and
        /// "Dez"; any other number returns an empty string.
        /// </summary>
        public static string ConvertMonthShortText(int intMonth)
        {
            string strTmp;

            try
            {
                strTmp = "";
                switch (intMonth)
                {
                    case 1:
                        {
                            strTmp = "Jan";
                            break;
                        }

                    case 2:
                        {
                            strTmp = "Feb";
                            break;
                        }

                    case 3:
                        {
                            strTmp = "Mar";
                            break;
                        }

                    case 4:
                        {
                            strTmp = "Apr";
                            break;
                        }

                    case 5:
                        {
                            strTmp = "Mai";
                            break;
                        }

                    case 6:
                        {
                            strTmp = "Jun";
                            break;
                        }

                    case 7:
                        {
                            strTmp = "Jul";
                            break;
                        }

                    case 8:
                        {
                            strTmp = "Aug";
                            break;
                        }

                    case 9:
                        {
                            strTmp = "Sep";
                            break;
                        }

                    case 10:
                        {
                            strTmp = "Okt";
                            break;
                        }
                    case 11:
                        {
                            strTmp = "Nov";
                            break;
                        }

                    case 12:
                        {
                            strTmp = "Dez";
                            break;
                        }
                }

                return strTmp;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return "";
        }



        /// <summary>
        /// Static form of glTDWInStr with the same names and the same intLen truncation.
        /// GetDateDiffByNow calls it to name the weekday of a date that lies less than a week back.
        /// </summary>
        public static string DayOfWeekToString(DayOfWeek intTDW = DayOfWeek.Sunday, int intLen = 0)
        {
            string DayOfWeekToStringTmp;

            try
            {
                DayOfWeekToStringTmp = "";
                switch (intTDW)
                {
                    case DayOfWeek.Sunday:
                        {
                            DayOfWeekToStringTmp = "Sonntag";
                            break;
                        }

                    case DayOfWeek.Thursday:
                        {
                            DayOfWeekToStringTmp = "Donnerstag";
                            break;
                        }

                    case DayOfWeek.Tuesday:
                        {
                            DayOfWeekToStringTmp = "Dienstag";
                            break;
                        }

                    case DayOfWeek.Wednesday:
                        {
                            DayOfWeekToStringTmp = "Mittwoch";
                            break;
                        }

                    case DayOfWeek.Saturday:
                        {
                            DayOfWeekToStringTmp = "Samstag";
                            break;
                        }

                    case DayOfWeek.Monday:
                        {
                            DayOfWeekToStringTmp = "Montag";
                            break;
                        }

                    case DayOfWeek.Friday:
                        {
                            DayOfWeekToStringTmp = "Freitag";
                            break;
                        }
                }

                if (intLen > 0)
                    DayOfWeekToStringTmp = Strings.Left(DayOfWeekToStringTmp, intLen);

                return DayOfWeekToStringTmp;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return "";
        }



        /// <summary>
        /// Reads a German weekday name back into a DayOfWeek. Only the first two characters count,
        /// upper-cased, so "mittwoch", "Mi" and "MIT" all give Wednesday, and these two-letter
        /// prefixes are distinct for the seven names. Text matching none of them, such as a single
        /// letter, falls to the default and returns Monday, which a caller cannot tell apart from a
        /// real Monday.
        /// </summary>
        public DayOfWeek glStrInTDW(string strTDW)
        {
            string strTmp;
            DayOfWeek glStrInTDWTmp;

            try
            {
                strTmp = Strings.UCase(Strings.Left(strTDW, 2));
                switch (strTmp ?? "")
                {
                    case "SO":
                        {
                            glStrInTDWTmp = DayOfWeek.Sunday;
                            break;
                        }

                    case "MO":
                        {
                            glStrInTDWTmp = DayOfWeek.Monday;
                            break;
                        }

                    case "DI":
                        {
                            glStrInTDWTmp = DayOfWeek.Tuesday;
                            break;
                        }

                    case "MI":
                        {
                            glStrInTDWTmp = DayOfWeek.Wednesday;
                            break;
                        }

                    case "DO":
                        {
                            glStrInTDWTmp = DayOfWeek.Thursday;
                            break;
                        }

                    case "FR":
                        {
                            glStrInTDWTmp = DayOfWeek.Friday;
                            break;
                        }

                    case "SA":
                        {
                            glStrInTDWTmp = DayOfWeek.Saturday;
                            break;
                        }

                    default:
                        {
                            glStrInTDWTmp = DayOfWeek.Monday;
                            break;
                        }
                }

                return glStrInTDWTmp;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DayOfWeek.Monday;
        }



        /// <summary>
        /// Returns the number of completed years between Geburtstag and Datum, where
        /// DateTime.MinValue for Datum means now. The month difference counts only year and month
        /// numbers, then it is divided by 12 and floored. This overcounts by one only when Datum
        /// falls in the birth month before the birthday, and the check below removes that year.
        /// </summary>
        public static int glAlter(DateTime Geburtstag, DateTime Datum)
        {
            int glAlterTmp;
            int intMonth;

            try
            {
                if (DateTime.Compare(Datum, DateTime.MinValue) == 0)
                    Datum = DateTime.Now;
                // Math.Floor rather than a plain cast rounds a negative month count, from a Datum
                // before the birth date, downwards.
                glAlterTmp = (int)Math.Floor(DateAndTime.DateDiff(DateInterval.Month, Geburtstag, Datum, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) / 12.0D);
                intMonth = DateAndTime.DatePart(DateInterval.Month, Geburtstag, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                if (intMonth == DateAndTime.DatePart(DateInterval.Month, Datum, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1))
                {
                    // Born on 20 May with a reference date of 10 May thirty years later, 360
                    // months give 30; the months match and 20 > 10, so the result is 29. On the
                    // 20th itself the days are equal and 30 stands.
                    if (DateAndTime.DatePart(DateInterval.Day, Geburtstag, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1) > DateAndTime.DatePart(DateInterval.Day, Datum, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1))
                        glAlterTmp -= 1;
                }

                return glAlterTmp;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return 0;
        }



        /// <summary>
        /// Tests whether Convert.ToDateTime can parse strDate under the current culture, and any
        /// exception from the parse gives false. Unlike the other helpers the catch shows nothing,
        /// so rejected input produces no message.
        /// </summary>
        public static bool glIsDate(string strDate)
        {
            DateTime dtTmp;

            try
            {
                dtTmp = Convert.ToDateTime(strDate);
                return true;
            }

            catch (Exception ex)
            {
            }

            return false;
        }



        /// <summary>
        /// Returns Datum's week number using the current culture's calendar, week rule and first
        /// day of the week, so the same date can get different numbers under different regional
        /// settings. glKWInDat below starts weeks on Monday and counts from the week containing 1
        /// January whatever the culture is.
        /// </summary>
        public static int glDatInKW(DateTime Datum)
        {
            CultureInfo CI;

            try
            {
                // The CultureInfo built from the current culture's name supplies the Calendar, the
                // CalendarWeekRule and the FirstDayOfWeek passed to GetWeekOfYear.
                CI = new CultureInfo(CultureInfo.CurrentCulture.Name);
                return CI.Calendar.GetWeekOfYear(Datum, CI.DateTimeFormat.CalendarWeekRule, CI.DateTimeFormat.FirstDayOfWeek);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return 0;
        }



        /// <summary>
        /// Returns the date of weekday intTagDerWoche (Monday by default) in week intKW of intJahr,
        /// and an intJahr of 0 means the current year. Week 1 is the Monday-to-Sunday week
        /// containing 1 January, so it can start in the previous December. The result is at
        /// midnight.
        /// </summary>
        public static DateTime glKWInDat(int intKW, int intJahr = 0, DayOfWeek intTagDerWoche = DayOfWeek.Monday)
        {
            int I;
            DateTime Tmp;

            try
            {
                if (intJahr == 0)
                    intJahr = DateTime.Now.Year;

                I = DateAndTime.Weekday(new DateTime(intJahr, 1, 1), FirstDayOfWeek.Monday) - 1;
                // When 1 January is a Wednesday, Weekday gives 3 and I = 2. For week 1, I = 0 - 2
                // = -2, so Tmp is the Monday two days earlier, 30 December of the previous year.
                // For week 3, I = 14 - 2 = 12, so Tmp is the Monday on 13 January.
                I = (intKW - 1) * 7 - I;
                Tmp = new DateTime(intJahr, 1, 1).AddDays(I);
                // glNaechsterTDW returns a day strictly after the Sunday before Tmp. For Monday,
                // the example above gives 30 December; for Tuesday it gives 31 December.
                Tmp = glNaechsterTDW((int)intTagDerWoche, Tmp.AddDays(-1));
                // For Sunday, the strict search from the day before Tmp passes that Sunday over
                // and lands on Tmp plus 6, the Sunday that closes the Monday-based week.
                return Tmp;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Returns midnight of the next day with weekday day, counted from today. With bNext the
        /// count starts tomorrow, so today is excluded and the result is 1 to 7 days ahead; without
        /// it the result is 0 to 6 days ahead and can be today.
        /// </summary>
        public static DateTime GetNextWeek(DayOfWeek day, bool bNext)
        {
            DateTime Next;
            int offsetDays;

            try
            {
                Next = DateTime.Today;

                // wenn man -Wochentags- berechnen soll, dann aber erst mal zum nächsten Tag bis Mitternacht springen
                if (bNext)
                {
                    Next = Next.AddDays(1); // springen Sie erst mal zum nächsten Tag
                }

                // Adding 7 before the modulo keeps the value non-negative, since C#'s % keeps the
                // sign of its left operand. If tomorrow is Tuesday (2) and day is Monday (1), (1 -
                // 2 + 7) % 7 = 6, giving the Monday a week from today. From a Friday (5) without
                // bNext, Monday gives (1 - 5 + 7) % 7 = 3.
                offsetDays = ((int)day - (int)Next.DayOfWeek + 7) % 7;
                return Next.AddDays(offsetDays);
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Returns midnight of the next date after today that falls on day of the month day. If the
        /// month lacks that day, it is capped at 28 for February and 30 for the 30-day months, with
        /// no leap-year case. If today is before day, this month is used; otherwise the following
        /// month is. On 31 March with day 31, 31 &lt; 31 is false, so the result is 30 April. A day
        /// the constructor rejects, such as 0, makes it throw; the error is shown and
        /// DateTime.MinValue returned, which is the only way to reach the final return.
        /// </summary>
        public static DateTime GetNextMonth(int day)
        {
            DateTime today;

            try
            {
                // DateTime.Today has a zero time, so the Hour, Minute and Second passed on below
                // are all zero. GetNextDate then puts its own time on the date.
                today = DateTime.Today;

                // Prüfung welcher Monat
                switch (today.Month)
                {
                    // January: a day still ahead this month is used as it is; otherwise February
                    // follows, where any day above 28 becomes the 28th.
                    case 1:
                        // Prüfung ob Datum größer
                        if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                        else
                        {
                            // Prüfung ob Datum unterschreitung von 28
                            if (day > 28) return new DateTime(today.Year, (today.Month + 1), 28, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        break;
                    // February: a day above 28 gives the 28th this month while today is before it,
                    // and otherwise that day in March. Smaller days behave as in the other months.
                    case 2:
                        // Prüfung ob 28 überschritten wurde
                        if (day > 28)
                        {
                            // Prüfung ob heute schon der 28 auf größer ist
                            if (today.Day < 28) return new DateTime(today.Year, today.Month, 28, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        else
                        {
                            // Prüfung ob heute kleiner als der richtige Tag ist
                            if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        break;
                    // March, May, August and October use this pattern: each is followed by a
                    // 30-day month, so a fallback day of 31 becomes the 30th.
                    case 3:
                        // Prüfung ob Datum größer
                        if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                        else
                        {
                            // Prüfung ob Datum unterschreitung von 30
                            if (day > 30) return new DateTime(today.Year, (today.Month + 1), 30, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        break;
                    // April, June, September and November have 30 days. A day of 31 is served as
                    // the 30th of this month while today is before it, and otherwise as the 31st
                    // of the following 31-day month.
                    case 4:
                        // Prüfung ob 30 überschritten wurde
                        if (day > 30)
                        {
                            // Prüfung ob heute schon der 30 größer ist
                            if (today.Day < 30) return new DateTime(today.Year, today.Month, 30, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        else
                        {
                            // Prüfung ob heute kleiner als der richtige Tag ist
                            if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        break;
                    case 5:
                        // Prüfung ob Datum größer
                        if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                        else
                        {
                            if (day > 30) return new DateTime(today.Year, (today.Month + 1), 30, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        break;
                    case 6:
                        // Prüfung ob 30 überschritten wurde
                        if (day > 30)
                        {
                            // Prüfung ob heute schon der 30 größer ist
                            if (today.Day < 30) return new DateTime(today.Year, today.Month, 30, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        else
                        {
                            // Prüfung ob heute kleiner als der richtige Tag ist
                            if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        break;
                    // July is followed by 31-day August, so the next-month date needs no cap.
                    case 7:
                        // Prüfung ob Datum größer
                        if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                        else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);

                        break;
                    case 8:
                        // Prüfung ob Datum größer
                        if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                        else
                        {
                            // Prüfung ob Datum unterschreitung von 30
                            if (day > 30) return new DateTime(today.Year, (today.Month + 1), 30, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        break;
                    case 9:
                        // Prüfung ob 30 überschritten wurde
                        if (day > 30)
                        {
                            // Prüfung ob heute schon der 30 größer ist
                            if (today.Day < 30) return new DateTime(today.Year, today.Month, 30, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        else
                        {
                            // Prüfung ob heute kleiner als der richtige Tag ist
                            if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        break;
                    case 10:
                        // Prüfung ob Datum größer
                        if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                        else
                        {
                            // Prüfung ob Datum unterschreitung von 30
                            if (day > 30) return new DateTime(today.Year, (today.Month + 1), 30, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        break;
                    case 11:
                        // Prüfung ob 30 Überschritten wurde
                        if (day > 30)
                        {
                            // Prüfung ob heute schon der 30 größer ist
                            if (today.Day < 30) return new DateTime(today.Year, today.Month, 30, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        else
                        {
                            // Prüfung ob heute kleiner als der richtige Tag ist
                            if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                            else return new DateTime(today.Year, (today.Month + 1), day, today.Hour, today.Minute, today.Second);
                        }
                        break;
                    // December rolls over to January of the next year, which has 31 days, so no
                    // cap is applied.
                    case 12:
                        // Prüfung ob heute kleiner als der richtige Tag ist
                        if (today.Day < day) return new DateTime(today.Year, today.Month, day, today.Hour, today.Minute, today.Second);
                        else return new DateTime(today.Year + 1, 1, day, today.Hour, today.Minute, today.Second);

                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DateTime.MinValue;
        }

        // Berechnet das nächste gültige Datum
        // Funktion     : GetNextDate
        // Aufruf       : GetNextDate(dMethod, dtSource, strWert, strWert2)
        // Übergabew.   : dMethod, dtSource, strWert, strWert2
        // Rückgabewert : DateTime
        // Datum        : 11.03.2008
        public static DateTime GetNextDate(DateMethod dMethod, DateTime dtSource, string strWert, string strWert2)
        {
            // Computes the next start time of a scheduled job from one DateMethod rule, comparing
            // dtSource with today's slot and the current minute. In the daily, weekly and monthly
            // branches, today's slot is built if today is a run day. If dtSource is already later
            // than that slot, the next run day is used; otherwise today's slot is returned, even
            // when the current minute has passed it. Later weekly and monthly run days come from
            // GetNextWeek and GetNextMonth, with the hours and minutes then set on them. A parse
            // or range error is shown and DateTime.MinValue returned.
            DateTime dtReturn = new DateTime();
            // new DayOfWeek() is Sunday (0), and dayWeek keeps that value when the weekly index is
            // outside 0 to 6.
            DayOfWeek dayWeek = new DayOfWeek();

            bool bStartDiff;
            DateTime dtStart;
            DateTime dtNowTimeSpan;
            string[] strSplit;
            DateTime dtStartDif;

            try
            {
                bStartDiff = false;

                dtStart = dtSource;
                // The current time cut to the minute, matching the slots built below, which also
                // have zero seconds, so leftover seconds do not tip a comparison.
                dtNowTimeSpan = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, 0);
                switch (dMethod)
                {
                    case DateMethod.Taeglich:
                        // strWert has to hold hours and minutes separated by a colon, such as
                        // "08:30". Without a colon strSplit[1] does not exist, and the resulting
                        // exception ends in DateTime.MinValue.
                        strSplit = strWert.Split(':');
                        // Today's slot: with strWert "08:30" it is today at 08:30:00.
                        dtReturn = new DateTime(dtNowTimeSpan.Year, dtNowTimeSpan.Month, dtNowTimeSpan.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                        // Ist der Autostart am gleichen Tag
                        if ((dtStart.Year == dtNowTimeSpan.Year) & (dtStart.Month == dtNowTimeSpan.Month) & (dtStart.Day == dtNowTimeSpan.Day))
                        {
                            // Prüfen ob die Abfragezeit schon über die Startzeit ist
                            if (DateTime.Compare(dtStart, dtReturn) > 0)
                            {
                                // Datum = Tomorow
                                dtReturn = dtStart.AddDays(1);
                                // dtStart already lies past today's slot, so the run moves to the
                                // next day at the same time; dtStart at 09:00 with a slot at 08:30
                                // gives tomorrow at 08:30. The comparison is strict, so a dtStart
                                // exactly on the slot stays today.
                                dtReturn = new DateTime(dtReturn.Year, dtReturn.Month, dtReturn.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                            }
                            else
                            {
                                // prüfen ob die Abfragezeit schon über die Startzeit ist, wenn wir langsamer sind wie der Aktualisierungsball
                                if (DateTime.Compare(dtNowTimeSpan, dtReturn) > 0)
                                {
                                    // The current minute is past the slot but dtStart is not, so
                                    // the slot itself, already in the past, is returned at once.
                                    dtStartDif = new DateTime(dtNowTimeSpan.Year, dtNowTimeSpan.Month, dtNowTimeSpan.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                                    return dtStartDif;
                                }

                                // Datum = Today
                                dtReturn = dtNowTimeSpan;
                                // Here the slot is still ahead of both dtStart and the current
                                // minute, and today's slot is the result.
                                dtReturn = new DateTime(dtReturn.Year, dtReturn.Month, dtReturn.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                            }
                        }
                        else
                        {
                            // Prüfen ob die Abfragezeit schon über die Startzeit ist, wenn wir langsamer sind wie der Aktualisierungsball
                            if (DateTime.Compare(dtNowTimeSpan, dtReturn) > 0)
                            {
                                // dtStart lies on another day, so only the current time is
                                // checked, and a slot that has already passed today is returned as
                                // it is.
                                dtStartDif = new DateTime(dtNowTimeSpan.Year, dtNowTimeSpan.Month, dtNowTimeSpan.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                                return dtStartDif;
                            }
                            // Datum = Today
                            dtReturn = dtNowTimeSpan;
                            dtReturn = new DateTime(dtReturn.Year, dtReturn.Month, dtReturn.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                        }
                        break;
                    case DateMethod.Woechentlich:
                        // Conversions.ToInteger parses the weekday index; text that is not a
                        // number throws and ends in DateTime.MinValue.
                        switch (Conversions.ToInteger(strWert))
                        {
                            case 0:
                                {
                                    dayWeek = DayOfWeek.Monday;
                                    break;
                                }

                            case 1:
                                {
                                    dayWeek = DayOfWeek.Tuesday;
                                    break;
                                }

                            case 2:
                                {
                                    dayWeek = DayOfWeek.Wednesday;
                                    break;
                                }

                            case 3:
                                {
                                    dayWeek = DayOfWeek.Thursday;
                                    break;
                                }

                            case 4:
                                {
                                    dayWeek = DayOfWeek.Friday;
                                    break;
                                }

                            case 5:
                                {
                                    dayWeek = DayOfWeek.Saturday;
                                    break;
                                }

                            case 6:
                                {
                                    dayWeek = DayOfWeek.Sunday;
                                    break;
                                }
                        }

                        // The weekly rule takes its time from strWert2, because strWert holds the
                        // weekday index.
                        strSplit = strWert2.Split(':');
                        // Ist heute der Starttag
                        if (dtNowTimeSpan.DayOfWeek == dayWeek)
                        {
                            // Today is the run day, so today's slot is built and then checked
                            // against dtStart and the current minute, as in the daily branch.
                            dtReturn = new DateTime(dtNowTimeSpan.Year, dtNowTimeSpan.Month, dtNowTimeSpan.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                            // Prüfen ob die Abfragezeit schon über die Startzeit ist
                            if (DateTime.Compare(dtStart, dtReturn) > 0)
                            {
                                // dtStart is past today's slot, so the weekday is searched from
                                // tomorrow on, which gives the same weekday seven days later, and
                                // the time is set on it.
                                dtReturn = GetNextWeek(dayWeek, true);
                                dtReturn = new DateTime(dtReturn.Year, dtReturn.Month, dtReturn.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                            }
                            else
                            {
                                // Prüfen ob die Abfragezeit schon über die Startzeit ist, wenn wir langsamer sind wie der Aktualisierungsball
                                if (DateTime.Compare(dtNowTimeSpan, dtReturn) > 0)
                                {
                                    dtStartDif = new DateTime(dtNowTimeSpan.Year, dtNowTimeSpan.Month, dtNowTimeSpan.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                                    return dtStartDif;
                                }
                                dtReturn = dtNowTimeSpan;
                                dtReturn = new DateTime(dtReturn.Year, dtReturn.Month, dtReturn.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                            }
                        }
                        else
                        {
                            // Today is not the run day, so GetNextWeek, without skipping today,
                            // finds the next one within six days, and strWert2's time is set on
                            // its midnight date.
                            dtReturn = GetNextWeek(dayWeek, false);
                            dtReturn = new DateTime(dtReturn.Year, dtReturn.Month, dtReturn.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                        }
                        break;
                    case DateMethod.Monatlich:
                        // The monthly rule also reads its time from strWert2, while strWert holds
                        // the day of the month.
                        strSplit = strWert2.Split(':');

                        bStartDiff = false;
                        // bStartDiff marks today as the run day. The day from strWert is compared
                        // with today's day number. In February a value above 28 matches the 28th,
                        // and in the 30-day months a value above 30 matches the 30th, the same
                        // caps GetNextMonth applies. So strWert "31" matches on 30 April and on 28
                        // February.
                        switch (dtNowTimeSpan.Month)
                        {
                            case 1:
                                {
                                    if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                        bStartDiff = true;
                                    break;
                                }

                            case 2:
                                {
                                    // Because February is capped at 28, 29 February is never a run
                                    // day for values above 28, even in a leap year.
                                    if (Conversions.ToInteger(strWert) > 28)
                                    {
                                        if (dtNowTimeSpan.Day == 28)
                                            bStartDiff = true;
                                    }
                                    else
                                    {
                                        if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                            bStartDiff = true;
                                    }

                                    break;
                                }

                            case 3:
                                {
                                    if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                        bStartDiff = true;
                                    break;
                                }

                            case 4:
                                {
                                    if (Conversions.ToInteger(strWert) > 30)
                                    {
                                        if (dtNowTimeSpan.Day == 30)
                                            bStartDiff = true;
                                    }
                                    else
                                    {
                                        if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                            bStartDiff = true;
                                    }

                                    break;
                                }

                            case 5:
                                {
                                    if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                        bStartDiff = true;
                                    break;
                                }

                            case 6:
                                {
                                    if (Conversions.ToInteger(strWert) > 30)
                                    {
                                        if (dtNowTimeSpan.Day == 30)
                                            bStartDiff = true;
                                    }
                                    else
                                    {
                                        if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                            bStartDiff = true;
                                    }

                                    break;
                                }

                            case 7:
                                {
                                    if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                        bStartDiff = true;
                                    break;
                                }

                            case 8:
                                {
                                    if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                        bStartDiff = true;
                                    break;
                                }

                            case 9:
                                {
                                    if (Conversions.ToInteger(strWert) > 30)
                                    {
                                        if (dtNowTimeSpan.Day == 30)
                                            bStartDiff = true;
                                    }
                                    else
                                    {
                                        if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                            bStartDiff = true;
                                    }

                                    break;
                                }

                            case 10:
                                {
                                    if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                        bStartDiff = true;
                                    break;
                                }

                            case 11:
                                {
                                    if (Conversions.ToInteger(strWert) > 30)
                                    {
                                        if (dtNowTimeSpan.Day == 30)
                                            bStartDiff = true;
                                    }
                                    else
                                    {
                                        if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                            bStartDiff = true;
                                    }

                                    break;
                                }

                            case 12:
                                {
                                    if (dtNowTimeSpan.Day == Conversions.ToInteger(strWert))
                                        bStartDiff = true;
                                    break;
                                }
                        }

                        // When today is the run day, the same three-way choice as in the daily
                        // branch follows: the next run day, the passed slot, or today's slot still
                        // ahead.
                        if (bStartDiff)
                        {
                            bStartDiff = false;

                            dtReturn = new DateTime(dtNowTimeSpan.Year, dtNowTimeSpan.Month, dtNowTimeSpan.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                            // Prüfen ob die Abfragezeit schon über die Startzeit ist
                            if (DateTime.Compare(dtStart, dtReturn) > 0)
                            {
                                // dtStart is past today's slot. Since today's day already matches,
                                // GetNextMonth returns the matching day in the following month,
                                // capped where needed, and the time is set on it.
                                dtReturn = GetNextMonth(Conversions.ToInteger(strWert));
                                dtReturn = new DateTime(dtReturn.Year, dtReturn.Month, dtReturn.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                            }
                            else
                            {
                                // Prüfen ob die Abfragezeit schon über die Startzeit ist, wenn wir langsamer sind wie der Aktualisierungsball
                                if (DateTime.Compare(dtNowTimeSpan, dtReturn) > 0)
                                {
                                    dtStartDif = new DateTime(dtNowTimeSpan.Year, dtNowTimeSpan.Month, dtNowTimeSpan.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                                    return dtStartDif;
                                }

                                dtReturn = dtNowTimeSpan;
                                dtReturn = new DateTime(dtReturn.Year, dtReturn.Month, dtReturn.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                            }
                        }
                        else
                        {
                            // Today is not the run day, so GetNextMonth gives the next matching
                            // date, this month if still ahead or else the next, and strWert2's
                            // time is set on it.
                            dtReturn = GetNextMonth(Conversions.ToInteger(strWert));
                            dtReturn = new DateTime(dtReturn.Year, dtReturn.Month, dtReturn.Day, Conversions.ToInteger(strSplit[0]), Conversions.ToInteger(strSplit[1]), 0);
                        }

                        break;
                    case DateMethod.Alle:
                        // Alle adds the minutes to dtSource itself, not to the current time, so
                        // dtSource's seconds carry over: 10:00:15 with strWert "15" gives
                        // 10:15:15. A non-numeric strWert throws and ends in DateTime.MinValue.
                        dtReturn = dtSource;
                        dtReturn = dtReturn.AddMinutes(Conversions.ToInteger(strWert));
                        break;
                }

                return dtReturn;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return DateTime.MinValue;
        }


        #region DateDiff Functions

        // Berechnet die Datumsdifferenz an die das Datum übergeben wird
        // Funktion     : GetDateDiffByNow
        // Aufruf       : GetDateDiffByNow(DateTime, Mode, bFullDate)
        // Übergabew.   : DateTime, Mode, bFullDate
        // Rückgabewert : String
        // Datum        : 16.09.2008
        public static string GetDateDiffByNow(DateTime DateTime, DateDiffMode Mode, bool bFullDate = false)
        {
            // Describes in German how far the DateTime parameter lies from now. Differences come
            // from Visual Basic's DateDiff taken from the parameter to now, so past moments count
            // positive. Mode fixes the unit, and Auto picks the largest unit with a non-zero
            // difference. Only a count of exactly 1 takes the singular ("1 Tag"); every other
            // count, including 0, takes the dative plural ("3 Tagen"). With bFullDate, Auto writes
            // days and longer as day words or dates instead of counts.
            int dDateDiff;
            string sDateDiff;
            DateTime Now;
            string DateDiffByNowTmp;

            try
            {
                dDateDiff = 0;
                sDateDiff = "";
                // DateTime.Now here reads the static clock property; everywhere else in the
                // method, DateTime means the parameter, which carries the same name as its type.
                Now = DateTime.Now;

                switch (Mode)
                {
                    case DateDiffMode.Auto:
                        // The year difference compares year numbers alone, so 31 December against
                        // 1 January of the next year already gives 1 and the text "1 Jahr"; months
                        // are counted the same way.
                        dDateDiff = (int)DateAndTime.DateDiff(DateInterval.Year, DateTime, Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                        // Each zero moves one unit finer, from years to months, days, hours,
                        // minutes and seconds, and the first non-zero value is the one turned into
                        // text.
                        if (dDateDiff == 0)
                        {
                            dDateDiff = (int)DateAndTime.DateDiff(DateInterval.Month, DateTime, Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                            if (dDateDiff == 0)
                            {
                                dDateDiff =
                                    (int)DateAndTime.DateDiff(DateInterval.Day, DateTime, Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                                if (dDateDiff == 0)
                                {
                                    dDateDiff =
                                        (int)DateAndTime.DateDiff(DateInterval.Hour, DateTime, Now, FirstDayOfWeek.Sunday,
                                                                   FirstWeekOfYear.Jan1);
                                    if (dDateDiff == 0)
                                    {
                                        dDateDiff =
                                            (int)DateAndTime.DateDiff(DateInterval.Minute, DateTime, Now, FirstDayOfWeek.Sunday,
                                                                       FirstWeekOfYear.Jan1);
                                        if (dDateDiff == 0)
                                        {
                                            dDateDiff =
                                                (int)DateAndTime.DateDiff(DateInterval.Second, DateTime, Now, FirstDayOfWeek.Sunday,
                                                                           FirstWeekOfYear.Jan1);
                                            // Seconds are reached only when the minute difference
                                            // is zero; identical moments give "0 Sekunden".
                                            if (dDateDiff == 1) sDateDiff = (dDateDiff + " Sekunde");
                                            else
                                            {
                                                sDateDiff = (dDateDiff + " Sekunden");
                                            }
                                        }
                                        else
                                        {
                                            if (dDateDiff == 1) sDateDiff = (dDateDiff + " Minute");
                                            else
                                            {
                                                sDateDiff = (dDateDiff + " Minuten");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Stunde");
                                        else
                                        {
                                            sDateDiff = (dDateDiff + " Stunden");
                                        }
                                    }
                                }
                                else
                                {
                                    // With bFullDate, a difference of whole days is written as a
                                    // day word, a weekday name or a date instead of a count.
                                    if (bFullDate == true)
                                    {
                                        // Up to six days back the text names the day; from seven
                                        // days on it gives the date.
                                        if (dDateDiff < 7)
                                        {
                                            // The year and month differences are zero here, so
                                            // both moments are in the same calendar month, and
                                            // subtracting day numbers gives calendar days. A
                                            // difference of 1 reads "Gestern", 2 reads
                                            // "Vorgestern", and other values give the weekday name
                                            // from DayOfWeekToString, each followed by "um" and
                                            // the hours and minutes.
                                            switch (Now.Day - DateTime.Day)
                                            {
                                                case 1:
                                                    sDateDiff = "Gestern um " + DateTime.ToString("HH:mm");
                                                    break;
                                                case 2:
                                                    sDateDiff = "Vorgestern um " + DateTime.ToString("HH:mm");
                                                    break;
                                                default:
                                                    sDateDiff = DayOfWeekToString(DateTime.DayOfWeek, 0) + " um " + DateTime.ToString("HH:mm");
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // Seven days or more become day.month.year followed by
                                            // "um" and hours:minutes.
                                            sDateDiff = DateTime.ToString("dd.MM.yyyy") + " um " + DateTime.ToString("HH:mm");
                                        }
                                    }
                                    else
                                    {
                                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Tag");
                                        else
                                        {
                                            sDateDiff = (dDateDiff + " Tagen");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With bFullDate, month and year differences always use the full
                                // date and time text rather than a count.
                                if (bFullDate == true)
                                {
                                    sDateDiff = DateTime.ToString("dd.MM.yyyy") + " um " + DateTime.ToString("HH:mm");
                                }
                                else
                                {
                                    if (dDateDiff == 1) sDateDiff = (dDateDiff + " Monat");
                                    else
                                    {
                                        sDateDiff = (dDateDiff + " Monaten");
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (bFullDate == true)
                            {
                                sDateDiff = DateTime.ToString("dd.MM.yyyy") + " um " + DateTime.ToString("HH:mm");
                            }
                            else
                            {
                                if (dDateDiff == 1) sDateDiff = (dDateDiff + " Jahr");
                                else
                                {
                                    sDateDiff = (dDateDiff + " Jahren");
                                }
                            }
                        }
                        break;
                    // The fixed modes skip the cascade and report their single unit even when the
                    // difference is zero, which gives for example "0 Tagen".
                    case DateDiffMode.Day:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Day, DateTime, Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Tag");
                        else
                        {
                            sDateDiff = (dDateDiff + " Tagen");
                        }

                        break;
                    case DateDiffMode.Hour:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Hour, DateTime, Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Stunde");
                        else
                        {
                            sDateDiff = (dDateDiff + " Stunden");
                        }

                        break;
                    case DateDiffMode.Minute:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Minute, DateTime, Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Minute");
                        else
                        {
                            sDateDiff = (dDateDiff + " Minuten");
                        }

                        break;
                    case DateDiffMode.Month:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Month, DateTime, Now, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Monat");
                        else
                        {
                            sDateDiff = (dDateDiff + " Monaten");
                        }

                        break;
                    case DateDiffMode.Second:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Second, DateTime, Now, FirstDayOfWeek.Sunday,
                                                       FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Sekunde");
                        else
                        {
                            sDateDiff = (dDateDiff + " Sekunden");
                        }

                        break;
                    case DateDiffMode.Week:
                        break;
                    case DateDiffMode.Year:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Year, DateTime, Now, FirstDayOfWeek.Sunday,
                                                       FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Jahr");
                        else
                        {
                            sDateDiff = (dDateDiff + " Jahren");

                        }

                        break;
                }

                // Removing every "-" turns the negative count of a moment later than now into its
                // size, so the text reads the same for past and future.
                DateDiffByNowTmp = sDateDiff.Replace("-", "");

                return DateDiffByNowTmp;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return "";
        }



        // Berechnet die differenz zwische dem ersten Datum und dem zweiten Datum
        // Funktion     : GetDateDiffByNow
        // Aufruf       : GetDateDiffByNow(DateTime, StartDateTime, Mode, bFullDate)
        // Übergabew.   : DateTime, StartDateTime, Mode, bFullDate
        //               bFullDate = Volles Datum in Text anstatt Tage, Monate
        // Rückgabewert : String
        // Datum        : 21.08.2008
        public static string GetDateDiffByNow(DateTime DateTime, DateTime StartDateTime, DateDiffMode Mode, bool bFullDate = false)
        {
            // Same text rules as the overload above, but StartDateTime takes the place of now.
            // Differences run from DateTime to StartDateTime, so they are positive when DateTime
            // is the earlier one, and the result does not depend on the clock.
            int dDateDiff;
            string sDateDiff;
            string DateDiffByNowTmp;

            try
            {
                dDateDiff = 0;
                sDateDiff = "";
                switch (Mode)
                {
                    case DateDiffMode.Auto:
                        // As in the other overload, the cascade goes from years down to seconds
                        // and stops at the first non-zero difference.
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Year, DateTime, StartDateTime, FirstDayOfWeek.Sunday,
                                                       FirstWeekOfYear.Jan1);
                        if (dDateDiff == 0)
                        {
                            dDateDiff =
                                (int)DateAndTime.DateDiff(DateInterval.Month, DateTime, StartDateTime, FirstDayOfWeek.Sunday,
                                                           FirstWeekOfYear.Jan1);
                            if (dDateDiff == 0)
                            {
                                dDateDiff =
                                    (int)DateAndTime.DateDiff(DateInterval.Day, DateTime, StartDateTime, FirstDayOfWeek.Sunday,
                                                               FirstWeekOfYear.Jan1);
                                if (dDateDiff == 0)
                                {
                                    dDateDiff =
                                        (int)DateAndTime.DateDiff(DateInterval.Hour, DateTime, StartDateTime, FirstDayOfWeek.Sunday,
                                                                   FirstWeekOfYear.Jan1);
                                    if (dDateDiff == 0)
                                    {
                                        dDateDiff =
                                            (int)DateAndTime.DateDiff(DateInterval.Minute, DateTime, StartDateTime,
                                                                       FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                                        if (dDateDiff == 0)
                                        {
                                            dDateDiff =
                                                (int)DateAndTime.DateDiff(DateInterval.Second, DateTime, StartDateTime,
                                                                           FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                                            if (dDateDiff == 1) sDateDiff = (dDateDiff + " Sekunde");
                                            else
                                            {
                                                sDateDiff = (dDateDiff + " Sekunden");
                                            }
                                        }
                                        else
                                        {
                                            if (dDateDiff == 1) sDateDiff = (dDateDiff + " Minute");
                                            else
                                            {
                                                sDateDiff = (dDateDiff + " Minuten");
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Stunde");
                                        else
                                        {
                                            sDateDiff = (dDateDiff + " Stunden");
                                        }
                                    }
                                }
                                else
                                {
                                    // With bFullDate, whole days are written as a day word, a
                                    // weekday name or a date measured against StartDateTime.
                                    if (bFullDate == true)
                                    {
                                        if (dDateDiff < 7)
                                        {
                                            // Both moments share year and month here, so the day
                                            // numbers give calendar days between them. "Gestern"
                                            // therefore means one calendar day before
                                            // StartDateTime, not one day before today.
                                            switch (StartDateTime.Day - DateTime.Day)
                                            {
                                                case 1:
                                                    sDateDiff = "Gestern um " + DateTime.ToString("HH:mm");
                                                    break;
                                                case 2:
                                                    sDateDiff = "Vorgestern um " + DateTime.ToString("HH:mm");
                                                    break;
                                                default:
                                                    sDateDiff = DayOfWeekToString(DateTime.DayOfWeek, 0) + " um " + DateTime.ToString("HH:mm");
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            sDateDiff = DateTime.ToString("dd.MM.yyyy") + " um " + DateTime.ToString("HH:mm");
                                        }
                                    }
                                    else
                                    {
                                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Tag");
                                        else
                                        {
                                            sDateDiff = (dDateDiff + " Tagen");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // With bFullDate, month and year differences use the full date and
                                // time text of DateTime.
                                if (bFullDate == true)
                                {
                                    sDateDiff = DateTime.ToString("dd.MM.yyyy") + " um " + DateTime.ToString("HH:mm");
                                }
                                else
                                {
                                    if (dDateDiff == 1) sDateDiff = (dDateDiff + " Monat");
                                    else
                                    {
                                        sDateDiff = (dDateDiff + " Monaten");
                                    }
                                }
                            }
                        }
                        else
                        {
                            if (bFullDate == true)
                            {
                                sDateDiff = DateTime.ToString("dd.MM.yyyy") + " um " + DateTime.ToString("HH:mm");
                            }
                            else
                            {
                                if (dDateDiff == 1) sDateDiff = (dDateDiff + " Jahr");
                                else
                                {
                                    sDateDiff = (dDateDiff + " Jahren");
                                }
                            }
                        }
                        break;
                    // The fixed modes report their one unit directly, so a zero difference gives
                    // "0 Tagen", "0 Stunden" and so on.
                    case DateDiffMode.Day:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Day, DateTime, StartDateTime, FirstDayOfWeek.Sunday, FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Tag");
                        else
                        {
                            sDateDiff = (dDateDiff + " Tagen");
                        }

                        break;
                    case DateDiffMode.Hour:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Hour, DateTime, StartDateTime, FirstDayOfWeek.Sunday,
                                                       FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Stunde");
                        else
                        {
                            sDateDiff = (dDateDiff + " Stunden");
                        }

                        break;
                    case DateDiffMode.Minute:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Minute, DateTime, StartDateTime, FirstDayOfWeek.Sunday,
                                                       FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Minute");
                        else
                        {
                            sDateDiff = (dDateDiff + " Minuten");
                        }

                        break;
                    case DateDiffMode.Month:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Month, DateTime, StartDateTime, FirstDayOfWeek.Sunday,
                                                       FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Monat");
                        else
                        {
                            sDateDiff = (dDateDiff + " Monaten");
                        }

                        break;
                    case DateDiffMode.Second:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Second, DateTime, StartDateTime, FirstDayOfWeek.Sunday,
                                                       FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Sekunde");
                        else
                        {
                            sDateDiff = (dDateDiff + " Sekunden");
                        }

                        break;
                    case DateDiffMode.Week:
                        break;
                    case DateDiffMode.Year:
                        dDateDiff =
                            (int)DateAndTime.DateDiff(DateInterval.Year, DateTime, StartDateTime, FirstDayOfWeek.Sunday,
                                                       FirstWeekOfYear.Jan1);
                        if (dDateDiff == 1) sDateDiff = (dDateDiff + " Jahr");
                        else
                        {
                            sDateDiff = (dDateDiff + " Jahren");
                        }

                        break;
                }

                // Stripping "-" drops the sign, so the text no longer shows which of the two
                // moments is the later one.
                DateDiffByNowTmp = sDateDiff.Replace("-", "");

                return DateDiffByNowTmp;
            }

            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return "";
        }
     
        #endregion
    }
}

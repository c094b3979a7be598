/*
 * Text helpers built on the Visual Basic runtime string functions, so every position they take or
 * return is 1-based and Strings.Len treats null as empty. glTranslate is the common base: it maps
 * a set of separator characters onto a single one, after which glCountIn counts that separator and
 * glExtractString picks a field by zero-based index. glExtractCollection, glLastWord, glCountWords
 * and glTrimAll are built from these. glGetParameter and glChangeParameter read and rewrite values
 * in lists of the form NAME:=value;. The class holds no state besides constants, and every method
 * except glIstDatum reports an exception through ErrorF.Show and returns a fallback such as an
 * empty string, 0, false or null instead of throwing.
 */
using System;
using System.Runtime.InteropServices;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using DrataTec.Constants;

namespace DrataTec.Function
{
	internal class GString
	{
		
		const string cProjectName = "DrataTec.Function";
		const string cClassName = "GString";
		/// <summary>
		/// Default separator set for word splitting. Space comes first, and glTranslate and
		/// glExtractString map a set onto its first character, so every other separator here
		/// becomes a space.
		/// </summary>
		const string cTrennZ = " ,.!:;<>?";
		const int dhcNoLimit = -1;
		
		/// <summary>
		/// Reports whether Conversions.ToDate can parse the text. A parse failure only sets and
		/// clears the VB Err state; unlike the other methods, no message is shown.
		/// </summary>
		public bool glIstDatum(string strText)
		{
			try
			{
				System.DateTime d = Conversions.ToDate(strText);
				
				return true;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				ProjectData.ClearProjectError();
				
				return false;
			}
		}
		

//     **************************************************************************
//     Wandelt eine Dezimalzahl in römische Zahlen um.
//     Übergabeparameter:   Ganzzahl
//     Rückgabeparamter:    Römische Zahl in Großbuchstaben
//     ***************************************************************************
		
		public string glRoemischeZiffern(int intValue)
		{
			try
			{
				System.Text.StringBuilder strRömische = new System.Text.StringBuilder();
				int i;

				// Both arrays must stay the same length, in step by index and in ascending order,
				// because the loop below walks them from the largest value down.
				int[] intValues = new int[]{1, 4, 5, 9, 10, 40, 50, 90, 100, 400, 500, 900, 1000}; // alle für die Konvertierung nötigen Werte
				string[] strRömischeZeichen = new string[]{"I", "IV", "V", "IX", "X", "XL", "L", "XC", "C", "CD", "D", "CM", "M"}; // römische Entsprechungen

				// Greedy conversion: each pass takes the largest table value not above the
				// remaining number, so 1994 yields M, CM, XC, IV = "MCMXCIV". Zero or a negative
				// value skips the loop and gives an empty string.
				while ((intValue > 0))
				{
					// The scan restarts at the top of the table on every pass, because the same
					// symbol may be needed again, as in 3000 = "MMM".
					i = checked(intValues.Length - 1);
					for (int I = i; I >= 0; I += -1)
					{
						// For the positive values here, a quotient of at least 1 is the same as
						// intValue >= intValues[I].
						if ((double) intValue / (double) intValues[I] >= 1)
						{
							intValue = checked(intValue - intValues[I]);
							strRömische.Append(strRömischeZeichen[I]);
							break;
						}
					}
				}

				return strRömische.ToString();
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				// The error path sets the VB Err state, reports through ErrorF.Show with the name
				// from ErrorF.GetCalledMethod, clears the Err state and returns a fallback; the
				// later methods repeat this pattern.
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return "";
			}
		}
		

//     **************************************************************************
//     Übersetzt anhand predefinierter Zeichentabellen die mit strMapIn übergebenen
//     Zeichen, die im übergebenen Text vorkommen, in die Zeichen, die in der Tabelle
//     strMapOut an der gleichen Position stehen.
//     Beispiel:   strcSource      = "qwertz"
//                 MapIn (95-102)  = "qwertzüa"
//                 MapOut (117-124)= "yxcvbnmö"
//                 Aufruf          = glTranslate(strcSource, MapIn, MapOut)
//                 Ergebnis         = "yxcvbn"
//     *************************************************************************
		
		public string glTranslate(string strIn, string strMapIn, string strMapOut, bool fCaseSensitive = true)
		{
			try
			{
				string strctranslate = "";
				if (Strings.Len(strMapIn) > 0)
				{
					// Text comparison matches regardless of case, so with fCaseSensitive false an
					// "A" in the input also maps through an "a" in strMapIn.
					CompareMethod intBC;
					if (fCaseSensitive)
					{
						intBC = CompareMethod.Binary;
					}
					else
					{
						intBC = CompareMethod.Text;
					}
					if (Strings.Len(strMapOut) > 0)
					{
						// strMapOut is padded with its own last character, or cut, to exactly the
						// length of strMapIn: for MapIn "\r\n" and MapOut " " it becomes two
						// spaces, so both characters map to a space. An empty strMapOut stays
						// empty, and Mid then yields nothing, which deletes every mapped
						// character.
						strMapOut = Strings.Left(strMapOut + Strings.StrDup(Strings.Len(strMapIn), Strings.Right(strMapOut, 1)), Strings.Len(strMapIn));
					}
					int intLen = Strings.Len(strIn);
					for (int I = 1; I <= intLen; I ++)
					{
						string strchar = Strings.Mid(strIn, I, 1);
						// InStr returns the first match, so if a character occurs twice in
						// strMapIn, its first position decides the output character.
						int intPos = Strings.InStr(1, strMapIn, strchar, intBC);
						if (intPos > 0)
						{
							strctranslate += Strings.Mid(strMapOut, intPos, 1);
						}
						else
						{
							strctranslate += strchar;
						}
					}
				}
				
				return strctranslate;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return "";
			}
		}
		

//     **************************************************************************
//     Entfernt alle Blanks, die zwischen Zeichen stehen. Ermittelt wird das
//     anhand der Eingabezeichentabellen cMapIn und cMapOut. Diese Tabellen umfassen
//     alle Blank-Zeichen. "\t"-TAB,  "\r\n"-Wagenrücklauf und Vorschub (ENTER).
//     Weitere Zeichen können natürlich noch ergänzt werden.
//     Die Besonderheit dieser Prozedur ist das zusätzliche Entfernen von doppelten
//     Blanks. Das ist manchmal sehr nützlich. Zusätzlich kann natürlich auch ein oder
//     mehrere fuehrende und oder nachstehende Blanks entfernt werden.
//     Parameter:  cText  --> Eingabezeichenkette
//                 fOneSpace -->   TRUE - entferne nur überzählige Blanks genau einen Blank lassen
//                                 FALSE - entferne alle Blanks
//                 Ergebnis: Zeichenkette ohne Blanks.
//     **************************************************************************
		
		public string glTrimAll(string strText, bool fOneSpace = true, bool fRemoveTabs = true, bool fRemoveCrLf = true)
		{
			try
			{
				string Result = "";
				
				if (fRemoveTabs)
				{
					// Each character is mapped on its own; in the next step CR and LF each become
					// a space because glTranslate pads the one-character map.
					strText = glTranslate(strText, "\t", " ");
				}
				if (fRemoveCrLf)
				{
					strText = glTranslate(strText, "\r\n", " ");
				}
				
				// Trim runs after the translation, so leading and trailing tabs and line breaks
				// are removed along with spaces.
				string strctrimall = Strings.Trim(strText);
				int intlen = Strings.Len(strctrimall);
				for (int I = 1; I <= intlen; I ++)
				{
					string strchar = Strings.Mid(strctrimall, I, 1);
					if (fOneSpace)
					{
						// A space is kept only when the result does not already end in one, so "a
						// \t b" becomes "a b" once the tab has turned into a space. The false
						// argument makes CompareString a binary comparison.
						if (!(Operators.CompareString(strchar, " ", false) == 0 & Operators.CompareString(Strings.Right(Result, 1), " ", false) == 0))
						{
							Result += strchar;
						}
					}
					else
					{
						// With fOneSpace false every space is dropped, including single spaces
						// between words: "a b" becomes "ab".
						if (Operators.CompareString(strchar, " ", false) != 0)
						{
							Result += strchar;
						}
					}
				}
				
				return Result;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return "";
			}
		}
		
		public System.Collections.Generic.List<string> glExtractCollection(string strText, string strDelimiter = cTrennZ)
		{
			try
			{
				System.Collections.Generic.List<string> retCollection = new System.Collections.Generic.List<string>();

				int lngElems = 0;
				string strData = "";
				int lngDelims = 0;
				string strDel = "";
				
				// All delimiter characters are mapped onto the first one, so the text holds a
				// single separator kind before counting.
				strDel = Strings.Left(strDelimiter, 1);
				
				if (Strings.Len(strDelimiter) > 1)
				{
					strText = glTranslate(strText, strDelimiter, strDel);
				}
				
				lngDelims = glCountIn(strText, strDel);
				
				// N separators give N + 1 fields, empty ones included: "a,,b" with "," gives "a",
				// "", "b", and empty text gives one empty element.
				for (lngElems = 0; lngElems <= lngDelims; lngElems ++)
				{
					strData = glExtractString(strText, lngElems, strDel);
					retCollection.Add(strData);
				}
				
				return retCollection;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");


				ProjectData.ClearProjectError();
				
				// On an exception the caller gets null, not an empty list.
				return null;
			}
		}
		
		public int glGetFstInstrPos(string strIn, System.Collections.Generic.List<string> colStr, ref string strFstr, ref int intColPos, int intStart = 0)
		{
			try
			{
				int intCount = 0;
				int intAct = 0;
				int intOldPos = 0;
				int intOldAct = 0;
				int intNewPos = 0;
				intCount = colStr.Count;
				intOldPos = Strings.Len(strIn);
				
				// With an empty list or empty text, the ref arguments are left as they came in;
				// they are also left untouched when no entry occurs at all.
				if (intCount == 0 | intOldPos == 0)
				{
					return 0;
				}
				
				// intOldPos starts one past the end of strIn, so any real match position is
				// smaller.
				intOldPos = checked(intOldPos + 1);
				
				int loopTo = checked(intCount - 1);
				for (intAct = 0; intAct <= loopTo; intAct ++)
				{
					// Each entry is searched with InStr's default binary comparison. The strict <
					// keeps the earlier entry on a tie, so for strIn "x=1;y" and entries ";" and
					// "=" the result is 2, with strFstr "=" and intColPos 1, the zero-based list
					// index.
					intOldAct = Strings.InStr(strIn, colStr[intAct]);
					if (intOldAct > 0)
					{
						if (intOldAct < intOldPos)
						{
							intOldPos = Strings.InStr(strIn, colStr[intAct]);
							strFstr = colStr[intAct];
							intColPos = intAct;
							intNewPos = intOldPos;
						}
					}
				}
				
				return intNewPos;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return 0;
			}
		}
		
		public string glGetParameter(string strPListe, string strParameter, string strParaDel = ":=", string strDel = ";")
		{
			try
			{
				string a = "";

				// An empty list or an empty name gives "", the same result as a name that is
				// absent.
				if (Strings.Len(strPListe) == 0 | Strings.Len(strParameter) == 0)
				{
					return "";
				}
				
				// Name and list are both upper-cased for the search, so the name matches in any
				// case, while the value is cut from the original list and keeps its case.
				a = Strings.UCase(strParameter + strParaDel);
				
				long start = Strings.InStr(Strings.UCase(strPListe), a);
				// A hit inside a longer name ("ICONNAME:=" when "NAME" is asked) is passed over:
				// the name must start the list or follow a character that is no letter or digit.
				while (start > 1L && char.IsLetterOrDigit(strPListe, checked((int) start - 2)))
				{
					start = Strings.InStr(checked((int) start + 1), Strings.UCase(strPListe), a);
				}
				
				if (start == 0L)
				{
					return "";
				}

                start = checked(start + Strings.Len(a));

				// The end delimiter is searched case-sensitively in the original list; without
				// one, the value runs to the end of the list.
				long ende = Strings.InStr(checked((int) start), strPListe, strDel);

                if (ende == 0L)
                    ende = checked(Strings.Len(strPListe) + 1);

                // Example: "A:=1;NAME:=Bob" with "name" matches at 6, start moves to 12, no ";"
                // follows, so ende is 15 and the 3 characters "Bob" are returned. An entry written
                // "NAME:=;" gives an empty value.
                long length = checked(ende - start);
                return checked(Strings.Mid(strPListe, (int) start, (int) length));
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return "";
			}
		}

//     **************************************************************************
//     Übergabeparameter:    strIn       --> Eingabezeichenkette
//                           intArg      --> Index im strIn
//                           strDel      --> Trennzeichen
//     Rückgabeparameter:                --> Zeichenkette unter der Position intArg
//     **************************************************************************
		
		public string glExtractString(string strIn, int intArg, string strDel = ",.!:;<>?")
		{
			try
			{
				int intstrLen = 0;

                // intArg arrives as a zero-based field index and becomes the number of separators
                // to pass, one more than the index.
                intArg = checked(intArg + 1);
                int intfind = 0;
				int intfound = 0;
				int intcounted = intArg;
				
				// A multi-character strDel is mapped onto its first character, so any of its
				// characters separates fields.
				if (Strings.Len(strDel) > 1)
				{
					strIn = glTranslate(strIn, strDel, Strings.Left(strDel, 1));
				}
				
				// intfound keeps the separator before the field (0 for the first field) and
				// intfind the one after it, or one past the end when the text runs out. For
				// "a,b,c" and index 1, the loop stops with intfound 2 and intfind 4, and Mid
				// returns "b".
				while (intcounted > 0)
				{
					intfound = intfind;
					intstrLen = Strings.InStr(checked(intfind + 1), strIn, Strings.Left(strDel, 1));
					
					if (intstrLen > 0)
					{
						intfind = intstrLen;
						intcounted = checked(intcounted - 1);
					}
					else
					{
						intfind = checked(Strings.Len(strIn) + 1);
						break;
					}
				}
				
				// If the text holds at least one separator and the index lies past the last field,
				// more than one separator is still owed and the result is empty: index 3 of
				// "a,b,c" gives "", while index 2 gives "c".
				if (intstrLen == 0 & !(intcounted == intArg) & intcounted > 1)
				{
					return "";
				}
				
				// Two adjacent separators give a length of 0 and so an empty field.
				return checked(Strings.Mid(strIn, intfound + 1, intfind - intfound - 1));
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return "";
			}
		}
		
		public string glGetNextWord(string strIn, int intStartPos = 1)
		{
			try
			{
				if (intStartPos >= 1)
				{
					// Fields are counted from zero, so index 2 returns the third space-separated
					// field of the text from intStartPos on: "one two three" gives "three" and
					// "one two" gives "". Text without a space, or a start below 1, gives "".
					string strLeft = Strings.Mid(strIn, intStartPos);
					if (Strings.InStr(strLeft, Strings.Space(1)) > 0)
					{
						return glExtractString(strLeft, 2, Strings.Space(1));
					}
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return "";
		}
		
		public int glGetMaxWordLength(string strIn)
		{
			try
			{
				// Only single spaces split words, so punctuation counts toward the length and a
				// run of spaces adds empty fields of length 0: "ab,  c" gives 3, and empty text
				// gives 0.
				System.Collections.Generic.List<string> vWords = glExtractCollection(strIn, " ");
				int lngMax = 0;
				
				foreach (string vWord in vWords)
				{
					if (Strings.Len(vWord) > lngMax)
					{
						lngMax = Strings.Len(vWord);
					}
				}

				return lngMax;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return 0;
			}
		}
		
		public bool glAmong(string vTarget, System.Collections.Generic.List<string> a)
		{
			try
			{
				bool fRet = true;
				foreach (string vWert in a)
				{
					// Exact, case-sensitive match. The first equal entry ends the search with
					// true; a null list throws in the foreach and ends in the error path with
					// false.
					if (Operators.CompareString(vWert, vTarget, false) == 0)
					{
						return fRet;
					}
				}
				
				fRet = false;
				return fRet;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return false;
			}
		}
		
		public string glCutString(string strIn, int intAnz, string strPaste = "...")
		{
			try
			{
				// An intAnz of zero or below gives an empty string.
				if (intAnz > 0)
				{
					if (Strings.Len(strIn) > intAnz)
					{
						// The kept part is shortened by the length of strPaste, so the result is
						// exactly intAnz long: "Hello World" with 8 gives "Hello...". intAnz must
						// be at least Len(strPaste); otherwise Left gets a negative length, which
						// throws and ends in the error path.
						return Strings.Left(strIn, checked(intAnz - Strings.Len(strPaste))) + strPaste;
					}
					else
					{
						return strIn;
					}
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return "";
		}
		
		public string glLineWrap(string strText, int intMax)
		{
			try
			{
				string retVal = "";
				int lngLen = Strings.Len(strText);
				int i = 1;
				int lngStart = 0;
				int lngSkip = 0;
				
				// An intMax below 1 returns the text unchanged.
				if (intMax < 1)
				{
					return strText;
				}
				
				// Each pass starts a line at lngStart and moves i to the first character past a
				// full line of intMax characters. If that lies past the end, the rest fits and is
				// appended without a trailing CRLF.
				while (true)
				{
					lngStart = i;
					i = checked(i + intMax);
					
					if (i > lngLen)
					{
						retVal = retVal + Strings.Mid(strText, lngStart);
						break;
					}
					
					lngSkip = 1;
					// Walks back from i to the last space at or before it, stopping at the line
					// start; a space exactly at i gives a line of intMax characters. Example: "aaa
					// bbb ccc" with intMax 5 breaks at positions 4 and 8 and returns "aaa", "bbb"
					// and "ccc" joined by CRLF.
					while (i > lngStart & Operators.CompareString(Strings.Mid(strText, i, 1), " ", false) != 0)
					{
						i = checked(i - 1);
					}
					
					// A word longer than intMax has no space to break at: it is cut after intMax
					// characters, and no character is left out.
					if (Operators.CompareString(Strings.Mid(strText, i, 1), " ", false) != 0)
					{
						i = checked(lngStart + intMax);
						lngSkip = 0;
					}
					
					// A CRLF that lies less than intMax characters from the line start takes
					// precedence over the space found above as the break point; both of its
					// characters are left out.
					int lngPosCrLf = Strings.InStr(lngStart, strText, "\r\n");
					// CRLFs are only looked at while the remaining text is longer than intMax;
					// once the rest fits, it is copied as is, CRLFs included. A CRLF right at the
					// line start yields an empty line.
					if (lngPosCrLf != 0)
					{
						if (checked(lngPosCrLf - lngStart) < intMax)
						{
							i = lngPosCrLf;
							lngSkip = 2;
						}
					}
					
					// The break character at i is left out of the line and replaced by CRLF. The
					// next line starts after it, or at i where a word was cut.
					retVal = retVal + Strings.Mid(strText, lngStart, checked(i - lngStart)) + "\r\n";
					i = checked(i + lngSkip);
				}
				
				return retVal;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return "";
			}
		}
		
		public string glFuelleLinks(string strText, int intWidth, string strPad = " ")
		{
			try
			{
				// Text longer than intWidth, or an empty pad, comes back unchanged.
				if (Strings.Len(strText) > intWidth | Strings.Len(strPad) == 0)
				{
					return strText;
				}
				
				// Pads with intWidth copies of the first character of strPad and keeps the
				// rightmost intWidth characters: "42", 5, "0" gives "00042".
				return Strings.Right(new string(Conversions.ToChar(strPad), intWidth) + strText, intWidth);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return "";
		}
		
		public string glFuelleRechts(string strText, int intWidth, string strPad = " ")
		{
			try
			{
				if (Strings.Len(strText) > intWidth | Strings.Len(strPad) == 0)
				{
					return strText;
				}
				
				// Mirror of glFuelleLinks, padding on the right: "ab", 4, "." gives "ab..".
				return Strings.Left(strText + new string(Conversions.ToChar(strPad), intWidth), intWidth);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return "";
		}

//     ***************************************************************************
//     Ersetzungsroutine für ELEMENT-Strings
//     ***************************************************************************
		
		public string glErsetzen(string strText, string strFind, string strReplace, int intFirst = 1, int intCount = -1, bool fCaseSensitive = false)
		{
			try
			{
				int intf = 0;
				int intreplace = 0;
				int intpos = 0;
				int intInstane = 0;
				int intstart = 0;
				int intanz = 0;
				int intApp = 0;
				
				if (Strings.Len(strText) == 0)
				{
					return strText;
				}
				if (Strings.Len(strFind) == 0)
				{
					return strText;
				}
				// An intFirst of 0 or an intCount of 0 leaves nothing to replace. An intCount of
				// -1, the default, means no limit.
				if (intFirst == 0)
				{
					return strText;
				}
				if (intCount == 0)
				{
					return strText;
				}
				
				// A negative intFirst counts occurrences from the end: with 3 matches, -1 gives 3
				// and -2 gives 2. A value reaching past the first occurrence is raised to 1.
				if (intFirst < 0)
				{
					intanz = glCountIn(strText, strFind);
					intFirst = checked(intanz + intFirst + 1);
					if (intFirst < 1)
					{
						intFirst = 1;
					}
				}
				
				if (intCount > -1)
				{
					// intApp is the number of the first occurrence past the range to replace.
					intApp = checked(intFirst + intCount);
				}
				
				CompareMethod intBC;
				if (fCaseSensitive)
				{
					intBC = CompareMethod.Binary;
				}
				else
				{
					intBC = CompareMethod.Text;
				}
				intf = Strings.Len(strFind);
				intreplace = Strings.Len(strReplace);
				intpos = 1;
				intInstane = 1;
				
				do
				{
					intpos = Strings.InStr(intpos, strText, strFind, intBC);
					if (intpos > 0)
					{
						if (intInstane >= intFirst & (intCount == -1 | intInstane < intApp))
						{
							strText = checked(Strings.Left(strText, intpos - 1) + strReplace + Strings.Mid(strText, intpos + intf));
							// The search resumes behind the inserted text, so a strReplace that
							// contains strFind is not matched again and the loop cannot run
							// forever.
							intpos = checked(intpos + intreplace);
						}
						else
						{
							intpos = checked(intpos + intf);
						}
						
						intInstane = checked(intInstane + 1);
						// Example: "a-b-c-d" with "-" to "+", intFirst 2 and intCount 2 gives
						// intApp 4. The first hyphen is skipped, the second and third are
						// replaced, and the loop stops after the third, giving "a-b+c+d".
						if (!(intCount == -1) & intInstane >= intApp)
						{
							break;
						}
					}
				} while (intpos != 0);
				
				return strText;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				// The error path returns strText with any replacements already made.
				return strText;
			}
		}

//     *************************************************************************
//     Ersetzungsroutine für %x - Zeichen
//     Ersetzt %? durch das ?-te Argument
//     Parameter:      strIn --> Input
//                     varItems --> Ersetzungselement als Pramater z. B. x = Parameter(0)
//                                  oder komma separiert
//     Ergebnis:       formatierter String
//     ************************************************************************
		
		public string glErsetzeArgs(string strIn, params object[] varItems)
		{
			try
			{
				int lngLb = Information.LBound(varItems);
				int lngUb = Information.UBound(varItems);
				int I = lngLb;


				// Argument I, counted from 0, fills only the first "%I+1" marker: "%1 of %2" with
				// 3 and 7 gives "3 of 7". Each search restarts at position 1 of the text as
				// already changed, so an argument whose text contains a later marker has that
				// marker filled in turn. With no arguments the text comes back unchanged, and a
				// null argument throws on ToString, so the result is "".
				for (I = lngLb; I <= lngUb; I ++)
				{
					string s = "%" + checked(I + 1);
					string strArg = s;
					int intInstr = Strings.InStr(1, strIn, strArg);
					if (intInstr > 0)
					{
						strIn = checked(Strings.Left(strIn, intInstr - 1) + varItems[I].ToString() + Strings.Mid(strIn, intInstr + Strings.Len(strArg)));
					}
				}

				return strIn;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return "";
			}
		}
		
		public int glCountIn(string strText, string strFind, bool fCaseSensitive = false)
		{
			try
			{
				int retVal = 0;
				
				// An empty strFind counts 0. InStr finds an empty string at its start position, so
				// the loop below would never advance.
				if (Strings.Len(strFind) > 0)
				{
					CompareMethod intBC;
					if (fCaseSensitive)
					{
						intBC = CompareMethod.Binary;
					}
					else
					{
						intBC = CompareMethod.Text;
					}
					int intCount = 1;
					
					do
					{
						// The search resumes right after each match, so matches never overlap:
						// "aaaa" holds "aa" twice. The default comparison ignores case.
						intCount = Strings.InStr(intCount, strText, strFind, intBC);
						if (intCount > 0)
						{
							retVal = checked(retVal + 1);
							intCount = checked(intCount + Strings.Len(strFind));
						}
					} while (intCount > 0);
				}
				else
				{
					retVal = 0;
				}
				
				return retVal;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return 0;
			}
		}
		
		public long glChangeToZero(string strText)
		{
			try
			{
				// Empty text gives 0. Any other text goes through Conversions.ToLong, and text it
				// cannot convert ends in the error path, which also returns 0.
				if (Operators.CompareString(strText, "", false) != 0)
				{
					return Conversions.ToLong(strText);
				}
				else
				{
					return 0L;
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return 0L;
		}
		
		public string glFirstWord(string strText, [Optional, DefaultParameterValue("")] ref string strRest)
		{
			try
			{
				string retVal = "";
				
				// The separator set here has no space, so the first word runs to the first
				// punctuation mark: "Hallo Welt, wie" gives "Hallo Welt". strRest starts at that
				// separator, here ", wie".
				retVal = glExtractString(strText, 0, ",.!:;<>?");
				strRest = Strings.Mid(strText, checked(Strings.Len(retVal) + 1));

				return retVal;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return "";
		}
		
		public double glChangeToDouble(string strText)
		{
			try
			{
				// Empty text gives 0. Other text is converted by Text.ConvertToDoubleAny, and a
				// failure there ends in the error path with 0.
				if (Operators.CompareString(strText, "", false) != 0)
				{
					return Text.ConvertToDoubleAny(strText);
				}
				else
				{
					return 0;
				}
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return 0;
		}
		
		public string glChangeParameter(string strPListe, string strParameter, string strNewVal)
		{
			try
			{
				int lgnPos = 0;
				int lngEnd = 0;
				string strPara = "";
				string strDel = "";
				string strPreText = "";
				
				if (Strings.Len(strPListe) == 0 | Strings.Len(strParameter) == 0)
				{
					return "";
				}
				
				// Unlike glGetParameter, the name is matched case-sensitively and the delimiters
				// are fixed to ":=" and ";".
				strPara = strParameter + ":=";
				lgnPos = Strings.InStr(strPListe, strPara);
				// As in glGetParameter, a hit inside a longer name is passed over.
				while (lgnPos > 1 && char.IsLetterOrDigit(strPListe, checked(lgnPos - 2)))
				{
					lgnPos = Strings.InStr(checked(lgnPos + 1), strPListe, strPara);
				}
				
				// An absent name returns an empty string, the same as empty input.
				if (lgnPos == 0)
				{
					return "";
				}
				
				lgnPos = checked(lgnPos + Strings.Len(strPara));
				strPreText = Strings.Left(strPListe, checked(lgnPos - 1));
				
				lngEnd = Strings.InStr(lgnPos, strPListe, ";");
				
				if (lngEnd != 0)
				{
					strDel = Strings.Mid(strPListe, lngEnd);
				}
				
				// Everything up to and including ":=" is kept, the old value is dropped, and the
				// text from the next ";" on is appended: "A:=1;B:=2" with "A" and "9" gives
				// "A:=9;B:=2". Without a following ";", nothing follows the new value.
				return strPreText + strNewVal + strDel;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
				return "";
			}
		}
		
		public string glLastWord(string strText, [Optional, DefaultParameterValue("")] ref string strRest)
		{
			try
			{
				// The last field follows the last separator, so its zero-based index is the number
				// of separators (cTrennZ, space included): "a, b" gives "b".
				int intLast = glCountIn(glTranslate(strText, cTrennZ, " "), " ");
				string retVal = glExtractString(strText, intLast, cTrennZ);
				
				// strRest keeps everything before the last field, separators included, so "a, b"
				// leaves "a, ".
				strRest = Strings.Left(strText, checked(Strings.Len(strText) - Strings.Len(retVal)));

				return retVal;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return "";
		}
		
		public int glCountWords(string strText)
		{
			try
			{
				if (Strings.Len(strText) == 0)
				{
					return 0;
				}
				
				// Separators are turned into spaces before counting, so "a,b c" counts 3. A run of
				// separators counts once: "a,  b" counts 2.
				strText = glTrimAll(glTranslate(strText, cTrennZ, " "), true, false, false);
				// Trim inside glTrimAll drops separators at either end, so "a, b," still counts 2.
				// Tabs and line breaks are not separators here, because glTrimAll is told to keep
				// them.
				return checked(glCountIn(strText, " ") + 1);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return 0;
		}
		
		public int glRInstr(string strSearch, string strSought, int intEndAt = 0, bool fCaseSensitive = false)
		{
			try
			{
				CompareMethod intCompareMethod;
				int intPos = 0;
				
				if (fCaseSensitive)
				{
					intCompareMethod = CompareMethod.Binary;
				}
				else
				{
					intCompareMethod = CompareMethod.Text;
				}
				
				if (intEndAt > 0)
				{
					// With intEndAt above 0, only the first intEndAt characters are searched, so a
					// match must end at or before that position.
					strSearch = Strings.Left(strSearch, intEndAt);
				}
				
				// Reversing both strings turns the last occurrence into the first.
				strSearch = glReverse(strSearch);
				strSought = glReverse(strSought);
				
				intPos = Strings.InStr(1, strSearch, strSought, intCompareMethod);
				
				if (intPos > 0)
				{
					// A match at p in the reversed text covers p to p+Len-1, which maps back to
					// start Len(strSearch) - p - Len(strSought) + 2 in the original. In "abcabc",
					// "bc" is found at 1 of "cbacba" and gives 6 - 1 - 2 + 2 = 5.
					intPos = checked(Strings.Len(strSearch) - intPos - Strings.Len(strSought) + 2);
				}

				return intPos;
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return 0;
		}

//     ***************************************************************************
//     Besonders nützliche Prozedur für die Bearbeitung von Textblöcken
//     aus MS-Schnittstellen
//     ***************************************************************************
		
		public string glReverse(string strIn)
		{
			try
			{
				// Null or empty input is returned as it came, since Strings.Len gives 0 for both.
				if (Strings.Len(strIn) == 0)
				{
					return strIn;
				}
				
				// Reverses the UTF-16 code units one by one.
				char[] charArray = strIn.ToCharArray();
				Array.Reverse(charArray);
				
				return new string(charArray);
			}
			catch (Exception exc)
			{
				ProjectData.SetProjectError(exc);
				
				ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), exc, "XY-EVRATIX");
				ProjectData.ClearProjectError();
				
			}
			return "";
		}
	}
}

/*
 * Represents one comparison of the form left, operator, right, with SubItems for conditions
 * grouped in parentheses and a Result flag for an evaluated outcome. Parsing fills Links,
 * Vergleich and Rechts from a single text such as FELD = 'ABC'. It never reads or writes SubItems
 * or Result; those are left to callers.
 */
using System;
using DrataTec.Constants;
using System.Collections.Generic;
using DrataTec.Function;
using System.ComponentModel;

namespace DrataTec.Components
{
    class Filterbedingung
    {
        private const string cProjectName = "DrataTec.Components";
        private const string cClassName = "Filterbedingung";
        private const string cTitle = "Brightvale-EVRATIX";

        string _Links;

        string _Rechts;

        string _Vergleich;

        List<Filterbedingung> _SubItems;

        /// <summary>
        /// Not set by the constructor or by Parsing, so it stays false until a caller assigns it.
        /// </summary>
        bool _Result;

        public Filterbedingung()
        {
            _Links = "";
            _Rechts = "";
            _Vergleich = "";
            _SubItems = new List<Filterbedingung>();
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), Category("Verhalten"), Description("Bestimmt die Bedingungen aus der Klammer.")]
        public List<Filterbedingung> SubItems
        {
            get
            {
                return _SubItems;
            }

            set
            {
                _SubItems = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt die Linke-Hälfte der Bedingung.")]
        public string Links
        {
            get
            {
                return _Links;
            }

            set
            {
                _Links = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt die Rechte-Hälfte der Bedingung.")]
        public string Rechts
        {
            get
            {
                return _Rechts;
            }

            set
            {
                _Rechts = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(""), Category("Verhalten"), Description("Bestimmt den Vergleichsoperator der Bedingung.")]
        public string Vergleich
        {
            get
            {
                return _Vergleich;
            }

            set
            {
                _Vergleich = value;
            }
        }

        [ReadOnly(false), Browsable(true), NotifyParentProperty(true), DefaultValue(false), Category("Verhalten"), Description("Bestimmt das Resultat der Bedingung.")]
        public bool Result
        {
            get
            {
                return _Result;
            }

            set
            {
                _Result = value;
            }
        }
        /// <summary>
        /// Returns true only when the text contains one of the two supported operators with
        /// non-empty text on both sides; otherwise the properties keep their earlier values and
        /// false is returned. A null text raises an exception that is reported through ErrorF and
        /// also yields false.
        /// </summary>
        public bool Parsing(string strText)
        {
            string[] arrItem;
            string strVergleich;
            bool ParsingRet = default(bool);

            try
            {
                
                arrItem = null;
                strVergleich = "";
                ParsingRet = false;

                // Equals is tested first, so any text containing = is split there even if it also
                // contains <>. The <> branch is reached only when no = is present.
                if (strText.Contains("="))
                {
                
                    // RemoveEmptyEntries drops empty pieces, so =5 gives a single piece and fails
                    // the length check, while A=B=C gives three pieces and only A and B are used.
                    arrItem = strText.Split(new string[] { "=" }, StringSplitOptions.RemoveEmptyEntries);
                    strVergleich = "=";
                }
                else if (strText.Contains("<>"))
                {
                
                    arrItem = strText.Split(new string[] { "<>" }, StringSplitOptions.RemoveEmptyEntries);
                    strVergleich = "<>";
                }

                if (arrItem != null)
                    if (arrItem.Length >= 2)
                    {
                        // For FELD = 'ABC' the split gives "FELD " and " 'ABC'". Links becomes
                        // FELD after trimming, while Rechts becomes " ABC": the quotes are removed
                        // but the leading space is kept, since only the left side is trimmed.
                        Links = arrItem[0].Trim();
                        Vergleich = strVergleich;
                        Rechts = arrItem[1].Replace("'", "");
                        ParsingRet = true;
                    }

                return ParsingRet;
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex, cTitle);
            }

            return ParsingRet;
        }
    }
}

/*
 * Represents a segment between two Koords points and stores its length, which the constructor
 * computes once through GeoObject.GetPolyLineLength.
 */
using System;
using DrataTec.Function;
using DrataTec.Constants;

namespace DrataTec.Components
{
    
    class GeoLine
    {
        #region    Protokolldaten

        private const string cProjectName = "DrataTec.Components";
		private const string cClassName = "GeoLine";

        #endregion
        #region    Privater Bereich

        private Koords _Start;
        private Koords _End;
        private double _Length;

        #endregion
        #region    Öffentlicher Bereich

        public Koords Start 
        { 
            get 
            { 
                return _Start; 
            }
            set 
            { 
                _Start = value; 
            } 
        }

        public Koords End
        {
            get
            {
                return _End;
            }
            set
            {
                _End = value;
            }
        }

        /// <summary>
        /// Plain stored value: assigning Start or End later does not update it, so callers that
        /// move an endpoint must set Length themselves.
        /// </summary>
        public double Length
        {
            get
            {
                return _Length;
            }
            set
            {
                _Length = value;
            }
        }

        public GeoLine(Koords ptStart, Koords ptEnd)
        {
            try
            {
                Start = ptStart; 
                End = ptEnd;
                // Length is set last, so if the length calculation throws, Start and End are
                // already assigned and Length keeps its default of 0.
                Length = GeoObject.GetPolyLineLength(ptStart, ptEnd);
            }
            catch (Exception ex)
            {
                ErrorF.Show(MessageTyp.MessageBox, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName), ex, "MELNOLIO-EVRATIX");
            }
        }

        #endregion
    }
}

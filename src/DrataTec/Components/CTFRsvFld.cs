/*
 * Holds a Bezeichnung text and a numeric ID as plain read-write properties, starting as an empty
 * string and zero.
 */
using Microsoft.VisualBasic;

namespace DrataTec.Components
{
	class CTFRsvFld
	{
		private string mstrBez;
		private int mlngID;


		public CTFRsvFld()
		{
				mstrBez = "";
				mlngID = 0;
		}

		#region "Properties"
		public string Bezeichnung
		{
				set
				{
						mstrBez = value;
				}

				get
				{
						return mstrBez;
				}
		}


		public int ID
		{

				set
				{
						mlngID = value;
				}

				get
				{
						return mlngID;
				}
		}
		#endregion
	}
}

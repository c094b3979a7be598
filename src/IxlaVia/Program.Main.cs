using System.Windows.Forms;
using IxlaVia.Formulare;
using IxlaVia.Function;

namespace IxlaVia
{
	internal static partial class Program
	{
		static partial void HauptfensterStarten()
		{
			mVariablen.gfrmMain = new frmMain();
			Application.Run(mVariablen.gfrmMain);
		}
	}
}

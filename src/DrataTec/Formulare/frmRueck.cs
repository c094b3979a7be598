using System.Windows.Forms;

namespace DrataTec.Formulare
{
	/// <summary>
	/// The dialog that TFObjects.tfBewertungUnters shows for the inspections of the open project.
	/// Its only caller hands it the project connection through Init before ShowDialog; nothing in
	/// the code tells more of its content.
	/// </summary>
	internal class frmRueck : Form
	{
		private ADODB.Connection mConn;

		public void Init(ADODB.Connection mConn)
		{
			this.mConn = mConn;
		}
	}
}

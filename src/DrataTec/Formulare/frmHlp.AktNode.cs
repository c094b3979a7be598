/*
 * Declares a private value type nested in frmHlp that groups a tree node with text fields and two
 * short lengths belonging to that node.
 */
namespace DrataTec.Formulare
{
    internal partial class frmHlp : System.Windows.Forms.Form
    {
        private struct AktNode
        {
            public System.Windows.Forms.TreeNode nodNode;
            public string strBereich;
            public string strBsys;
            public string strKenner;
            public short intLaenge1;
            public short intLaenge2;
            public string strEinheit;
        }
    }
}

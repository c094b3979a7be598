using System;

namespace IxlaVia.Controls.ProjectList
{
    /// <summary>
    /// Die Daten eines angeklickten Elementes: ID ist seine Position in ProjectList.Items, Tag seine Daten.
    /// </summary>
    internal class ProjectListItemEventArgs : DrataTec.Controls.ProjectList.ProjectListItemEventArgs
    {
        public ProjectListItemEventArgs(string ID, object Tag) : base(ID, Tag)
        {
        }
    }

    /// <summary>
    /// Die Maus-Argumente kommen getrennt von denen des Elementes.
    /// </summary>
    [Serializable()]
    internal delegate void ProjectListItemEventHandler(object sender, ProjectListItemEventArgs e, System.Windows.Forms.MouseEventArgs mouse);
}

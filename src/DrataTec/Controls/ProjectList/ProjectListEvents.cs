/*
 * Declares the project list item callback, passing the event data and the mouse arguments.
 */
using System;

namespace DrataTec.Controls.ProjectList
{
    [Serializable()]
    internal delegate void ProjectListItemEventHandler(object sender, ProjectListItemEventArgs e, System.Windows.Forms.MouseEventArgs mouse);
}

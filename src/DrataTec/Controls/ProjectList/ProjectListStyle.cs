/*
 * Lists the two project list styles, numbered 0 and 1.
 */
namespace DrataTec.Controls.ProjectList
{
    enum ProjectListStyle
    {
        Style1,
        Style2,
    }
}

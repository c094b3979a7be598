/*
 * Lists the two news box styles; Style1 is 0, so an unset field of this type holds it.
 */
namespace DrataTec.Controls.NewsBox
{
    enum NewsBoxStyles
    {
        Style1,
        Style2,
    }
}

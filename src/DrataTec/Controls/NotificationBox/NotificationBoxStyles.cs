/*
 * Lists notification box styles; Style1, at value 0, is the only member.
 */
namespace DrataTec.Controls.NotificationBox
{
    enum NotificationBoxStyles
    {
        Style1,
    }
}

/*
 * Holds the project and class names passed to error reports.
 */
namespace IxlaVia.Ansichten
{
    public partial class FrameInstallAdmin
    {
        private const string cProjectName = "IxlaVia.Ansichten";
        private const string cClassName = "FrameInstallAdmin";
    }
}

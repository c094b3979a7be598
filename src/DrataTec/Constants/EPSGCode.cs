/*
 * Holds coordinate system codes as their numeric values, with Unknown = 0, plus the DownloadState
 * and UploadState enums. These two have the same six states numbered 0 to 5 in parallel order.
 */
namespace DrataTec.Constants
{
    internal  enum EPSGCode
    {
        GK2 = 5676,
        GK3 = 5677,
        GK4 = 5678,
        GK5 = 5679,
        LV03 = 21781,
        LV95 = 2056,
        Unknown = 0,
        UTM32 = 4647,
        UTM33 = 5556,
        World = 4326
    }

    internal enum DownloadState
    {
        NotStarted = 0,
        ErrorMessage = 1,
        Downloading = 2,
        Downloaded = 3,
        Cancelled = 4,
        Paused = 5
    }

    internal enum UploadState
    {
        NotStarted = 0,
        ErrorMessage = 1,
        Uploading = 2,
        Uploaded = 3,
        Cancelled = 4,
        Paused = 5
    }
}

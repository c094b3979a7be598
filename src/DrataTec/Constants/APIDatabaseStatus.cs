/*
 * Holds the action and result codes for two server APIs: one with download, install and update
 * actions, and one with upload actions. Each API has its own action enum and status enum.
 */
namespace DrataTec.Constants
{
    /// <summary>
    /// Most product steps come as Start/End pairs, and each pair also has an x64 variant numbered
    /// after it, e.g. ProductDownloadStart = 11 and ProductDownloadStartx64 = 16.
    /// </summary>
    internal enum APIDBAction
    {
        Status = 0,
        Login = 1,
        InstallerVersion = 2,
        Logout = 3,
        IxlaViaDownload = 4,
        ServerHashValidated = 5,
        LatestNews = 6,
        CheckKey = 7,
        Products = 8,
        FileSize = 9,
        FolderSizeDetails = 10,
        ProductDownloadStart = 11,
        ProductDownloadEnd = 12,
        ProductInstallStart = 13,
        ProductInstallEnd = 14,
        AllProducts = 15,
        ProductDownloadStartx64 = 16,
        ProductDownloadEndx64 = 17,
        ProductInstallStartx64 = 18,
        ProductInstallEndx64 = 19,
        DWUVersion = 20,
        ProductUpdateStart = 21,
        ProductUpdateEnd = 22,
        ProductUpdateStartx64 = 23,
        ProductUpdateEndx64 = 24,
        DWUDownload = 25,
    }

    /// <summary>
    /// Success is 5, not 0, so a zero or default value reads as Error.
    /// </summary>
    internal enum APIServerStatus
    {
        Error = 0,
        NoInternetConnection = 1,
        ServerOffline = 2,
        NoDatabaseConnection = 3,
        WrongRequest = 4,
        Success = 5,
        Empty = 6, 
        SQLError = 7,
        WrongHash = 8,
        UnknownError = 9,
        HashInactive = 10,
    }

    /// <summary>
    /// Upload actions are numbered independently, so equal names differ in value from APIDBAction,
    /// e.g. Logout is 5 here and 3 there.
    /// </summary>
    internal enum UploadAPIDBAction
    {
        Status = 0,
        Login = 1,
        ServerHashValidated = 2,
        UploadFile = 3,
        EndUploadFile = 4,
        Logout = 5,
        DeleteExpired = 6,
    }

    /// <summary>
    /// Values 0 to 10 match APIServerStatus by number and name; WrongParameter = 11 exists only
    /// here.
    /// </summary>
    internal enum UploadAPIServerStatus
    {
        Error = 0,
        NoInternetConnection = 1,
        ServerOffline = 2,
        NoDatabaseConnection = 3,
        WrongRequest = 4,
        Success = 5,
        Empty = 6,
        SQLError = 7,
        WrongHash = 8,
        UnknownError = 9,
        HashInactive = 10,
        WrongParameter = 11,
    }
}

/*
 * Wraps the vendor server's request protocol, which is implemented in Update, and keeps the one
 * piece of state every call shares: the session hash in ServerHash. LoginToServer fills the hash,
 * LogoutFromServer clears it, and every other request passes it on. Most requests go through
 * GetResult, which checks that the database is reachable, sends the action and turns the reply
 * into a ServerStatus. Successful replies are Base64 text, which Decode turns back into UTF-8.
 * SetProduct then reads the "NAME:=value;" fields into IxlaVia's Kunde and Product objects.
 * Failures are reported through ErrorText, mVariablen.gErrorMessage, or a return value of null,
 * false or -1.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DrataTec.Constants;
using DrataTec.Function;
using IxlaVia.Components;
using Microsoft.VisualBasic.CompilerServices;
using ServerStatus = DrataTec.Function.Update.ServerStatus;
using DBAction = DrataTec.Function.Update.DBAction;

namespace IxlaVia.Function
{
    /// <summary>
    /// IxlaVia's calls to the vendor's server. The protocol (api.php, download.php) is the one
    /// DrataTec.Function.Update speaks; this module keeps the session hash and turns the answers into
    /// IxlaVia's Kunde, Product and File.
    /// </summary>
    internal static class mDatabase
    {
        private const string cProjectName = "IxlaVia.Function";
        private const string cClassName = "mDatabase";

        /// <summary>
        /// Holds "" until LoginToServer or SetServerHash sets it, and again after a successful
        /// LogoutFromServer. Requests sent while it is empty still go out, carrying the empty hash.
        /// </summary>
        private static string ServerHash = "";

        /// <summary>Text of the last failed call.</summary>
        public static string ErrorText = "";

        public static bool IsServerHash() => ServerHash != "";

        public static string GetServerHash() => ServerHash;

        /// <summary>
        /// A null argument is stored as "", so IsServerHash treats it as logged out.
        /// </summary>
        public static void SetServerHash(string strHash) => ServerHash = strHash ?? "";

        public static ServerStatus LoginToServer()
        {
            try
            {
                ServerStatus State = ServerStatus.Error;
                // Update reports the login outcome through State, which starts as Error so a
                // failed call never reads as success. The returned hash is stored whatever State
                // says.
                ServerHash = Update.GetServerHash(ref State);
                return State;
            }
            catch (Exception ex)
            {
                ErrorText = ex.Message;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            return ServerStatus.Error;
        }

        public static bool LogoutFromServer()
        {
            if (!Update.LogoutFromServer(ServerHash))
                return false;
            // The hash is cleared only when the server confirms the logout. After a failed logout
            // the old hash stays in use.
            ServerHash = "";
            return true;
        }

        public static bool IsServerHashValidated()
        {
            ServerStatus State = ServerStatus.Error;
            string strResult = GetResult(DBAction.ServerHashValidated, ServerHash, ref State);
            // Both conditions must hold: the request itself must succeed and the decoded-free
            // reply text must be exactly "1".
            return State == ServerStatus.Success && strResult == "1";
        }

        /// <summary>1: the key is valid and gKunde holds its customer; 0: not valid; -1: the check failed.</summary>
        public static int CheckKey(string strKey)
        {
            try
            {
                ServerStatus State = ServerStatus.Error;
                string strResult = GetResult(DBAction.CheckKey, strKey, ref State);
                // Empty is the only status that maps to 0. Any other non-Success status falls
                // through to -1, the same result an exception gives.
                if (State == ServerStatus.Empty)
                    return 0;
                if (State == ServerStatus.Success)
                {
                    strResult = Decode(strResult);
                    // All fields are parsed into a temporary Kunde first. If a numeric field fails
                    // to convert, the exception skips the assignment to gKunde, which keeps its
                    // previous customer, and the method returns -1.
                    var tmpKunde = new Kunde();
                    tmpKunde.ID = Conversions.ToInteger(mVariablen.gDWString.glGetParameter(strResult, "ID"));
                    tmpKunde.KDNR = mVariablen.gDWString.glGetParameter(strResult, "KDNR");
                    tmpKunde.Name = mVariablen.gDWString.glGetParameter(strResult, "NAME");
                    tmpKunde.ProductKeyID = Conversions.ToInteger(mVariablen.gDWString.glGetParameter(strResult, "PRODUCTKEYID"));
                    tmpKunde.ProductKey = strKey;
                    mVariablen.gKunde = tmpKunde;
                    return 1;
                }
            }
            catch (Exception ex)
            {
                ErrorText = ex.Message;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            return -1;
        }

        /// <summary>Fills gKunde.ProductList with the products the key unlocks.</summary>
        public static bool GetProductList(int intProductKeyID, int intTyp)
        {
            // The key ID and type are joined with a pipe. For example, key 5 and type 2 are sent
            // as "5|2".
            var Products = GetProducts(DBAction.Products, intProductKeyID + "|" + intTyp);
            if (Products is null)
                return false;
            // An empty list is still stored, replacing the old one, even though the method then
            // returns false.
            mVariablen.gKunde.ProductList = Products;
            return Products.Count > 0;
        }

        /// <summary>Every product of the server; null when the call failed.</summary>
        public static List<Product> GetAllProductList(string strKundeID) => GetProducts(DBAction.AllProducts, strKundeID);

        /// <summary>
        /// Reads each product's details for the customer and downloads its files (PCH files,
        /// TF0003) through Update.GetProductInfo. On failure gErrorMessage says why.
        /// </summary>
        public static bool GetProductInfo(List<Product> Products, Kunde Kunde)
        {
            try
            {
                // Products are handled in order and the loop stops at the first failure. Products
                // processed before that point keep their updated fields and file paths.
                foreach (var tmpProduct in Products)
                {
                    ServerStatus State = ServerStatus.Error;
                    string strResult = GetResult(DBAction.ProductInfo, tmpProduct.ID + "|" + Kunde.KDNR, ref State);
                    if (State != ServerStatus.Success)
                    {
                        mVariablen.gErrorMessage = "Die Informationen zum Produkt \"" + tmpProduct.Name + "\" konnten nicht abgerufen werden. (Fehlercode: " + State.ToString() + ")";
                        return false;
                    }

                    // Overwrites the list entry's fields with the detailed record. The later copy
                    // into DrataTec.Components.Product therefore uses the server's current file
                    // names.
                    SetProduct(tmpProduct, Decode(strResult));
                    var dtProduct = new DrataTec.Components.Product();
                    dtProduct.Name = tmpProduct.Name;
                    dtProduct.PCHFile = tmpProduct.PCHFile;
                    dtProduct.PCHFilex64 = tmpProduct.PCHFilex64;
                    dtProduct.TF0003File = tmpProduct.TF0003File;
                    if (!Update.GetProductInfo(ServerHash, dtProduct))
                    {
                        mVariablen.gErrorMessage = Update.ErrorMessage;
                        return false;
                    }

                    // The local paths that Update filled in are copied back, so callers find them
                    // on IxlaVia's own Product.
                    tmpProduct.PCHFilePath = dtProduct.PCHFilePath;
                    tmpProduct.PCHFilex64Path = dtProduct.PCHFilex64Path;
                    tmpProduct.TF0003Path = dtProduct.TF0003Path;
                }

                return true;
            }
            catch (Exception ex)
            {
                ErrorText = ex.Message;
                mVariablen.gErrorMessage = ex.Message;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            return false;
        }

        /// <summary>The files below a folder of the server's DVD (bDVD) or root; null when the call failed.</summary>
        public static List<File> GetFolderSizeDetails(string strPath, bool bDVD)
        {
            var tmpFiles = Update.GetFolderSizeDetails(strPath, mVariablen.gProxy, ServerHash, bDVD);
            if (tmpFiles is null)
                return null;
            var Files = new List<File>();
            foreach (var tmpFile in tmpFiles)
                Files.Add(new File() { SourceObj = tmpFile.SourceObj, FileSize = tmpFile.FileSize, Version = tmpFile.Version, FileDate = tmpFile.FileDate });
            return Files;
        }

        /// <summary>Size of a file on the server in bytes; 0 when it is not known.</summary>
        public static long GetSystemFileSize(string strFile)
        {
            ServerStatus State = ServerStatus.Error;
            string strResult = GetResult(DBAction.FileSize, strFile, ref State);
            // Only a Success reply is parsed. A reply that is not a number makes ToLong throw, and
            // with no try block here that exception reaches the caller.
            return State == ServerStatus.Success ? Conversions.ToLong(Decode(strResult)) : 0L;
        }

        /// <summary>The installer's version on the server; "" with gErrorMessage holding the status when the call failed.</summary>
        public static string GetIxlaViaVersion()
        {
            ServerStatus State = ServerStatus.Error;
            string strResult = GetResult(DBAction.InstallerVersion, "", ref State);
            if (State == ServerStatus.Success)
                return Decode(strResult);
            // gErrorMessage receives just the status name, for example "Error" or "Empty".
            mVariablen.gErrorMessage = State.ToString();
            return "";
        }

        /// <summary>Tells the server that the installer is being downloaded.</summary>
        public static bool SetIxlaViaStatus()
        {
            ServerStatus State = ServerStatus.Error;
            // The reply text is not read; only the status decides the result.
            GetResult(DBAction.IxlaViaDownload, "", ref State);
            return State == ServerStatus.Success;
        }

        public static bool SetProductInstallStartStatus(string strID, bool b64) => Update.SetProductInstallStartStatus(strID, b64, ServerHash);

        public static bool SetProductInstallEndStatus(string strID, bool b64) => Update.SetProductInstallEndStatus(strID, b64, ServerHash);

        /// <summary>One request through Update: availability check, the action, the answer's status.</summary>
        private static string GetResult(DBAction Action, string strValue, ref ServerStatus State)
        {
            // The reachability check comes first. When it fails, State keeps the check's status
            // and the returned text is "", so callers can tell the failure apart by State alone.
            State = Update.IsDatabaseAvaiable(mVariablen.gProxy);
            if (State != ServerStatus.Success)
                return "";
            string strResult = Update.GetResult(Action, strValue, ServerHash, mVariablen.gProxy);
            // CheckResult classifies the raw reply and may write into ErrorText through the ref.
            // Even a successful call can therefore change ErrorText.
            State = Update.CheckResult(strResult, ref ErrorText);
            return strResult;
        }

        private static List<Product> GetProducts(DBAction Action, string strValue)
        {
            try
            {
                ServerStatus State = ServerStatus.Error;
                string strResult = GetResult(Action, strValue, ref State);
                if (State != ServerStatus.Success)
                    return State == ServerStatus.Empty ? new List<Product>() : null;
                var Products = new List<Product>();
                // The decoded text holds one product record per pipe-separated segment. For
                // example, "ID:=1;NAME:=A;|ID:=2;NAME:=B;" gives two products.
                foreach (string strProduct in Decode(strResult).Split('|'))
                {
                    var tmpProduct = new Product();
                    SetProduct(tmpProduct, strProduct);
                    Products.Add(tmpProduct);
                }

                return Products;
            }
            catch (Exception ex)
            {
                ErrorText = ex.Message;
                ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, 1), ex);
            }

            return null;
        }

        /// <summary>Sets a product from the server's "NAME:=value;" text, with the names Update reads.</summary>
        private static void SetProduct(Product tmpProduct, string strText)
        {
            var s = mVariablen.gDWString;
            tmpProduct.ID = Conversions.ToInteger(s.glGetParameter(strText, "ID"));
            tmpProduct.Name = s.glGetParameter(strText, "NAME");
            // Conversions.ToBoolean accepts "True"/"False" or numeric text. Any other value
            // throws, and the caller's catch turns that into a failure result.
            tmpProduct.Bitx86 = Conversions.ToBoolean(s.glGetParameter(strText, "X86"));
            tmpProduct.BitX64 = Conversions.ToBoolean(s.glGetParameter(strText, "X64"));
            tmpProduct.Beschreibung = s.glGetParameter(strText, "BESCHREIBUNG");
            tmpProduct.Version = s.glGetParameter(strText, "VERSION");
            // Convert.ToDateTime parses with the current culture, so the date format the server
            // sends must match the machine's culture.
            tmpProduct.ErstDate = Convert.ToDateTime(s.glGetParameter(strText, "ERSTDATE"));
            tmpProduct.IconName = s.glGetParameter(strText, "ICONNAME");
            tmpProduct.Link = s.glGetParameter(strText, "LINK");
            tmpProduct.DVDPath = s.glGetParameter(strText, "DVDPATH");
            tmpProduct.DVDPathx64 = s.glGetParameter(strText, "DVDPATHx64");
            tmpProduct.PCHFile = s.glGetParameter(strText, "PCHFILE");
            tmpProduct.PCHFilex64 = s.glGetParameter(strText, "PCHFILEx64");
            tmpProduct.TF0003File = s.glGetParameter(strText, "TF0003FILE");
            tmpProduct.CheckFile = s.glGetParameter(strText, "CHECKFILE");
            tmpProduct.AccessRequired = s.glGetParameter(strText, "ACCESSREQUIRED");
            tmpProduct.VLCRequired = s.glGetParameter(strText, "VLCREQUIRED");
            tmpProduct.CPPRequired = s.glGetParameter(strText, "CPPREQUIRED");
            tmpProduct.NETRequired = s.glGetParameter(strText, "NETREQUIRED");
            tmpProduct.EngineRequiredx86 = s.glGetParameter(strText, "ENGINEREQUIREDx86");
            tmpProduct.EngineRequiredx64 = s.glGetParameter(strText, "ENGINEREQUIREDx64");
            // ProgPath and DatPath are overwritten only when the server sends a non-empty value.
            // Otherwise they keep whatever the Product already held.
            if (s.glGetParameter(strText, "PROGPATH") != "")
                tmpProduct.ProgPath = s.glGetParameter(strText, "PROGPATH");
            if (s.glGetParameter(strText, "DATPATH") != "")
                tmpProduct.DatPath = s.glGetParameter(strText, "DATPATH");
        }

        /// <summary>
        /// Text that is not valid Base64 makes FromBase64String throw. Where a caller has a try
        /// block, that ends as a failure result.
        /// </summary>
        private static string Decode(string strText) => Encoding.UTF8.GetString(Convert.FromBase64String(strText));
    }
}

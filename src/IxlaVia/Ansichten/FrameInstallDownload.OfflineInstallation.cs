namespace IxlaVia.Ansichten
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using IO = System.IO;
    using IOFile = System.IO.File;

    public partial class FrameInstallDownload : UserControl
    {
        /// <summary>
        /// Writes the offline setup files below DownloadPath. Each architecture folder gets
        /// Setup32.001, TF0003.dll and Setup32.002, and the root gets Setup32.003, Setup32.004 and
        /// an ICONS folder. Errors never leave this method: they end up in gErrorMessage, and a
        /// later error overwrites an earlier one.
        /// </summary>
        private void PrepareOfflineInstallation()
        {
            try
            { string tstrszedir = "";
                // tstrTemp is assigned only inside the architecture blocks. If neither flag is
                // set, the icon search below runs with this initial empty value.
                string tstrTemp = "";
                // With no Product nothing is written and gErrorMessage keeps whatever an earlier
                // step left in it.
                if (Product is object)
                {
                    // Cleared first, so after the call a non-empty gErrorMessage comes from this
                    // run.
                    Function.mVariablen.gErrorMessage = "";
                    Function.mAllgemein.WriteProtLine("INSTALL", "Bereitet die Dateien für die Offline-Installation vor.");
                    // tstrCD adds its own backslash, but the folder paths below join DownloadPath
                    // and DVDPath directly. DVDPath and DVDPathx64 must therefore supply the
                    // separator themselves.
                    string tstrCD = DownloadPath + "\\";
                    if (Product.BitX64)
                    {
                        // x64
                        tstrszedir = DownloadPath + Product.DVDPathx64 + @"\";
                        tstrTemp = Function.mVariablen.gstrTempInstaller;
                        // A missing source file is skipped silently and sets no error, but
                        // Setup32.002 is still written for this folder.
                        if (IOFile.Exists(Product.PCHFilex64Path))
                        {
                            // File.Copy without overwrite fails if the target exists, so the old
                            // file is removed first. If that delete fails, the copy fails too and
                            // its message goes to gErrorMessage.
                            if (IOFile.Exists(tstrszedir + "Setup32.001"))
                            {
                                try
                                {
                                    IOFile.Delete(tstrszedir + "Setup32.001");
                                }
                                catch (Exception ex)
                                {
                                    // SetProjectError and ClearProjectError only update the VB Err
                                    // object. The pair leaves it clear, so the failed delete is
                                    // ignored.
                                    ProjectData.SetProjectError(ex);
                                    // kein Fehler wenn Datei nicht gelöscht werden konnte.
                                    ProjectData.ClearProjectError();
                                }
                            }

                            try
                            {
                                IOFile.Copy(Product.PCHFilex64Path, tstrszedir + @"Setup32.001");
                                Function.mAllgemein.WriteProtLine("INSTALL", "TF0003.dll konnte erfolgreich in das Verzeichnis \"" + tstrszedir + @"Setup32.001"" kopiert werden.");
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                Function.mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + ex.Message.ToString() + @"

Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                                ProjectData.ClearProjectError();
                            }
                        }

                        if (IOFile.Exists(Product.TF0003Path))
                        {
                            if (IOFile.Exists(tstrszedir + "TF0003.dll"))
                            {
                                try
                                {
                                    IOFile.Delete(tstrszedir + "TF0003.dll");
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    // kein Fehler wenn Datei nicht gelöscht werden konnte.
                                    ProjectData.ClearProjectError();
                                }
                            }

                            try
                            {
                                IOFile.Copy(Product.TF0003Path, tstrszedir + @"TF0003.dll");
                                Function.mAllgemein.WriteProtLine("INSTALL", "TF0003.dll konnte erfolgreich in das Verzeichnis \"" + tstrszedir + @"TF0003.dll"" kopiert werden.");
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                Function.mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + ex.Message.ToString() + @"

Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                                ProjectData.ClearProjectError();
                            }
                        }

                        if (IOFile.Exists(tstrszedir + "Setup32.002"))
                        {
                            try
                            {
                                IOFile.Delete(tstrszedir + "Setup32.002");
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                // kein Fehler wenn Datei nicht gelöscht werden konnte.
                                ProjectData.ClearProjectError();
                            }
                        }

                        // Setup32.002 has one "Key:=Value|" entry per line with CRLF between
                        // entries and none after the last (DatPath). For example, the flag lines
                        // read "Bitx64:=1|" or "Bitx64:=0|".
                        var tstr = "Name:=" + Product.Name + @"|
";
                        tstr += "Beschreibung:=" + Product.Beschreibung + @"|
";
                        tstr += "Version:=" + Product.Version.ToString() + @"|
";
                        tstr += "Link:=" + Product.Link + @"|
";
                        tstr += "Iconname:=" + Product.IconName + @"|
";
                        tstr += "TF0003File:=" + Product.TF0003File + @"|
";
                        tstr += "AccessRequired:=" + Product.AccessRequired + @"|
";
                        tstr += "VLCRequired:=" + Product.VLCRequired + @"|
";
                        tstr += "CPPRequired:=" + Product.CPPRequired + @"|
";
                        tstr += "NETRequired:=" + Product.NETRequired + @"|
";
                        tstr += "CheckFile:=" + Product.CheckFile + @"|
";
                        tstr += "EngineRequiredx64:=" + Product.EngineRequiredx64 + @"|
";
                        tstr += "EngineRequiredx86:=" + Product.EngineRequiredx86 + @"|
";
                        // The late-bound VB concatenation gives the same text as plain string
                        // concatenation. The flag is written as "1" or "0", not as True/False like
                        // the other boolean-looking fields.
                        tstr = Conversions.ToString(Operators.AddObject(tstr, Operators.AddObject(Operators.AddObject("Bitx64:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(Product.BitX64, "1", "0"))), "|\r\n")));
                        tstr = Conversions.ToString(Operators.AddObject(tstr, Operators.AddObject(Operators.AddObject("Bitx86:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(Product.Bitx86, "1", "0"))), "|\r\n")));
                        tstr = Conversions.ToString(Operators.AddObject(tstr, Operators.AddObject(Operators.AddObject("CheckArchitecture:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(Product.CheckArchitecture, "1", "0"))), "|\r\n")));
                        tstr += "ProgPath:=" + Product.ProgPath + @"|
";
                        tstr += "DatPath:=" + Product.DatPath + "|";
                        // This write is not in its own try, so a failure jumps to the outer catch
                        // and skips everything after it, including the x86 folder and the root
                        // files. The reader must decode with the same Encoding.Default, because
                        // non-ASCII names and descriptions depend on it.
                        IOFile.WriteAllText(tstrszedir + "Setup32.002", tstr, System.Text.Encoding.Default);

                        Function.mAllgemein.WriteProtLine("INSTALL", "Setup32.002 konnte erfolgreich in das Verzeichnis \"" + tstrszedir + @"Setup32.002"" kopiert werden");
                    }

                    // x86
                    if (Product.Bitx86)
                    {
                        tstrszedir = DownloadPath + Product.DVDPath + @"\";
                        tstrTemp = Function.mVariablen.gstrTempInstaller;
                        if (IOFile.Exists(Product.PCHFilePath))
                        {
                            if (IOFile.Exists(tstrszedir + "Setup32.001"))
                            {
                                try
                                {
                                    IOFile.Delete(tstrszedir + "Setup32.001");
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    // kein Fehler wenn Datei nicht gelöscht werden konnte.
                                    ProjectData.ClearProjectError();
                                }
                            }

                            try
                            {
                                IOFile.Copy(Product.PCHFilePath, tstrszedir + @"Setup32.001");
                                Function.mAllgemein.WriteProtLine("INSTALL", "TF0003.dll konnte erfolgreich in das Verzeichnis \"" + tstrszedir + @"Setup32.001"" kopiert werden.");
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                Function.mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + ex.Message.ToString() + @"

Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                                ProjectData.ClearProjectError();
                            }
                        }

                        if (IOFile.Exists(Product.TF0003Path))
                        {
                            if (IOFile.Exists(tstrszedir + "TF0003.dll"))
                            {
                                try
                                {
                                    IOFile.Delete(tstrszedir + "TF0003.dll");
                                }
                                catch (Exception ex)
                                {
                                    ProjectData.SetProjectError(ex);
                                    // kein Fehler wenn Datei nicht gelöscht werden konnte.
                                    ProjectData.ClearProjectError();
                                }
                            }

                            try
                            {
                                IOFile.Copy(Product.TF0003Path, tstrszedir + @"TF0003.dll");
                                Function.mAllgemein.WriteProtLine("INSTALL", "TF0003.dll konnte erfolgreich in das Verzeichnis \"" + tstrszedir + @"TF0003.dll"" kopiert werden.");
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                Function.mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + ex.Message.ToString() + @"

Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                                ProjectData.ClearProjectError();
                            }
                        }

                        if (IOFile.Exists(tstrszedir + "Setup32.002"))
                        {
                            try
                            {
                                IOFile.Delete(tstrszedir + "Setup32.002");
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                // kein Fehler wenn Datei nicht gelöscht werden konnte.
                                ProjectData.ClearProjectError();
                            }
                        }

                        var tstr = "Name:=" + Product.Name + @"|
";
                        tstr += "Beschreibung:=" + Product.Beschreibung + @"|
";
                        tstr += "Version:=" + Product.Version.ToString() + @"|
";
                        tstr += "Link:=" + Product.Link + @"|
";
                        tstr += "Iconname:=" + Product.IconName + @"|
";
                        tstr += "TF0003File:=" + Product.TF0003File + @"|
";
                        tstr += "AccessRequired:=" + Product.AccessRequired + @"|
";
                        tstr += "VLCRequired:=" + Product.VLCRequired + @"|
";
                        tstr += "CPPRequired:=" + Product.CPPRequired + @"|
";
                        tstr += "NETRequired:=" + Product.NETRequired + @"|
";
                        tstr += "CheckFile:=" + Product.CheckFile + @"|
";
                        tstr += "EngineRequiredx64:=" + Product.EngineRequiredx64 + @"|
";
                        tstr += "EngineRequiredx86:=" + Product.EngineRequiredx86 + @"|
";
                        tstr = Conversions.ToString(Operators.AddObject(tstr, Operators.AddObject(Operators.AddObject("Bitx64:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(Product.BitX64, "1", "0"))), "|\r\n")));
                        tstr = Conversions.ToString(Operators.AddObject(tstr, Operators.AddObject(Operators.AddObject("Bitx86:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(Product.Bitx86, "1", "0"))), "|\r\n")));
                        tstr = Conversions.ToString(Operators.AddObject(tstr, Operators.AddObject(Operators.AddObject("CheckArchitecture:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(Product.CheckArchitecture, "1", "0"))), "|\r\n")));
                        tstr += "ProgPath:=" + Product.ProgPath + @"|
";
                        tstr += "DatPath:=" + Product.DatPath + "|";
                        IOFile.WriteAllText(tstrszedir + "Setup32.002", tstr, System.Text.Encoding.Default);

                        Function.mAllgemein.WriteProtLine("INSTALL", "Setup32.002 konnte erfolgreich in das Verzeichnis \"" + tstrszedir + @"Setup32.002"" kopiert werden");
                    }

                    if (IOFile.Exists(tstrCD + "Setup32.003"))
                    {
                        try
                        {
                            IOFile.Delete(tstrCD + "Setup32.003");
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            // kein Fehler wenn Datei nicht gelöscht werden konnte.
                            ProjectData.ClearProjectError();
                        }
                    }
                    
                    // Setup32.003 holds one record per product of the current customer on a single
                    // line with "|" between fields, and CRLF separates records. Two products give
                    // "Name:=A|…|DatPath:=x|\r\nName:=B|…|DatPath:=y|". An empty list writes an
                    // empty file. Unlike Setup32.002, the records carry no TF0003File field.
                    var tarrList = Function.mDatabase.GetAllProductList(Conversions.ToString(Function.mVariablen.gKunde.ID));
                    var tstr1 = "";
                    int loopTo = tarrList.Count - 1;
                    for (int i = 0, loopTo1 = loopTo; i <= loopTo1; i++)
                    {
                        // Only the last record omits the trailing CRLF. Otherwise both branches
                        // build the same fields.
                        if (i != tarrList.Count - 1)
                        {
                            tstr1 += "Name:=" + tarrList[i].Name + "|";
                            tstr1 += "Beschreibung:=" + tarrList[i].Beschreibung + "|";
                            tstr1 += "Version:=" + tarrList[i].Version + "|";
                            tstr1 += "Link:=" + tarrList[i].Link + "|";
                            tstr1 += "Iconname:=" + tarrList[i].IconName + "|";
                            tstr1 += "AccessRequired:=" + tarrList[i].AccessRequired + "|";
                            tstr1 += "VLCRequired:=" + tarrList[i].VLCRequired + "|";
                            tstr1 += "CPPRequired:=" + tarrList[i].CPPRequired + "|";
                            tstr1 += "NETRequired:=" + tarrList[i].NETRequired + "|";
                            tstr1 += "CheckFile:=" + tarrList[i].CheckFile + "|";
                            tstr1 += "EngineRequiredx64:=" + tarrList[i].EngineRequiredx64 + "|";
                            tstr1 += "EngineRequiredx86:=" + tarrList[i].EngineRequiredx86 + "|";
                            tstr1 = Conversions.ToString(Operators.AddObject(tstr1, Operators.AddObject(Operators.AddObject("Bitx64:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(tarrList[i].BitX64, "1", "0"))), "|")));
                            tstr1 = Conversions.ToString(Operators.AddObject(tstr1, Operators.AddObject(Operators.AddObject("Bitx86:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(tarrList[i].Bitx86, "1", "0"))), "|")));
                            tstr1 = Conversions.ToString(Operators.AddObject(tstr1, Operators.AddObject(Operators.AddObject("CheckArchitecture:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(tarrList[i].CheckArchitecture, "1", "0"))), "|")));
                            tstr1 += "ProgPath:=" + tarrList[i].ProgPath + "|";
                            tstr1 += "DatPath:=" + tarrList[i].DatPath + "|\r\n";
                        }
                        else
                        {
                            tstr1 += "Name:=" + tarrList[i].Name + "|";
                            tstr1 += "Beschreibung:=" + tarrList[i].Beschreibung + "|";
                            tstr1 += "Version:=" + tarrList[i].Version + "|";
                            tstr1 += "Link:=" + tarrList[i].Link + "|";
                            tstr1 += "Iconname:=" + tarrList[i].IconName + "|";
                            tstr1 += "AccessRequired:=" + tarrList[i].AccessRequired + "|";
                            tstr1 += "VLCRequired:=" + tarrList[i].VLCRequired + "|";
                            tstr1 += "CPPRequired:=" + tarrList[i].CPPRequired + "|";
                            tstr1 += "NETRequired:=" + tarrList[i].NETRequired + "|";
                            tstr1 += "CheckFile:=" + tarrList[i].CheckFile + "|";
                            tstr1 += "EngineRequiredx64:=" + tarrList[i].EngineRequiredx64 + "|";
                            tstr1 += "EngineRequiredx86:=" + tarrList[i].EngineRequiredx86 + "|";
                            tstr1 = Conversions.ToString(Operators.AddObject(tstr1, Operators.AddObject(Operators.AddObject("Bitx64:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(tarrList[i].BitX64, "1", "0"))), "|")));
                            tstr1 = Conversions.ToString(Operators.AddObject(tstr1, Operators.AddObject(Operators.AddObject("Bitx86:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(tarrList[i].Bitx86, "1", "0"))), "|")));
                            tstr1 = Conversions.ToString(Operators.AddObject(tstr1, Operators.AddObject(Operators.AddObject("CheckArchitecture:=", RuntimeHelpers.GetObjectValue(Interaction.IIf(tarrList[i].CheckArchitecture, "1", "0"))), "|")));
                            tstr1 += "ProgPath:=" + tarrList[i].ProgPath + "|";
                            tstr1 += "DatPath:=" + tarrList[i].DatPath + "|";
                        }

                    }
                    IOFile.WriteAllText(tstrCD + "Setup32.003", tstr1, System.Text.Encoding.Default);
                    Function.mAllgemein.WriteProtLine("INSTALL", "Setup32.003 konnte erfolgreich in das Verzeichnis \"" + tstrCD + @"Setup32.003"" kopiert werden");

                    if (IOFile.Exists(tstrCD + @"Setup32.004"))
                    {
                        try
                        {
                            IOFile.Delete(tstrCD + @"Setup32.004");
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            // kein Fehler wenn Datei nicht gelöscht werden konnte.
                            ProjectData.ClearProjectError();
                        }
                    }

                    // Setup32.004 uses ";" between fields and no trailing separator, unlike the
                    // "|" files, for example "ID:=12;KDNR:=K1;NAME:=Demo".
                    tstr1 = "ID:=" + Function.mVariablen.gKunde.ID.ToString() + ";KDNR:=" + Function.mVariablen.gKunde.KDNR + ";NAME:=" + Function.mVariablen.gKunde.Name;
                    IOFile.WriteAllText(tstrCD + "Setup32.004", tstr1, System.Text.Encoding.Default);
                    Function.mAllgemein.WriteProtLine("INSTALL", "Setup32.004 konnte erfolgreich in das Verzeichnis \"" + tstrCD + @"Setup32.004"" kopiert werden");

                    // ICONS is rebuilt so icons from an earlier run do not remain. If the delete
                    // fails, old files stay, and copying an icon of the same name fails.
                    if (IO.Directory.Exists(tstrCD + @"ICONS"))
                    {
                        try
                        {
                            IO.Directory.Delete(tstrCD + @"ICONS", true);
                        }
                        catch (Exception ex)
                        {
                            ProjectData.SetProjectError(ex);
                            // kein Fehler wenn Datei nicht gelöscht werden konnte.
                            ProjectData.ClearProjectError();
                        }
                    }

                    try
                    {
                        IO.Directory.CreateDirectory(tstrCD + "ICONS");
                    }
                    catch (Exception ex)
                    {
                        ProjectData.SetProjectError(ex);
                        Function.mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + ex.Message.ToString() + @"

Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                        ProjectData.ClearProjectError();
                    }

                    // Only the PNG files directly inside the temp installer folder are copied, not
                    // those in subfolders.
                    var tarrFiles = DrataTec.Function.Datei.GetAllAccessibleFiles(tstrTemp, "*.png", null, IO.SearchOption.TopDirectoryOnly);
                    if (tarrFiles.Count > 0)
                    {
                        int loopTo2 = tarrFiles.Count - 1;
                        for (int i = 0; i <= loopTo2; i++)
                        {
                            try
                            {
                                IOFile.Copy(tarrFiles[i], tstrCD + @"ICONS\" + IO.Path.GetFileName(tarrFiles[i]));
                            }
                            catch (Exception ex)
                            {
                                ProjectData.SetProjectError(ex);
                                Function.mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + ex.Message.ToString() + @"

Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                                ProjectData.ClearProjectError();
                                // The first failed icon copy stops the loop, so later icons are
                                // not copied and gErrorMessage holds that failure.
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception tlngErr)
            {
                // Any step that throws outside its own try ends the whole preparation here. Files
                // written before that point stay on disk.
                ProjectData.SetProjectError(tlngErr);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.Console, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), tlngErr, "Contoso-EVRATIX");
                Function.mVariablen.gErrorMessage = "Unbekannter Fehler entdeckt. Fehler: " + tlngErr.Message.ToString() + @"

Versuchen Sie es später noch einmal oder wenden Sie sich an den Support.";
                ProjectData.ClearProjectError();
            }
        }

        /// <summary>
        /// Stops the installation worker before starting the admin worker, so the two never run at
        /// the same time.
        /// </summary>
        public void StartBWAdmin()
        {
            try
            {
                // CancelAsync throws if the worker does not support cancellation. The catch then
                // logs it and BWAdmin is not started. If the worker never checks
                // CancellationPending, the loop below waits until its work ends normally.
                if (BWInstallation.IsBusy)
                    BWInstallation.CancelAsync();
                // When this runs on the UI thread, IsBusy is cleared through the message queue, so
                // the loop must pump messages or it would never end. DoEvents also lets other UI
                // events run re-entrantly while it waits.
                while (BWInstallation.IsBusy)
                    Application.DoEvents();
                // Throws if BWAdmin is already running; that case is only logged to the debug
                // console.
                BWAdmin.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                ProjectData.SetProjectError(ex);
                DrataTec.Function.ErrorF.Show(DrataTec.Constants.MessageTyp.DebugConsole, cProjectName, cClassName, DrataTec.Function.ErrorF.GetCalledMethod(cClassName, 1), ex, "Contoso-EVRATIX");
                ProjectData.ClearProjectError();
            }
        }        
    }
}

/*
 * Builds the installer's component-selection page: a list of required system components and a list
 * of optional components for the product held by gfrmMainInstall, with entries already present on
 * the machine pre-checked. On Load it runs FillSystemList, CheckSystemList and FillOptionalList in
 * that order. CheckSystemList finds entries only by matching the display texts that FillSystemList
 * created, so the two must agree. The check-change handlers keep the installer's shared state in
 * step with the ticks: gAccess, InstallationDetails.IncludedList and OptionalList,
 * SystemFilesList, and the displayed size. Every method except the constructor catches its own
 * exceptions and reports them through ErrorF.Show instead of throwing.
 */
using System;
using System.Collections.Generic;
using DrataTec.Function;
using DrataTec.Constants;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Linq;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
namespace IxlaVia.Ansichten {
	public partial class FrameInstallComponent : UserControl {

		/// <summary>
		/// True only while ComponentAccess_CheckedChanged is unchecking the other database-app
		/// entries itself. While it is true, that handler returns at once, so those programmatic
		/// unchecks are not treated as user choices.
		/// </summary>
		bool DisableInvalidate;
		/// <summary>
		/// Set by ComponentOptional_CheckedChanged, then read and cleared by
		/// ComponentListItem_MouseClick after its delay. When a click also toggled the check box,
		/// that click does not open the description panel.
		/// </summary>
		bool IsDoubleTriggered = false;
		/// <summary>
		/// Project and class names passed to every ErrorF.Show call, so each report names where the
		/// exception arose.
		/// </summary>
		const string cProjectName = "IxlaVia.Ansichten";
		const string cClassName = "FrameInstallComponent";
		/// <summary>
		/// Number of milliseconds that ComponentListItem_MouseClick blocks with Thread.Sleep before
		/// it decides whether the click was a check toggle.
		/// </summary>
		const int cDOUBLECLICKSPEED = 250;

		/// <summary>
		/// Load is hooked before InitializeComponent. All list filling happens in the Load handler,
		/// so no installer state is read before Load fires.
		/// </summary>
		public FrameInstallComponent() {
			Load += FrameInstallComponent_Load;

			DisableInvalidate = false;
			IsDoubleTriggered = false;
			//This call is required by the Windows Form Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Clears the Selected flag on every entry in Items, the optional list; SystemItems are
		/// left as they are. ComponentListItem_MouseClick calls this so that only the clicked entry
		/// ends up selected.
		/// </summary>
		private void ResetItemFontColors() {
			try {
				int i = default;
				int loopTo;
				loopTo = ComponentList.Items.Count - 1;
				for (i = 0; i <= loopTo; i++) {
					if (ComponentList.Items[i].Selected) { ComponentList.Items[i].Selected = false; }
				}
			}
			catch (Exception ex) {
				// SetProjectError records the exception in the VB Err state, ErrorF.Show reports
				// it with the class context and the calling method, and ClearProjectError resets
				// Err. Every handler in this class ends with the same three steps.
				ProjectData.SetProjectError(ex);
				// Reports to MessageTyp.DebugConsole, while the other methods here use
				// MessageTyp.Console.
				ErrorF.Show(MessageTyp.DebugConsole, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Rebuilds SystemItems from the current product's comma-separated requirement fields:
		/// database-app versions, the media player, C++ runtimes and, depending on mode and
		/// bitness, 64-bit engine entries. Every entry starts disabled and unchecked by this code,
		/// and CheckSystemList later enables, checks or fills them. With no product selected the
		/// list is simply left empty.
		/// </summary>
		private void FillSystemList() {
			try {
				// Cleared first so that repeated calls start from an empty list instead of
				// appending duplicates.
				ComponentList.SystemItems.Clear();
				if ((IxlaVia.Function.mVariablen.gfrmMainInstall.Product != null)) {
					var @pr = IxlaVia.Function.mVariablen.gfrmMainInstall.Product;
					// Split keeps tokens untrimmed and keeps empty ones, so only exact tokens
					// match the cases below. For example, '2013,2016' adds two entries, while '
					// 2016' or an unknown year adds none. A null AccessRequired throws here, and
					// the catch ends the fill with nothing added.
					string[] var = pr.AccessRequired.Split(new[] { "," }, StringSplitOptions.None);
					int i = var.Length - 1;
					for (int counter = 0; counter <= i; counter++) {
						string @var_default = var[counter];
						switch (@var_default) {
							case "2010": {
									var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = "Microsoft Access 2010";
										new_item.Enabled = false;
										// Only the database-app entries get this handler, which
										// makes them behave as a single choice.
										new_item.CheckedChanged += ComponentAccess_CheckedChanged;
										ComponentList.SystemItems.Add(new_item);
										break;
									}

							case "2013": {
									var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = "Microsoft Access 2013";
										new_item.Enabled = false;
										new_item.CheckedChanged += ComponentAccess_CheckedChanged;
										ComponentList.SystemItems.Add(new_item);
										break;
									}

							case "2016": {
									var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = "Microsoft Access 2016";
										new_item.Enabled = false;
										new_item.CheckedChanged += ComponentAccess_CheckedChanged;
										ComponentList.SystemItems.Add(new_item);
										break;
									}

							case "2019": {
									var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = "Microsoft Access 2019";
										new_item.Enabled = false;
										new_item.CheckedChanged += ComponentAccess_CheckedChanged;
										ComponentList.SystemItems.Add(new_item);
										break;
									}

							case "365": {
									var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = "Microsoft Access 365";
										new_item.Enabled = false;
										new_item.CheckedChanged += ComponentAccess_CheckedChanged;
										ComponentList.SystemItems.Add(new_item);
										break;
									}
						}

					}

					// Added only when VLCRequired is neither null nor empty. Its handler keeps the
					// player's IncludedList entry and its installer file in step with the tick.
					if (((pr.VLCRequired ?? "") != (""))) {
						var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
							new_item.Text = "VLC Media Player (Version 3.0.11)";
							new_item.Enabled = false;
							new_item.CheckedChanged += ComponentVLC_CheckedChanged;
							ComponentList.SystemItems.Add(new_item);
					}
					// Reuses the same array for the runtime list. A null CPPRequired throws here,
					// leaving the entries added so far in place.
					var = pr.CPPRequired.Split(new[] { "," }, StringSplitOptions.None);
					int loopTo1 = var.Length - 1;
					for (int counter = 0; counter <= loopTo1; counter++) {
						string varcounter = var[counter];
						switch (varcounter) {
							case "2008": {
									var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = "Visual C++ Redistributable 2008";
										new_item.Enabled = false;
										ComponentList.SystemItems.Add(new_item);
										break;
									}

							case "2010": {
									var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = "Visual C++ Redistributable 2010";
										new_item.Enabled = false;
										ComponentList.SystemItems.Add(new_item);
										break;
									}

							case "2012": {
									var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = "Visual C++ Redistributable 2012";
										new_item.Enabled = false;
										ComponentList.SystemItems.Add(new_item);
										break;
									}

							case "2013": {
									var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = "Visual C++ Redistributable 2013";
										new_item.Enabled = false;
										ComponentList.SystemItems.Add(new_item);
										break;
									}

							// Tokens 2015, 2017 and 2019 share one display text, and each listed
							// token adds its own entry. So '2015,2019' yields two entries with the
							// same text.
							case "2015":
							case "2017":
							case "2019": {
									var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = "Visual C++ Redistributable 2015-2019";
										new_item.Enabled = false;
										ComponentList.SystemItems.Add(new_item);
										break;
									}
						}
					}
					// Engine entries are listed in download mode whatever the active bitness, and
					// otherwise only when Activex64 is set. Each token is upper-cased first, so
					// 'engine2016' also matches, and unknown tokens add nothing.
					if (IxlaVia.Function.mVariablen.gfrmMainInstall.Download) {
						if ((pr.EngineRequiredx64 ?? "") != (""))       {
							var = pr.EngineRequiredx64.Split(new[] { "," }, StringSplitOptions.None);
							int loopTo2 = var.Count() - 1;
							for (int counter = 0; counter <= loopTo2; counter++) {
								var v = Strings.UCase(var[counter]);
								switch (v) {
									case "RUNTIME2013": {
											var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
												new_item.Text = "Access Runtime 2013 64-Bit";
												new_item.Enabled = false;
												ComponentList.SystemItems.Add(new_item);
												break;
											}
									case "ENGINE2016ACCESS":
									case "ENGINE2016": {
											var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
												new_item.Text = "Database Engine 2016 64-Bit";
												new_item.Enabled = false;
												ComponentList.SystemItems.Add(new_item);
												break;
											}
								}
							}
						}
					}
					else {
						if (IxlaVia.Function.mVariablen.gfrmMainInstall.Activex64) {
							if ((pr.EngineRequiredx64 ?? "") != (""))
							{
								var = pr.EngineRequiredx64.Split(new[] { "," }, StringSplitOptions.None);
								int loopTo3 = var.Count() - 1;
								for (int counter = 0; counter <= loopTo3; counter++)
								{
									var v = Strings.UCase(var[counter]);
									switch (v)
									{
										case "RUNTIME2013":
											{
												var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
												new_item.Text = "Access Runtime 2013 64-Bit";
												new_item.Enabled = false;
												ComponentList.SystemItems.Add(new_item);
												break;
											}
										case "ENGINE2016ACCESS":
										case "ENGINE2016":
											{
												var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
												new_item.Text = "Database Engine 2016 64-Bit";
												new_item.Enabled = false;
												ComponentList.SystemItems.Add(new_item);
												break;
											}
									}
								}
							}

						}
					}
				}
			}
			catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Marks which SystemItems are already satisfied or chosen, by matching texts against the
		/// entries FillSystemList made, and sets the global gAccess used elsewhere in the
		/// installer. The database app is resolved from AccessList in one of three ways: one entry,
		/// several entries, or none. The media player, the C++ runtimes and the engines are then
		/// marked from version probes. Nothing happens when no product is selected.
		/// </summary>
		private void CheckSystemList() {
			try {
				string path;
				path = "";
				if ((IxlaVia.Function.mVariablen.gfrmMainInstall.Product != null)) {
					var @pr = IxlaVia.Function.mVariablen.gfrmMainInstall.Product;
					// With exactly one known installation, its entry is checked and filled only if
					// its bitness equals Activex64 and its Name equals an entry text, ignoring
					// case. Otherwise nothing is chosen and gAccess keeps its previous value.
					if (IxlaVia.Function.mAllgemein.AccessList.Count == 1) {
						int i = ComponentList.SystemItems.Count - 1;
						for (int counter = 0; counter <= i; counter++) {
							// The bitness test sits inside the loop but depends only on
							// AccessList[0], so a mismatch skips every entry.
							if (IxlaVia.Function.mVariablen.gfrmMainInstall.Activex64 == IxlaVia.Function.mAllgemein.AccessList[0].X64) {
								if (Operators.CompareString(Strings.LCase(ComponentList.SystemItems[counter].Text), Strings.LCase(IxlaVia.Function.mAllgemein.AccessList[0].Name), false) == 0)
								{
									ComponentList.SystemItems[counter].Checked = true;
									ComponentList.SystemItems[counter].Fill = true;
										IxlaVia.Function.mVariablen.gAccess = IxlaVia.Function.mAllgemein.AccessList[0];
									// CheckAdminOnPath follows every assignment to gAccess in this
									// class.
									IxlaVia.Function.mVariablen.gfrmMainInstall.CheckAdminOnPath();
									break;
								}
							}

						}

					}
				else if (IxlaVia.Function.mAllgemein.AccessList.Count > 0)
				{
					// With several installations, the folder returned for the active bitness picks
					// one. The first pass replaces path with the Name of the first entry whose
					// path for that bitness contains it (ignoring case) and whose profile flag for
					// that bitness is set. If no entry qualifies, path keeps the returned folder
					// value.
					path = IxlaVia.Function.mAllgemein.get_tfACCESSPfad(IxlaVia.Function.mVariablen.gfrmMainInstall.Activex64);
					int loopTo = IxlaVia.Function.mAllgemein.AccessList.Count - 1;
					for (int counter = 0; counter <= loopTo; counter++)
					{
						if (IxlaVia.Function.mVariablen.gfrmMainInstall.Activex64)
						{
							// String.Contains with an empty argument is always true, so an empty
							// path picks the first entry whose profile flag is set. path stays
							// empty only when no entry has the flag.
							if ((Strings.LCase(IxlaVia.Function.mAllgemein.AccessList[counter].Pathx64).Contains(Strings.LCase(path)) & IxlaVia.Function.mAllgemein.AccessList[counter].OBRODEXProfilesX64))
							{
								path = IxlaVia.Function.mAllgemein.AccessList[counter].Name;
								break;
							}
						}
						else
						{
							if ((Strings.LCase(IxlaVia.Function.mAllgemein.AccessList[counter].Pathx86).Contains(Strings.LCase(path)) & IxlaVia.Function.mAllgemein.AccessList[counter].OBRODEXProfilesx86))
							{
								path = IxlaVia.Function.mAllgemein.AccessList[counter].Name;
								break;
							}
						}
					}



					// Second pass: every entry whose text matches an installation of the active
					// bitness is enabled. One entry is checked: the one whose text equals the
					// resolved Name or, when path is still empty, the one matching the last
					// AccessList entry. The break leaves only the inner loop, so later
					// installations are still enabled.
					int loopTo1 = IxlaVia.Function.mAllgemein.AccessList.Count - 1;
					for (int counter = 0; counter <= loopTo1; counter++)
					{
						int loopTo2 = ComponentList.SystemItems.Count - 1;
						for (int counter1 = 0; counter1 <= loopTo2; counter1++)
						{
							if (IxlaVia.Function.mVariablen.gfrmMainInstall.Activex64 == IxlaVia.Function.mAllgemein.AccessList[counter].X64)
							{
								if (Operators.CompareString(Strings.LCase(ComponentList.SystemItems[counter1].Text), Strings.LCase(IxlaVia.Function.mAllgemein.AccessList[counter].Name), false) == 0)
								{
									ComponentList.SystemItems[counter1].Enabled = true;
									//Wenn AdminInstall wird die zuletzt hinzugefügte Version angenommen
									if (Operators.CompareString(path, "", false) == 0)
									{
										// Example: with three installations and an empty path,
										// only the installation at counter 2 can check an entry.
										if (counter == IxlaVia.Function.mAllgemein.AccessList.Count - 1)
										{
											ComponentList.SystemItems[counter1].Checked = true;
											IxlaVia.Function.mVariablen.gAccess = IxlaVia.Function.mAllgemein.AccessList[counter];
											IxlaVia.Function.mVariablen.gfrmMainInstall.CheckAdminOnPath();
											break;
										}
									}
									else if (Operators.CompareString(Strings.LCase(path), Strings.LCase(ComponentList.SystemItems[counter1].Text), false) == 0)
									{
										// A path that is still a raw folder value equals no entry
										// text. In that case entries are enabled but none is
										// checked, and gAccess is not changed.
										ComponentList.SystemItems[counter1].Checked = true;
										IxlaVia.Function.mVariablen.gAccess = IxlaVia.Function.mAllgemein.AccessList[counter];
										IxlaVia.Function.mVariablen.gfrmMainInstall.CheckAdminOnPath();
										break;
									}
								}
							}

						}
					}
				}
				else
					{
						//  sucht nach vorhandenen aber nicht registrierten Access Versionen 
						int loopTo3 = IxlaVia.Function.mVariablen.gfrmMainInstall.SystemFilesList.Count - 1;
						// The first SystemFilesList destination containing 'microsoft access' in
						// any case becomes path. gAccess is replaced by a new object describing a
						// 2016 installation under the Program Files folder for the active bitness.
						// The break means only the first match is used.
						for (int counter = 0; counter <= loopTo3; counter++)
						{
							if (Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.SystemFilesList[counter].DestinationObj).Contains("microsoft access"))
							{
								path = IxlaVia.Function.mVariablen.gfrmMainInstall.SystemFilesList[counter].DestinationObj;
								if (IxlaVia.Function.mVariablen.gfrmMainInstall.Activex64)
								{

									// 64-bit variant: only the x64 path and flag are set, and the
									// profile flags and file versions start false or empty.
									IxlaVia.Function.mVariablen.gAccess = new IxlaVia.Components.Access();
									IxlaVia.Function.mVariablen.gAccess.OBRODEXProfilesx86 = false;
									IxlaVia.Function.mVariablen.gAccess.OBRODEXProfilesX64 = false;
									IxlaVia.Function.mVariablen.gAccess.FileVersionx64 = "";
									IxlaVia.Function.mVariablen.gAccess.FileVersionx86 = "";
									IxlaVia.Function.mVariablen.gAccess.MajorVersion = IxlaVia.Constants.AccessVersion.Access2016;
									IxlaVia.Function.mVariablen.gAccess.Name = "Microsoft Access 2016";
									IxlaVia.Function.mVariablen.gAccess.Pathx86 = "";
									IxlaVia.Function.mVariablen.gAccess.Pathx64 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) + @"\Microsoft Office\root\Office16\msaccess.exe";
									IxlaVia.Function.mVariablen.gAccess.RegPath = @"SOFTWARE\MICROSOFT\OFFICE\16.0";
									IxlaVia.Function.mVariablen.gAccess.X64 = true;
									IxlaVia.Function.mVariablen.gAccess.X86 = false;
									IxlaVia.Function.mVariablen.gfrmMainInstall.CheckAdminOnPath();
								}
								else
								{
									// 32-bit variant, built from ProgramFilesX86 with the x64 path
									// empty and X64 false.
									IxlaVia.Function.mVariablen.gAccess = new IxlaVia.Components.Access();
									IxlaVia.Function.mVariablen.gAccess.OBRODEXProfilesx86 = false;
									IxlaVia.Function.mVariablen.gAccess.OBRODEXProfilesX64 = false;
									IxlaVia.Function.mVariablen.gAccess.FileVersionx64 = "";
									IxlaVia.Function.mVariablen.gAccess.FileVersionx86 = "";
									IxlaVia.Function.mVariablen.gAccess.MajorVersion = IxlaVia.Constants.AccessVersion.Access2016;
									IxlaVia.Function.mVariablen.gAccess.Name = "Microsoft Access 2016";
									IxlaVia.Function.mVariablen.gAccess.Pathx86 = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + @"\Microsoft Office\root\Office16\msaccess.exe";
									IxlaVia.Function.mVariablen.gAccess.Pathx64 = "";
									IxlaVia.Function.mVariablen.gAccess.RegPath = @"SOFTWARE\MICROSOFT\OFFICE\16.0";
									IxlaVia.Function.mVariablen.gAccess.X64 = false;
									IxlaVia.Function.mVariablen.gAccess.X86 = true;
									IxlaVia.Function.mVariablen.gfrmMainInstall.CheckAdminOnPath();
								}
								break;
							}
						}
						int loopTo4 = ComponentList.SystemItems.Count - 1;
						for (int counter = 0; counter <= loopTo4; counter++)
						{
							if (Strings.LCase(ComponentList.SystemItems[counter].Text).Contains("microsoft access"))
							{
								// The bitness suffix is stripped before comparing. For example, a
								// destination '<name> 2016 64-Bit' becomes '<name> 2016' and can
								// equal an entry text. If no destination matched above, path is
								// empty and no entry is checked.
								if (Operators.CompareString(Strings.LCase(ComponentList.SystemItems[counter].Text), Strings.LCase(path.Replace("32-Bit", "").Replace("64-Bit", "").Trim()), false) == 0)
									ComponentList.SystemItems[counter].Checked = true;
							}
						}
					}
					// path is reused to hold the installed player version; an empty string means
					// none was found.
					path = IxlaVia.Function.mAllgemein.GetVLCVersion(IxlaVia.Function.mVariablen.gfrmMainInstall.Activex64);
					if (Operators.CompareString(path, "", false) != 0) {
						bool included = default;
						int loopTo5 = IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.IncludedList.Count - 1;
						for (int counter = 0; counter <= loopTo5; counter++) {
							if (Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.IncludedList[counter]).Contains("vlc")) {
								included = true;
								break;
							}
						}

						int loopTo6 = ComponentList.SystemItems.Count - 1;
						for (int counter = 0; counter <= loopTo6; counter++) {
							if (Strings.LCase(ComponentList.SystemItems[counter].Text).Contains("vlc")) {

								ComponentList.SystemItems[counter].Text = "VLC Media Player (installierte Version " + path + ")";
								ComponentList.SystemItems[counter].Checked = true;
								// A version was found, so the entry is relabelled with it and
								// checked. If IncludedList has no player entry, Fill becomes true
								// and Enabled false. If it has one, the entry stays enabled and
								// unfilled.
								ComponentList.SystemItems[counter].Fill = !included;
								ComponentList.SystemItems[counter].Enabled = included;
								break;
							}
						}
					}
					else {
						// With no installed version, the player entry (if listed) is checked and
						// enabled, and its Fill is left as FillSystemList created it.
						int loopTo7 = ComponentList.SystemItems.Count - 1;
						for (int counter = 0; counter <= loopTo7; counter++) {
							if (Strings.LCase(ComponentList.SystemItems[counter].Text).Contains("vlc")) {
								ComponentList.SystemItems[counter].Checked = true;
								ComponentList.SystemItems[counter].Enabled = true;
								break;
							}
						}
					}

					//--- prüft, ob Visual C++ Redistributable installiert ist (alle Versionen, sonst wird diese nachinstalliert)
					int loopTo8 = ComponentList.SystemItems.Count - 1;
					// Every C++ runtime entry is checked, whatever is installed. The pass below
					// then fills those whose version was detected.
					for (int counter = 0; counter <= loopTo8; counter++) {
						if (Strings.LCase(ComponentList.SystemItems[counter].Text).Contains("visual c++") & !ComponentList.SystemItems[counter].Checked) {
							ComponentList.SystemItems[counter].Checked = true;
						}
					}

					// CPPRedistributableVersion is split on semicolons. An empty string skips the
					// fill pass entirely.
					path = IxlaVia.Function.mAllgemein.CPPRedistributableVersion;
					if (Operators.CompareString(path, "", false) != 0) {
						string[] cppversionlist;
						cppversionlist = path.Split(new[] { ";" }, StringSplitOptions.None);

						int loopTo9 = cppversionlist.Length - 1;
						for (int counter = 0; counter <= loopTo9; counter++) {
							bool installed = false;
							int loopTo10 = ComponentList.SystemItems.Count - 1;
							for (int ccount = 0; ccount <= loopTo10; ccount++) {
								// Matching is by substring, so token '2019' or '2015' fills the
								// '... 2015-2019' entry, and each token fills only the first entry
								// it matches. A token that is empty after Trim fills the first
								// runtime entry, since every string contains the empty string.
								if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("visual c++") & ComponentList.SystemItems[ccount].Text.Contains(cppversionlist[counter].Trim())) {
									installed = true;
									ComponentList.SystemItems[ccount].Checked = true;
									ComponentList.SystemItems[ccount].Fill = true;
									break;
								}
							}
						}
					}
					// Download mode marks engines only for a 64-bit product that lists required
					// engines, and asks GetDBEngineVersion about them.
					if (IxlaVia.Function.mVariablen.gfrmMainInstall.Download) {
						if ((pr.BitX64 && (pr.EngineRequiredx64 ?? "") != ("")))
						{
							// The result is split on commas into tokens. An empty result goes to
							// the else branch, which treats every required engine as needed.
							path = IxlaVia.Function.mAllgemein.GetDBEngineVersion(true, pr.EngineRequiredx64);
							if (Operators.CompareString(path, "", false) != 0) {
								string[] cppversionlist;
								cppversionlist = path.Split(new[] { "," }, StringSplitOptions.None);

								int loopTo11 = cppversionlist.Count() - 1;
								for (int counter = 0; counter <= loopTo11; counter++) {
									string cppversion = Strings.UCase(cppversionlist[counter]);
									// Tokens returned here set only Checked; Fill is left
									// unchanged.
									switch (cppversion) {
										case "RUNTIME2013": {
												int loopTo12 = ComponentList.SystemItems.Count - 1;
												for (int ccount = 0; ccount <= loopTo12; ccount++) {
													if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("access runtime 2013 64-bit")) {
														ComponentList.SystemItems[ccount].Checked = true;
													}
												}

												break;
											}
										case "ENGINE2016ACCESS":
										case "ENGINE2016": {
												int loopTo13 = ComponentList.SystemItems.Count - 1;
												for (int ccount = 0; ccount <= loopTo13; ccount++) {
													if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("database engine 2016 64-bit")) {
														ComponentList.SystemItems[ccount].Checked = true;
													}
												}

												break;
											}
										// Any token other than RUNTIME2013 is handled like the
										// 2016 engine.
										default: {
												int loopTo14 = ComponentList.SystemItems.Count - 1;
												for (int ccount = 0; ccount <= loopTo14; ccount++) {
													if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("database engine 2016 64-bit")) {
														ComponentList.SystemItems[ccount].Checked = true;
													}
												}

												break;
											}
									}
								}
							}
							else {
								// No tokens were returned, so each required engine entry is
								// checked and filled. Unknown tokens are again treated as the 2016
								// engine.
								string[] cppversionlist;
								cppversionlist = pr.EngineRequiredx64.Split(new[] { "," }, StringSplitOptions.None);

								int loopTo15 = cppversionlist.Count() - 1;
								for (int counter = 0; counter <= loopTo15; counter++) {
									string cppversion = Strings.UCase(cppversionlist[counter]);
									switch (cppversion) {
										case "RUNTIME2013": {
												int loopTo16 = ComponentList.SystemItems.Count - 1;
												for (int ccount = 0; ccount <= loopTo16; ccount++) {
													if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("access runtime 2013 64-bit")) {
														ComponentList.SystemItems[ccount].Checked = true;
														ComponentList.SystemItems[ccount].Fill = true;
													}
												}

												break;
											}
										case "ENGINE2016ACCESS":
										case "ENGINE2016": {
												int loopTo17 = ComponentList.SystemItems.Count - 1;
												for (int ccount = 0; ccount <= loopTo17; ccount++) {
													if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("database engine 2016 64-bit")) {
														ComponentList.SystemItems[ccount].Checked = true;
														ComponentList.SystemItems[ccount].Fill = true;
													}
												}

												break;
											}
										default: {
												int loopTo18 = ComponentList.SystemItems.Count - 1;
												for (int ccount = 0; ccount <= loopTo18; ccount++) {
													if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("database engine 2016 64-bit")) {
														ComponentList.SystemItems[ccount].Checked = true;
														ComponentList.SystemItems[ccount].Fill = true;
													}
												}

												break;
											}
									}
								}
							}
						}
					}
					else {
						// Outside download mode, engine marking happens only when the active
						// target is 64-bit. First each required engine entry is checked and
						// filled; then the entries named in the GetDBEngineVersion result are set
						// back to unfilled, and unknown tokens do nothing. Example: with required
						// 'RUNTIME2013,ENGINE2016' and only 'ENGINE2016' returned, the runtime
						// entry stays filled while the 2016 engine entry ends checked but
						// unfilled.
						if (IxlaVia.Function.mVariablen.gfrmMainInstall.Activex64) {
							if ((pr.EngineRequiredx64 ?? "") != (""))       {
									string[] cppversionlist;
									cppversionlist = pr.EngineRequiredx64.Split(new[] { "," }, StringSplitOptions.None);

									int loopTo19 = cppversionlist.Count() - 1;
									for (int counter = 0; counter <= loopTo19; counter++) {
										string cppversion = Strings.UCase(cppversionlist[counter]);
										switch (cppversion) {
											case "RUNTIME2013": {
													int loopTo20 = ComponentList.SystemItems.Count - 1;
													for (int ccount = 0; ccount <= loopTo20; ccount++) {
														if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("access runtime 2013 64-bit")) {
															ComponentList.SystemItems[ccount].Checked = true;
															ComponentList.SystemItems[ccount].Fill = true;
														}
													}

													break;
												}
											case "ENGINE2016ACCESS":
											case "ENGINE2016": {
													int loopTo21 = ComponentList.SystemItems.Count - 1;
													for (int ccount = 0; ccount <= loopTo21; ccount++) {
														if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("database engine 2016 64-bit")) {
															ComponentList.SystemItems[ccount].Checked = true;
															ComponentList.SystemItems[ccount].Fill = true;
														}
													}

													break;
												}
										}

									}

									// This second probe only clears Fill; Checked stays true.
									path = IxlaVia.Function.mAllgemein.GetDBEngineVersion(true, pr.EngineRequiredx64);
									if (Operators.CompareString(path, "", false) != 0) {
										string[] cppversionlist1;
										cppversionlist1 = path.Split(new[] { "," }, StringSplitOptions.None);

										int loopTo22 = cppversionlist1.Count() - 1;
										for (int counter = 0; counter <= loopTo22; counter++) {
											string cppversion = Strings.UCase(cppversionlist1[counter]);
											switch (cppversion) {
												case "RUNTIME2013": {
														int loopTo23 = ComponentList.SystemItems.Count - 1;
														for (int ccount = 0; ccount <= loopTo23; ccount++) {
															if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("access runtime 2013 64-bit")) {
																ComponentList.SystemItems[ccount].Checked = true;
																ComponentList.SystemItems[ccount].Fill = false;
															}
														}

														break;
													}
												case "ENGINE2016ACCESS":
												case "ENGINE2016": {
														int loopTo24 = ComponentList.SystemItems.Count - 1;
														for (int ccount = 0; ccount <= loopTo24; ccount++) {
															if (Strings.LCase(ComponentList.SystemItems[ccount].Text).Contains("database engine 2016 64-bit")) {
																ComponentList.SystemItems[ccount].Checked = true;
																ComponentList.SystemItems[ccount].Fill = false;
															}
														}

														break;
													}
											}

										}
									}
							}
						}
					}
				}
			}
			catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Rebuilds Items, the optional components, from the installer's optional file lists. Each
		/// entry keeps its description in Tag, with a '|1' marker appended for OPTIONALEXIST files.
		/// An entry starts checked when every sub-file already exists at its resolved destination.
		/// In download mode both bitness lists can contribute, deduplicated by title; otherwise
		/// only the list for the active bitness is used.
		/// </summary>
		private void FillOptionalList() {
			try {
				bool isx64notexists = default;
				string dstprg;
				string dstdat;
				string dstupd;
				string dest;
				dstprg = IxlaVia.Function.mAllgemein.tfProgPfad;
				dstdat = IxlaVia.Function.mAllgemein.tfDatPfad;
				dstupd = IxlaVia.Function.mAllgemein.tfSYSPfad;
				// Drops one trailing backslash so the placeholders join cleanly. For example,
				// 'C:\Prog\' becomes 'C:\Prog', and '%3\x' then resolves to 'C:\Prog\x'. An empty
				// path is left as it is.
				if (Operators.CompareString(Strings.Right(dstprg, 1), @"\", false) == 0) {
					dstprg = Strings.Left(dstprg, dstprg.Length - 1);
				}

				if (Operators.CompareString(Strings.Right(dstdat, 1), @"\", false) == 0) {
					dstdat = Strings.Left(dstdat, dstdat.Length - 1);
				}

				if (Operators.CompareString(Strings.Right(dstupd, 1), @"\", false) == 0) {
					dstupd = Strings.Left(dstupd, dstupd.Length - 1);
				}

				// Cleared so repeated calls do not duplicate entries. With no product selected,
				// the list then stays empty.
				ComponentList.Items.Clear();
				if (IxlaVia.Function.mVariablen.gfrmMainInstall.Product != null) {
					var @pr = IxlaVia.Function.mVariablen.gfrmMainInstall.Product;
					var new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
					// Download mode lists the x64 entries first when the product has a 64-bit
					// build, then adds x86 entries whose titles are not already present.
					if (IxlaVia.Function.mVariablen.gfrmMainInstall.Download) {
						if (pr.BitX64) {
							if (IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64.Count > 0) {
								int loopTo25 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64.Count - 1;
								for (int counter = 0; counter <= loopTo25; counter++) {
									isx64notexists = false;
									int loopTo26 = ComponentList.Items.Count - 1;
									for (int counter1 = 0; counter1 <= loopTo26; counter1++) {
										// Here isx64notexists means the title is already listed.
										// The comparison is exact and case-sensitive, so two
										// titles that differ only in case both appear.
										if (Operators.CompareString(ComponentList.Items[counter1].Text, IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].Title, false) == 0) {
											isx64notexists = true;
											break;
										}
									}

									if (!isx64notexists) {
										new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
											new_item.Text = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].Title;
											new_item.Tag = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].Description;
											// OPTIONALEXIST files get '|1' appended to Tag. The
											// checked-change handler then asks before selecting
											// such an entry, and the click handler strips the
											// marker before showing the description.
											if (IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].Method == IxlaVia.Components.File.Methods.OPTIONALEXIST)
												new_item.Tag = Operators.AddObject(new_item.Tag, "|1");
											// From here isx64notexists means every sub-file
											// exists, and the first missing file clears it.
											isx64notexists = true;
											int loopTo27 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].SubFiles.Count - 1;
											for (int cstruc = 0; cstruc <= loopTo27; cstruc++) {
												// Placeholder substitution: %3, %5 and %6 become the
												// program, data and system paths. %e and %f become
												// the first letter (drive) of the program and data
												// paths. %4 becomes the system path's drive letter
												// plus ":\EVRATIX". Example: with dstprg "D:\TF",
												// "%e:\x" becomes "D:\x".
												dest = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].SubFiles[cstruc].DestinationObj
											.Replace("%3", dstprg).Replace("%5", dstdat).Replace("%6", dstupd)
											.Replace("%e", Strings.Left(dstprg, 1)).Replace("%f", Strings.Left(dstdat, 1)).Replace("%4", Strings.Left(dstupd, 1) + @":\EVRATIX");
												// File.Exists returns false for missing files and
												// also for invalid or inaccessible paths, so such a
												// sub-file leaves the entry unchecked.
												if (!File.Exists(dest)) {
													isx64notexists = false;
													break;
												}
											}

											// The entry is checked when no sub-file was missing,
											// which includes a component with zero sub-files.
											// Because the handlers are attached only afterwards,
											// this initial check never reaches
											// ComponentOptional_CheckedChanged. So components
											// already on disk are shown checked without being
											// added to OptionalList.
											if (isx64notexists) { new_item.Checked = true; }
											new_item.Enabled = true;
										new_item.MouseClick += ComponentListItem_MouseClick;
										new_item.CheckedChanged += ComponentOptional_CheckedChanged;
											ComponentList.Items.Add(new_item);
									}
								}
							}
						}

						// The x86 pass repeats the x64 steps and skips titles already added from
						// the x64 list. For a title in both lists, the x64 description and check
						// state are kept.
						if (pr.Bitx86) {
							if (IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList.Count > 0) {
								int loopTo28 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList.Count - 1;
								for (int counter = 0; counter <= loopTo28; counter++) {
									isx64notexists = false;
									int loopTo29 = ComponentList.Items.Count - 1;
									for (int counter1 = 0; counter1 <= loopTo29; counter1++) {
										if (Operators.CompareString(ComponentList.Items[counter1].Text, IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].Title, false) == 0) {
											isx64notexists = true;
											break;
										}
									}

									if (!isx64notexists) {
										new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
											new_item.Text = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].Title;
											new_item.Tag = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].Description;
											if (IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].Method == IxlaVia.Components.File.Methods.OPTIONALEXIST)
												new_item.Tag = Operators.AddObject(new_item.Tag, "|1");
											isx64notexists = true;
											int loopTo30 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].SubFiles.Count - 1;
											for (int cstruc = 0; cstruc <= loopTo30; cstruc++) {
												dest = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].SubFiles[cstruc].DestinationObj
											.Replace("%3", dstprg).Replace("%5", dstdat).Replace("%6", dstupd)
											.Replace("%e", Strings.Left(dstprg, 1)).Replace("%f", Strings.Left(dstdat, 1)).Replace("%4", Strings.Left(dstupd, 1) + @":\EVRATIX");
												if (!File.Exists(dest)) {
													isx64notexists = false;
													break;
												}
											}

											if (isx64notexists) { new_item.Checked = true; }
											new_item.Enabled = true;
										new_item.MouseClick += ComponentListItem_MouseClick;
										new_item.CheckedChanged += ComponentOptional_CheckedChanged;
											ComponentList.Items.Add(new_item);
									}
								}
							}
						}
					}
					else {
						// Outside download mode, only the list for the active bitness is used and
						// titles are not deduplicated.
						if (IxlaVia.Function.mVariablen.gfrmMainInstall.Activex64) {
							if (IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64.Count > 0) {
								int loopTo31 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64.Count - 1;
								for (int counter = 0; counter <= loopTo31; counter++) {
									new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].Title;
										new_item.Tag = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].Description;
										if (IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].Method == IxlaVia.Components.File.Methods.OPTIONALEXIST)
											new_item.Tag = Operators.AddObject(new_item.Tag, "|1");
										isx64notexists = true;
										int loopTo32 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].SubFiles.Count - 1;
										for (int cstruc = 0; cstruc <= loopTo32; cstruc++) {
											dest = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter].SubFiles[cstruc].DestinationObj
										.Replace("%3", dstprg).Replace("%5", dstdat).Replace("%6", dstupd)
										.Replace("%e", Strings.Left(dstprg, 1)).Replace("%f", Strings.Left(dstdat, 1)).Replace("%4", Strings.Left(dstupd, 1) + @":\EVRATIX");
											if (!File.Exists(dest)) {
												isx64notexists = false;
												break;
											}
										}

										if (isx64notexists) { new_item.Checked = true; }
										new_item.Enabled = true;
									new_item.MouseClick += ComponentListItem_MouseClick;
									new_item.CheckedChanged += ComponentOptional_CheckedChanged;
										ComponentList.Items.Add(new_item);
								}
							}
						}
						else {
							if (IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList.Count > 0) {
								int loopTo33 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList.Count - 1;
								for (int counter = 0; counter <= loopTo33; counter++) {
									new_item = new IxlaVia.Controls.ComponentList.ComponentListItem();
										new_item.Text = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].Title;
										new_item.Tag = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].Description;
										if (IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].Method == IxlaVia.Components.File.Methods.OPTIONALEXIST)
											new_item.Tag = Operators.AddObject(new_item.Tag, "|1");
										isx64notexists = true;
										int loopTo34 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].SubFiles.Count - 1;
										for (int cstruc = 0; cstruc <= loopTo34; cstruc++) {
											dest = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter].SubFiles[cstruc].DestinationObj
										.Replace("%3", dstprg).Replace("%5", dstdat).Replace("%6", dstupd)
										.Replace("%e", Strings.Left(dstprg, 1)).Replace("%f", Strings.Left(dstdat, 1)).Replace("%4", Strings.Left(dstupd, 1) + @":\EVRATIX");
											if (!File.Exists(dest)) {
												isx64notexists = false;
												break;
											}
										}

										if (isx64notexists) { new_item.Checked = true; }
										new_item.Enabled = true;
									new_item.MouseClick += ComponentListItem_MouseClick;
									new_item.CheckedChanged += ComponentOptional_CheckedChanged;
										ComponentList.Items.Add(new_item);
								}
							}
						}
					}
				}
			}
			catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Totals the bytes to install and passes the formatted value to SetProgrammSize. The total
		/// covers all SystemFilesList sizes, the Copy or Execute entries of the file lists, and the
		/// optional components named in OptionalList together with their sub-files. In download
		/// mode the x64 and x86 sums are added together when the product has both builds.
		/// </summary>
		private void CheckMaxDLSize() {
			try {
				long binsize = 0;

				// checked makes an overflowing long sum throw OverflowException, which the catch
				// reports; no size is set in that case.
				checked {
					int counter;
					int loopTo = IxlaVia.Function.mVariablen.gfrmMainInstall.SystemFilesList.Count - 1;
					// System files count whatever their action.
					for (counter = 0; counter <= loopTo; counter++)
						binsize += IxlaVia.Function.mVariablen.gfrmMainInstall.SystemFilesList[counter].FileSize;

					bool iscopyorexecute;

					if (IxlaVia.Function.mVariablen.gfrmMainInstall.Download) {
						if (IxlaVia.Function.mVariablen.gfrmMainInstall.Product.BitX64) {
							int loopTo1 = IxlaVia.Function.mVariablen.gfrmMainInstall.FilesListx64.Count - 1;
							for (counter = 0; counter <= loopTo1; counter++) {
								iscopyorexecute = false;
								// Entries with any other action add nothing to the total.
								switch (IxlaVia.Function.mVariablen.gfrmMainInstall.FilesListx64[counter].Action) {
									case IxlaVia.Components.File.Actions.Copy: {
											iscopyorexecute = true;
											break;
										}
									case IxlaVia.Components.File.Actions.Execute: {
											iscopyorexecute = true;
											break;
										}
								}

								if (iscopyorexecute)
									binsize += IxlaVia.Function.mVariablen.gfrmMainInstall.FilesListx64[counter].FileSize;
							}

							// Optional components are counted only when the running total is
							// already above zero. Each name in OptionalList adds the first
							// optional file whose title equals it, ignoring case, together with
							// all of its sub-files.
							if ((binsize > 0L)) {
								int loopTo2 = IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList.Count - 1;
								for (counter = 0; counter <= loopTo2; counter++) {
									int loopTo3 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64.Count - 1;
									for (int counter1 = 0; counter1 <= loopTo3; counter1++) {
										// Example: OptionalList holds 'extra' and the list has
										// 'Extra' with a size of 2,000 bytes and sub-files of 500
										// and 300 bytes; the total grows by 2,800.
										if (Operators.CompareString(Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter1].Title), Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList[counter]), false) == 0) {
											binsize += IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter1].FileSize;
											int loopTo4 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter1].SubFiles.Count - 1;
											for (int scounter = 0; scounter <= loopTo4; scounter++)
												binsize += IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesListx64[counter1].SubFiles[scounter].FileSize;
											break;
										}
									}
								}
							}
						}

						// The same total keeps growing, so a product with both builds reports x64
						// plus x86 sizes. The x86 optional pass runs when that combined total is
						// above zero.
						if (IxlaVia.Function.mVariablen.gfrmMainInstall.Product.Bitx86) {
							int loopTo5 = IxlaVia.Function.mVariablen.gfrmMainInstall.FilesList.Count - 1;
							for (counter = 0; counter <= loopTo5; counter++) {
								iscopyorexecute = false;
								switch (IxlaVia.Function.mVariablen.gfrmMainInstall.FilesList[counter].Action) {
									case IxlaVia.Components.File.Actions.Copy: {
											iscopyorexecute = true;
											break;
										}
									case IxlaVia.Components.File.Actions.Execute: {
											iscopyorexecute = true;
											break;
										}
								}

								if (iscopyorexecute)
									binsize += IxlaVia.Function.mVariablen.gfrmMainInstall.FilesList[counter].FileSize;
							}

							if ((binsize > 0L)) {
								int loopTo6 = IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList.Count - 1;
								for (counter = 0; counter <= loopTo6; counter++) {
									int loopTo7 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList.Count - 1;
									for (int counter1 = 0; counter1 <= loopTo7; counter1++) {
										if (Operators.CompareString(Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter1].Title), Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList[counter]), false) == 0) {
											binsize += IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter1].FileSize;
											int loopTo8 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter1].SubFiles.Count - 1;
											for (int scounter = 0; scounter <= loopTo8; scounter++)
												binsize += IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter1].SubFiles[scounter].FileSize;
											break;
										}
									}
								}
							}
						}
						// In download mode the size is set even when the total is zero.
						string progsize = Converter.ConvertBytesToString(ConvertByteTypes.Auto, binsize);
						IxlaVia.Function.mVariablen.gfrmMainInstall.SetProgrammSize(progsize);
					}
					else {
						// Outside download mode only the x86 FilesList and OptionalFilesList are
						// counted, whatever Activex64 holds.
						int loopTo9 = IxlaVia.Function.mVariablen.gfrmMainInstall.FilesList.Count - 1;
						for (counter = 0; counter <= loopTo9; counter++) {
							iscopyorexecute = false;
							switch (IxlaVia.Function.mVariablen.gfrmMainInstall.FilesList[counter].Action) {
								case IxlaVia.Components.File.Actions.Copy: {
										iscopyorexecute = true;
										break;
									}
								case IxlaVia.Components.File.Actions.Execute: {
										iscopyorexecute = true;
										break;
									}
							}

							if (iscopyorexecute)
								binsize += IxlaVia.Function.mVariablen.gfrmMainInstall.FilesList[counter].FileSize;
						}

						if ((binsize > 0L)) {
							int loopTo10 = IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList.Count - 1;
							for (counter = 0; counter <= loopTo10; counter++) {
								int loopTo11 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList.Count - 1;
								for (int counter1 = 0; counter1 <= loopTo11; counter1++) {
									if (Operators.CompareString(Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter1].Title), Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList[counter]), false) == 0) {
										binsize += IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter1].FileSize;
										int loopTo12 = IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter1].SubFiles.Count - 1;
										for (int scounter = 0; scounter <= loopTo12; scounter++)
											binsize += IxlaVia.Function.mVariablen.gfrmMainInstall.OptionalFilesList[counter1].SubFiles[scounter].FileSize;
										break;
									}
								}
							}
							// Outside download mode the size is set only for a non-zero total;
							// otherwise the previous display stays.
							string progsize = Converter.ConvertBytesToString(ConvertByteTypes.Auto, binsize);
							IxlaVia.Function.mVariablen.gfrmMainInstall.SetProgrammSize(progsize);
						}
					}
				}
			}
			catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}


		/// <summary>
		/// Fills and marks SystemItems, then builds Items. The order matters because
		/// CheckSystemList works only on entries that FillSystemList created. Each called method
		/// catches its own exceptions, so a failure in one still lets the next run.
		/// </summary>
		private void FrameInstallComponent_Load(object sender, EventArgs e) {
			try {
				FillSystemList();
				CheckSystemList();
				FillOptionalList();
			}
			catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Makes the database-app entries act as a single choice and tracks the chosen
		/// installation. Unticking an entry re-ticks it. Ticking one unticks every other
		/// database-app entry and points gAccess at the installation whose Name equals the ticked
		/// text, but only when more than one installation exists or gbFullAccessInstallation is
		/// set. In full-install mode, IncludedList's database-app entries are also replaced by that
		/// text.
		/// </summary>
		private void ComponentAccess_CheckedChanged(object sender, System.EventArgs e) {
			try {
				var item = (IxlaVia.Controls.ComponentList.ComponentListItem)sender;
				bool isnotexists = false;
				// Calls arriving while DisableInvalidate is true come from this handler's own
				// unchecks and are ignored.
				if (!DisableInvalidate) {
					if (!item.Checked) {
						// Re-checking rules out an empty choice: at least one database-app entry
						// stays ticked.
						item.Checked = true;
					}
					else {
						// With a single installation and no full install, a tick changes nothing
						// else. Note that '|' evaluates both operands.
						if ((IxlaVia.Function.mAllgemein.AccessList.Count > 1 | IxlaVia.Function.mVariablen.gbFullAccessInstallation)) {
							int i = ComponentList.SystemItems.Count - 1;
							for (int counter = 0; counter <= i; counter++) {
								if (Strings.LCase(ComponentList.SystemItems[counter].Text).Contains("microsoft access")) {
									if (Operators.CompareString(ComponentList.SystemItems[counter].Text, item.Text, false) != 0) {
										// The flag is raised only around the uncheck, so any
										// nested call to this handler does nothing.
										DisableInvalidate = true;
										ComponentList.SystemItems[counter].Checked = false;
										DisableInvalidate = false;
										if (IxlaVia.Function.mVariablen.gbFullAccessInstallation) {
											// Every IncludedList entry containing 'microsoft
											// access' is overwritten with the ticked text, and
											// isnotexists records that at least one such entry
											// existed.
											int cAccess = IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.IncludedList.Count - 1;
											for (int counter1 = 0; counter1 <= cAccess; counter1++) {
												if (Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.IncludedList[counter1]).Contains("microsoft access")) {
													isnotexists = true;
													IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.IncludedList[counter1] = item.Text;
												}
											}
											// With no such entry, the text is added only outside
											// download mode. This step and the gAccess lookup run
											// once for each other entry unticked, giving the same
											// result each time.
											if (!isnotexists) { if (!IxlaVia.Function.mVariablen.gfrmMainInstall.Download) IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.IncludedList.Add(item.Text); }
											int loopTo = IxlaVia.Function.mAllgemein.AccessList.Count - 1;
											for (int counter1 = 0; counter1 <= loopTo; counter1++) {
												// The Name match is exact and case-sensitive. If no
												// installation has this name, gAccess keeps its
												// previous value.
												if (Operators.CompareString(IxlaVia.Function.mAllgemein.AccessList[counter1].Name, item.Text, false) == 0) {
														IxlaVia.Function.mVariablen.gAccess = IxlaVia.Function.mAllgemein.AccessList[counter1];
													IxlaVia.Function.mVariablen.gfrmMainInstall.CheckAdminOnPath();
													break;
												}
											}
										}
										else {
											// Not a full install, so only gAccess and the admin
											// check change.
											int loopTo1 = IxlaVia.Function.mAllgemein.AccessList.Count - 1;
											for (int counter1 = 0; counter1 <= loopTo1; counter1++) {
												if (Operators.CompareString(IxlaVia.Function.mAllgemein.AccessList[counter1].Name, item.Text, false) == 0) {
														IxlaVia.Function.mVariablen.gAccess = IxlaVia.Function.mAllgemein.AccessList[counter1];
													IxlaVia.Function.mVariablen.gfrmMainInstall.CheckAdminOnPath();
													break;
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Keeps IncludedList and SystemFilesList in step with the media-player entry, and only
		/// outside download mode. Ticking an unfilled entry adds the player to IncludedList and,
		/// unless a system file already targets it, an Execute file for its installer. Unticking
		/// removes both and clears Fill.
		/// </summary>
		private void ComponentVLC_CheckedChanged(object sender, System.EventArgs e) {
			try {
				var item = (IxlaVia.Controls.ComponentList.ComponentListItem)sender;
				bool contains = false;
				int index = default;
				// Disabled entries are ignored. CheckSystemList disables the entry when the player
				// is installed and not included.
				if (item.Enabled) {
					{
						int loopTo = IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.IncludedList.Count - 1;
						for (int counter = 0; counter <= loopTo; counter++) {
							// index is the first IncludedList entry containing 'vlc' in any case,
							// and it is used only when contains is true.
							if (Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.IncludedList[counter]).Contains("vlc")) {
								contains = true;
								index = counter;
								break;
							}
						}
					}

					// In download mode this handler changes nothing.
					if (!IxlaVia.Function.mVariablen.gfrmMainInstall.Download) {
						if (item.Checked) {
							// A filled entry, or an IncludedList entry that already exists, means
							// nothing needs adding. Note that '&' evaluates both sides.
							if (!contains & !item.Fill) {
								IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.IncludedList.Add("VLC Media Player (Version 3.0.11)");
								// contains is reused here to mean a system file already targets
								// the player, so a repeated tick does not add a second installer
								// file.
								contains = false;
								foreach (var sys in IxlaVia.Function.mVariablen.gfrmMainInstall.SystemFilesList.ToList()) {
									if (Strings.LCase(sys.DestinationObj).Contains("vlc")) {
										contains = true;
										break;
									}
								}
								if (!contains)
								{
									// The new file runs this installer, and its size comes from
									// GetSystemFileSize for the same name.
									string @srcvlc = "vlc-3.0.11-win32.exe";
										var new_file = new IxlaVia.Components.File();
									{
										new_file.Action = IxlaVia.Components.File.Actions.Execute;
										new_file.SourceObj = @srcvlc;
										new_file.DestinationObj = "VLC Media Player (3.0.11)";
										new_file.FileSize = IxlaVia.Function.mDatabase.GetSystemFileSize(@srcvlc);
									}
									IxlaVia.Function.mVariablen.gfrmMainInstall.SystemFilesList.Add(new_file);
								}
								// CheckAdminOnPath runs after each change to the install lists in
								// this handler.
								IxlaVia.Function.mVariablen.gfrmMainInstall.CheckAdminOnPath();
							}
						}
						else {
							if (contains) {

								// Only the first player entry and the first matching system file
								// are removed.
								IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.IncludedList.RemoveAt(index);
								// Iterates a snapshot from ToList, so removing from
								// SystemFilesList inside the loop does not touch the sequence
								// being enumerated.
								foreach (var sys in IxlaVia.Function.mVariablen.gfrmMainInstall.SystemFilesList.ToList()) {
									if (Strings.LCase(sys.DestinationObj).Contains("vlc")) {
										IxlaVia.Function.mVariablen.gfrmMainInstall.SystemFilesList.Remove(sys);
										break;
									}
								}
								IxlaVia.Function.mVariablen.gfrmMainInstall.CheckAdminOnPath();
							}
							// Fill is cleared on every untick, whether or not anything was
							// removed.
							item.Fill = false;
						}
					}
				}
			}
			catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Adds or removes the entry's title in OptionalList as the user ticks it. It then hides
		/// the description panel and refreshes the displayed size from GetMaxDLSize.
		/// </summary>
		private void ComponentOptional_CheckedChanged(object sender, System.EventArgs e) {
			try {
				var item = (IxlaVia.Controls.ComponentList.ComponentListItem)sender;
				// Set on every call so that a ComponentListItem_MouseClick still waiting in its
				// delay skips opening the description.
				IsDoubleTriggered = true;
				if (item.Checked) {
					bool exist = false;
					int loopTo = IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList.Count - 1;
					for (int counter = 0; counter <= loopTo; counter++) {
						// Titles are compared ignoring case, so an existing entry in any case
						// prevents a duplicate.
						if (Operators.CompareString(Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList[counter]), Strings.LCase(item.Text), false) == 0) {
							exist = true;
							break;
						}
					}

					if (!exist) {
						exist = false;
						// For entries marked '|1', the user must confirm the overwrite with Yes;
						// other entries are added without a prompt. From here, exist means the
						// title may be added.
						if (item.Tag.ToString().Contains("|1")) {
							if (MessageBox.Show(IxlaVia.Function.mVariablen.gfrmMain, "Sollen die Dateien zu der angegebenen Komponent überschrieben werden? Möglicherweise gehen benutzerdefinierten Daten verloren.", "IxlaVia", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Asterisk) == System.Windows.Forms.DialogResult.Yes) exist = true;
						}
						else {
							exist = true;
						}

						if (exist) {
							IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList.Add(item.Text);
						}
						else {
							// On No the tick is undone. If that raises an unchecked call, it finds
							// nothing to remove.
							item.Checked = false;
						}
					}
				}
				else {
					// Removes only the first case-insensitive match.
					int loopTo1 = IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList.Count - 1;
					for (int counter = 0; counter <= loopTo1; counter++) {
						if (Operators.CompareString(Strings.LCase(IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList[counter]), Strings.LCase(item.Text), false) == 0) {
							IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.OptionalList.RemoveAt(counter);
							break;
						}
					}
				}



				// Switching back to InstallationDetails shows the changed selection.
				if (IxlaVia.Function.mVariablen.gfrmMainInstall.DescriptionDetails.Visible) {
					IxlaVia.Function.mVariablen.gfrmMainInstall.DescriptionDetails.Visible = false;
					IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.Visible = true;
				}

				// The size comes from gfrmMainInstall.GetMaxDLSize, not from CheckMaxDLSize in
				// this class.
				string progsize = Converter.ConvertBytesToString(ConvertByteTypes.Auto, IxlaVia.Function.mVariablen.gfrmMainInstall.GetMaxDLSize());
				IxlaVia.Function.mVariablen.gfrmMainInstall.SetProgrammSize(progsize);
			}
			catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
		/// <summary>
		/// Shows the clicked optional entry's description in place of InstallationDetails, unless
		/// the click also toggled the entry's check box.
		/// </summary>
		private void ComponentListItem_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e) {
			try {
				var item = (IxlaVia.Controls.ComponentList.ComponentListItem)sender;

				//This controls a single click and double click issue so that TriggerCheckChanged is not called Double Times for a Single Check.

				Thread.Sleep(cDOUBLECLICKSPEED);
				// Blocking the UI thread for the delay and then pumping pending messages lets a
				// CheckedChanged from this click, or from a following one, run and set
				// IsDoubleTriggered before the test below.
				Application.DoEvents();
				// A toggle uses up the flag in the else branch. Otherwise an entry with a Tag
				// becomes the only selected entry, and its description is shown.
				if (!IsDoubleTriggered) {
					if (item.Tag != null) {
						ResetItemFontColors();
						item.Selected = true;
						IxlaVia.Function.mVariablen.gfrmMainInstall.DescriptionDetails.Visible = true;
						IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.Visible = false;
						// DescriptionDetails takes InstallationDetails' location and size, so the
						// two panels swap within the same area.
						IxlaVia.Function.mVariablen.gfrmMainInstall.DescriptionDetails.Location = IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.Location;
						IxlaVia.Function.mVariablen.gfrmMainInstall.DescriptionDetails.Size = IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.Size;
						IxlaVia.Function.mVariablen.gfrmMainInstall.DescriptionDetails.Header = item.Text;
						// Example: a Tag of 'Installs extras|1' shows 'Installs extras', while a
						// Tag without the marker is shown whole.
						if (item.Tag.ToString().Contains("|1")) IxlaVia.Function.mVariablen.gfrmMainInstall.DescriptionDetails.Description = item.Tag.ToString().Split(new[] { "|" }, StringSplitOptions.None)[0];
						else {
							IxlaVia.Function.mVariablen.gfrmMainInstall.DescriptionDetails.Description = item.Tag.ToString();
						}
					}
				}
				else {
					IsDoubleTriggered = false;
				}
			}
			catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Wired through the ComponentList property setter in the designer part. A click on the
		/// list itself returns from the description panel to InstallationDetails.
		/// </summary>
		private void ComponentList_Click(object sender, EventArgs e) {
			try {
				if (IxlaVia.Function.mVariablen.gfrmMainInstall.DescriptionDetails.Visible) {
					IxlaVia.Function.mVariablen.gfrmMainInstall.DescriptionDetails.Visible = false;
					IxlaVia.Function.mVariablen.gfrmMainInstall.InstallationDetails.Visible = true;
				}
			}
			catch (Exception ex) {
				ProjectData.SetProjectError(ex);
				ErrorF.Show(MessageTyp.Console, cProjectName, cClassName, ErrorF.GetCalledMethod(cClassName, nStackFrame: 1), ex, "MELNOLIO-EVRATIX");
				ProjectData.ClearProjectError();
			}
		}
	}
}

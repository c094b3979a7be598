/*
 * Tests for the zip, registry, geometry and string helpers. xUnit creates a new instance for every
 * test, so each test gets its own fresh folder under the temp path, which Dispose removes with all
 * its contents. The registry test works under a uniquely named key in the current user's hive and
 * deletes that key in a finally block whatever the outcome. The zip tests build archives either
 * through ZIP.Packen or directly with ZipFile, then check the extracted files, which files were
 * listed, and which files must not appear.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DrataTec.Function;
using Microsoft.Win32;
using Registry = DrataTec.Function.Registry;
using Ionic.Zip;
using Xunit;

namespace Tests
{
	public class CoreTests : IDisposable
	{
		private readonly string _Dir;

		public CoreTests()
		{
			// A new GUID per instance keeps parallel or repeated runs from sharing files.
			_Dir = Path.Combine(Path.GetTempPath(), "CoreTests_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(_Dir);
		}

		public void Dispose()
		{
			// Cleanup failures, such as a file still held open, are swallowed so they cannot fail
			// a test that passed.
			try { Directory.Delete(_Dir, true); } catch (Exception) { }
		}

		[Fact]
		public void ZipPackenEntpackenRoundTrip()
		{
			string strSource = Path.Combine(_Dir, "bericht.txt");
			File.WriteAllText(strSource, "Inhalt des Berichts");
			string strZipDir = Path.Combine(_Dir, "zip");
			Directory.CreateDirectory(strZipDir);

			Assert.True(ZIP.Packen(strSource, strZipDir, ""));
			// The archive takes the source file's name with the .zip extension and lands in the
			// given folder.
			string strZip = Path.Combine(strZipDir, "bericht.zip");
			Assert.True(File.Exists(strZip));

			string strZiel = Path.Combine(_Dir, "ziel");
			var lstFiles = new List<string>();
			// The list receives every extracted file. A single source file yields exactly one
			// entry.
			Assert.True(ZIP.Entpacken(strZip, strZiel, "", true, true, lstFiles));
			Assert.Equal("Inhalt des Berichts", File.ReadAllText(Path.Combine(strZiel, "bericht.txt")));
			Assert.Single(lstFiles);
		}

		// A new target folder whose name holds a dot is the target itself, not a file in its parent:
		// the parent and what else it holds stay.
		[Fact]
		public void ZipEntpackenIntoANewFolderWithADotKeepsItsParent()
		{
			string strZip = Path.Combine(_Dir, "paket.zip");
			using (var zip = new ZipFile())
			{
				zip.AddEntry("neu.txt", "neu");
				zip.Save(strZip);
			}
			string strDaten = Path.Combine(_Dir, "daten");
			Directory.CreateDirectory(strDaten);
			File.WriteAllText(Path.Combine(strDaten, "behalten.txt"), "alt");
			// The target does not exist yet, and its last name part contains a dot. It must be
			// created as a folder, while the existing daten folder and behalten.txt must stay as
			// they were.
			string strZiel = Path.Combine(strDaten, "EVRATIX 24.1");

			Assert.True(ZIP.Entpacken(strZip, strZiel, "", true, true, new List<string>()));
			Assert.Equal("neu", File.ReadAllText(Path.Combine(strZiel, "neu.txt")));
			Assert.Equal("alt", File.ReadAllText(Path.Combine(strDaten, "behalten.txt")));
		}

		[Fact]
		public void ZipEntpackenSkipsEntriesOutsideTheTarget()
		{
			string strZip = Path.Combine(_Dir, "boese.zip");
			using (var zip = new ZipFile())
			{
				zip.AddEntry("gut.txt", "gut");
				// Resolved against the target, this entry would land in _Dir. Extraction must
				// still succeed, write it nowhere, and leave it off the list.
				zip.AddEntry("../boese.txt", "boese");
				zip.Save(strZip);
			}
			string strZiel = Path.Combine(_Dir, "ziel");
			var lstFiles = new List<string>();

			Assert.True(ZIP.Entpacken(strZip, strZiel, "", true, true, lstFiles));
			Assert.True(File.Exists(Path.Combine(strZiel, "gut.txt")));
			Assert.False(File.Exists(Path.Combine(_Dir, "boese.txt")));
			Assert.False(File.Exists(Path.Combine(strZiel, "boese.txt")));
			Assert.Single(lstFiles);
		}

		[Fact]
		public void RegistryWritesReadsAndDeletesUnderTheUsersKey()
		{
			// A unique key per run prevents leftovers from earlier runs from affecting the "does
			// not exist" checks.
			string strPfad = @"SOFTWARE\EvreRel\CoreTests_" + Guid.NewGuid().ToString("N");
			try
			{
				Assert.False(Registry.RegPathExists(RegistryHive.CurrentUser, strPfad + @"\Sub"));
				// A value under a missing path reads back as an empty string, not null.
				Assert.Equal("", Registry.GetRegData(RegistryHive.CurrentUser, strPfad + @"\Sub", "Produkt-Key"));

				// The path is written with a trailing backslash and later read without one, so
				// both forms must reach the same key.
				Assert.True(Registry.SetRegData(RegistryHive.CurrentUser, strPfad + @"\Sub\", "Produkt-Key", "ABCD-1234"));
				Assert.True(Registry.SetRegData(RegistryHive.CurrentUser, strPfad + @"\Sub", "NoModify", 1, RegistryValueKind.DWord));
				Assert.True(Registry.RegPathExists(RegistryHive.CurrentUser, strPfad + @"\Sub"));
				Assert.Equal("ABCD-1234", Registry.GetRegData(RegistryHive.CurrentUser, strPfad + @"\Sub\", "Produkt-Key"));
				// The DWord value reads back as the integer 1.
				Assert.Equal(1, Registry.GetRegData(RegistryHive.CurrentUser, strPfad + @"\Sub", "NoModify"));

				Assert.True(Registry.DeleteRegData(RegistryHive.CurrentUser, strPfad + @"\Sub", "Produkt-Key"));
				Assert.Equal("", Registry.GetRegData(RegistryHive.CurrentUser, strPfad + @"\Sub", "Produkt-Key"));
				// Deleting the parent path also removes the Sub key beneath it.
				Assert.True(Registry.DeleteRegPath(RegistryHive.CurrentUser, strPfad));
				Assert.False(Registry.RegPathExists(RegistryHive.CurrentUser, strPfad + @"\Sub"));
			}
			finally
			{
				// Passing false makes this cleanup a no-op when DeleteRegPath has already removed
				// the tree.
				Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(strPfad, false);
			}
		}

		[Fact]
		public void GetParameterReadsValueByNameInAnyCase()
		{
			var dwString = new GString();
			// Parameters are name:=value pairs separated by ";". The name lookup ignores case, and
			// an absent name yields an empty string.
			string strListe = "TYP:=3;Server:=proxy.local;Port:=8080";

			Assert.Equal("proxy.local", dwString.glGetParameter(strListe, "server", ":=", ";"));
			Assert.Equal("8080", dwString.glGetParameter(strListe, "Port", ":=", ";"));
			Assert.Equal("", dwString.glGetParameter(strListe, "Username", ":=", ";"));

			// A longer name ending in the one asked for is another parameter.
			strListe = "ICONNAME:=viewer.png;NAME:=Projektviewer";
			// Both the lookup and the change must match NAME as a whole name, leaving ICONNAME and
			// its value untouched.
			Assert.Equal("Projektviewer", dwString.glGetParameter(strListe, "NAME", ":=", ";"));
			Assert.Equal("ICONNAME:=viewer.png;NAME:=Viewer", dwString.glChangeParameter(strListe, "NAME", "Viewer"));
		}

		[Fact]
		public void PointBesideVerticalLineIsNotExact()
		{
			var ptAnf = new DrataTec.Components.Koords(3, 0);
			var ptEnd = new DrataTec.Components.Koords(3, 10);

			// As for a steep rising line, the left side is above and the right side below.
			Assert.Equal(GeoObject.PointStatus.Above, GeoObject.PointAboveBelowLine(ptAnf, ptEnd, new DrataTec.Components.Koords(1, 5)));
			Assert.Equal(GeoObject.PointStatus.Below, GeoObject.PointAboveBelowLine(ptAnf, ptEnd, new DrataTec.Components.Koords(5, 5)));
			Assert.Equal(GeoObject.PointStatus.Exact, GeoObject.PointAboveBelowLine(ptAnf, ptEnd, new DrataTec.Components.Koords(3, 5)));
		}

		[Fact]
		public void WordsAreCountedOnceAndTheLastIsFound()
		{
			var dwString = new GString();
			string strRest = "";

			// The comma and the double space do not produce extra words, so three are counted.
			Assert.Equal(3, dwString.glCountWords("Hallo, liebe  Welt"));
			Assert.Equal("Welt", dwString.glLastWord("Hallo, liebe  Welt", ref strRest));
			// strRest receives everything before the last word, including its trailing separators.
			Assert.Equal("Hallo, liebe  ", strRest);
		}

		[Fact]
		public void LineWrapCutsAWordLongerThanTheLineAndKeepsItsLineBreaks()
		{
			var dwString = new GString();

			// "abcdefgh" is longer than 5, so it is cut into "abcde" and "fgh", and "ij" starts a
			// new line. A width of 0 leaves the text unchanged, and each existing CRLF line within
			// the width is kept as it is.
			Assert.Equal("abcde\r\nfgh\r\nij", dwString.glLineWrap("abcdefgh ij", 5));
			Assert.Equal("ab", dwString.glLineWrap("ab", 0));
			Assert.Equal("ab cd\r\nef gh", dwString.glLineWrap("ab cd\r\nef gh", 8));
		}
	}
}

/*
 * Builds a real SQLite datafile in the temp folder from the shipped schema plus each test's INSERT
 * rows, loads it through Datafile.Load for a chosen module, and checks the loaded object tree, the
 * failure on a NULL required column, and how texts follow the language state in Helper. That
 * language state is static and shared, so the tests set it themselves and put the selected
 * language back to 1.
 */
using System;
using System.IO;
using System.Linq;
using CommonData;
using Microsoft.Data.Sqlite;
using Xunit;

namespace PELRETIX.Data.Tests
{
	// One class, so that the tests that set the language never run beside each other
	public class DatafileTests
	{
		// makes a datafile from the shipped schema with the test's own rows
		private static string MakeDatafile(string rows)
		{
			// A fresh GUID name gives every call its own file, so two datafiles never share a
			// path.
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".datafile");
			using (var connection = new SqliteConnection("Data Source=" + path))
			{
				connection.Open();
				SqliteCommand command = connection.CreateCommand();
				// Schema and rows run as one batch, so the schema file must sit in the test output
				// folder under PELRETIX.Data/Datafile.
				command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PELRETIX.Data", "Datafile", "Datafile.sql")) + rows;
				command.ExecuteNonQuery();
			}
			return path;
		}

		private static Datafile Load(string rows, ProgramType module)
		{
			string path = MakeDatafile(rows);
			try
			{
				var datafile = new Datafile(path) { module = module };
				datafile.Load();
				return datafile;
			}
			finally
			{
				// The file is deleted as soon as Load returns, so every assert below reads only
				// what Load already holds in memory.
				File.Delete(path);
			}
		}

		[Fact]
		public void LoadReadsTheWholeDatafile()
		{
			// Anchor 100 has an anchor_fire row and anchor 101 has none; the module is
			// MU_Static_Calculator so that CallingModule can be checked on the family and on the
			// anchor.
			Datafile datafile = Load(@"
				INSERT INTO datafile VALUES (7, 3, 'Test data');
				INSERT INTO datafile_temperature VALUES (7, 24, 40, 80);
				INSERT INTO family (ID, DatafileID, Sort, C1620, Fire_Approval, Steel) VALUES (10, 7, 2, 1, 1, 'A4');
				INSERT INTO family_information (ID, familyID, languageID, Anchorname) VALUES (1, 10, 1, 'Bolt');
				INSERT INTO family_basematerial (ID, FamilyID, MaterialID, Name) VALUES (1, 10, 5, 'Concrete');
				INSERT INTO temperature VALUES (1, 10, 2, -40, 40, 24);
				INSERT INTO anchor (ID, FamilyID, Dim, Hef, SortDim) VALUES (100, 10, 'M10', 60.5, 3), (101, 10, 'M12', 70, 4);
				INSERT INTO anchor_fire (ID, anchorID, approved, M0rksfiR30, methodB_FRkfiR90) VALUES (900, 100, 1, 1.5, 2.25);
				INSERT INTO anchor_information (ID, anchorID, languageID, Text1) VALUES (1, 100, 1, 'Zinc');
				INSERT INTO anchor_basematerial (ID, AnchorID, MaterialID, Enable, Cmin, Fire_Smin) VALUES (1, 100, 5, 1, 50, 80);
				INSERT INTO anchor_bulkstrength (ID, AnchorID, StrengthClass, F0Rk, Enable) VALUES (1, 100, 'C20/25', 12.5, 1);
				INSERT INTO assortment (ID, AnchorID, Letter, tfixMax) VALUES (1, 100, 'A', 20);
				INSERT INTO assortment_information (ID, AssortmentID, languageID, ArtNr) VALUES (1, 1, 1, '0815');
				INSERT INTO BaseMaterial (ID, DatafileID, Name) VALUES (5, 7, 'Concrete');
				INSERT INTO Bulk_Strength (ID, BaseMaterialID, StrenghtClass, BulkDensity) VALUES (1, 5, 'C20/25', 2.4);
				INSERT INTO helpfiles VALUES (1, 42);", ProgramType.MU_Static_Calculator);

			Assert.Equal(7, datafile.ID);
			Assert.Equal(3, datafile.UserID);
			Assert.Equal("Test data", datafile.Name);
			// The datafile_temperature values 24, 40, 80 map to service, short term and long term
			// in that order.
			Assert.Equal(new[] { 24.0, 40.0, 80.0 }, new[] { datafile.TempService, datafile.TempShort, datafile.TempLong });

			Family family = Assert.Single(datafile.families);
			Assert.Equal(10, family.ID);
			Assert.Equal(2, family.Sort);
			Assert.True(family.C1620 && family.Fire_Approval && !family.C1215);
			Assert.Equal("A4", family.Steel);
			// Assessment gets no value in the INSERT and comes back as an empty string.
			Assert.Equal("", family.Assessment);
			Assert.Equal(ProgramType.MU_Static_Calculator, family.CallingModule);
			// The family_information column Anchorname is read into the info's Anchor property.
			Assert.Equal("Bolt", Assert.Single(family.family_infos).Anchor);
			Assert.Equal(5, Assert.Single(family.basematerials).MaterialID);
			Temperature temperature = Assert.Single(family.temperatures);
			// From the row (1, 10, 2, -40, 40, 24), the last three values give MinTemp -40,
			// ShortTerm 40 and LongTerm 24.
			Assert.Equal(new[] { -40.0, 40.0, 24.0 }, new[] { temperature.MinTemp, temperature.ShortTerm, temperature.LongTerm });

			// IDs and SortDim (3, 4) both rise together, so this order does not show which of them
			// decides it.
			Assert.Equal(new[] { 100, 101 }, family.anchors.Select(x => x.ID));
			Anchor fire = family.anchors[0];
			Assert.Equal("M10", fire.Dim);
			Assert.Equal(60.5M, fire.Hef);
			Assert.Equal(3M, fire.SortDim);
			Assert.Equal(ProgramType.MU_Static_Calculator, fire.CallingModule);
			Assert.True(fire.FireApproved);
			Assert.Equal(1.5, fire.M0rksfiR30);
			// The column methodB_FRkfiR90 is read into methodBC_FRkfiR90.
			Assert.Equal(2.25, fire.methodBC_FRkfiR90);
			Assert.Equal("Zinc", Assert.Single(fire.anchor_infos).Text1);
			AnchorBaseMaterial material = Assert.Single(fire.basematerials);
			Assert.True(material.Enable);
			Assert.Equal(50M, material.Cmin);
			Assert.Equal(80.0, material.Fire_Smin);
			AnchorBulk_Strenght strength = Assert.Single(fire.bulkstrengths);
			Assert.Equal("C20/25", strength.StrenghtClass);
			Assert.Equal(12.5M, strength.F0Rk);
			Assortment assortment = Assert.Single(fire.assortments);
			Assert.Equal("A", assortment.Letter);
			Assert.Equal(20M, assortment.Tfixmax);
			Assert.Equal("0815", Assert.Single(assortment.assortment_infos).ArtNr);

			// With no anchor_fire row, FireApproved is false and the fire values stay at 0.0.
			Anchor noFire = family.anchors[1];
			Assert.Equal("M12", noFire.Dim);
			Assert.False(noFire.FireApproved);
			Assert.Equal(0.0, noFire.M0rksfiR30);
			Assert.Empty(noFire.assortments);

			BaseMaterial baseMaterial = Assert.Single(datafile.basematerials);
			Assert.Equal("Concrete", baseMaterial.Name);
			Assert.Equal(2.4M, Assert.Single(baseMaterial.bulkstrenghts).BulkDensity);
			Assert.Equal(42, Assert.Single(datafile.helpItems).WordID);
		}

		[Fact]
		public void LoadFailsOnARequiredColumnThatIsNull()
		{
			// Sort is NULL in the family row, and Load is expected to throw
			// InvalidOperationException for it.
			Assert.Throws<InvalidOperationException>(() => Load(@"
				INSERT INTO datafile VALUES (1, 0, 'Test data');
				INSERT INTO datafile_temperature (DatafileID) VALUES (1);
				INSERT INTO family (ID, DatafileID, Sort) VALUES (10, 1, NULL);", ProgramType.PELRETIX));
		}

		[Fact]
		public void TextsComeInTheSetLanguage()
		{
			// language 2 has empty Approval, Text2 and RealName: the first entry's text stands in for them
			string rows = @"
				INSERT INTO datafile VALUES (1, 0, 'Test data');
				INSERT INTO datafile_temperature (DatafileID) VALUES (1);
				INSERT INTO family (ID, DatafileID) VALUES (10, 1);
				INSERT INTO family_information VALUES (1, 10, 1, 'ETA-1', 'Bolt', 'Anchor', 'Text', 11, 21), (2, 10, 2, '', 'Bolzen', 'Anker', 'Texte', 12, 22);
				INSERT INTO anchor (ID, FamilyID) VALUES (100, 10);
				INSERT INTO anchor_information VALUES (1, 100, 1, 'Zinc', 'Nut', 'Washer'), (2, 100, 2, 'Zink', '', 'Scheibe');
				INSERT INTO assortment (ID, AnchorID) VALUES (1, 100);
				INSERT INTO assortment_information VALUES (1, 1, 1, 'EN-1', 'Anchor 10'), (2, 1, 2, 'DE-1', '');";

			Helper.Helper.setSelectedLanguage(2);
			Family family = Load(rows, ProgramType.PELRETIX).families[0];
			Anchor anchor = family.anchors[0];
			Assortment assortment = anchor.assortments[0];
			// From the language 2 row, the second text column gives Type, the third gives
			// Anchorname and the fourth gives Text; Approval is empty there, so it comes from
			// language 1.
			Assert.Equal(new[] { "Anker", "ETA-1", "Bolzen", "Texte" }, new[] { family.Anchorname, family.Approval, family.Type, family.Text });
			// The two numbers at the end of the family_information row are also taken from the
			// selected language's row: 12 and 22 rather than 11 and 21.
			Assert.Equal(new[] { 12, 22 }, new[] { family.PdfID, family.PdfApprovalID });
			Assert.Equal(new[] { "Zink", "Nut", "Scheibe" }, new[] { anchor.Text1, anchor.Text2, anchor.Secondary });
			Assert.Equal(new[] { "DE-1", "Anchor 10" }, new[] { assortment.Artnr, assortment.Realname });

			// a language without texts falls back to language 1
			Helper.Helper.setSelectedLanguage(3);
			// This family was loaded before the language changed, yet its texts change, so every
			// read looks up the current language in the texts held in memory.
			Assert.Equal(new[] { "Anchor", "Bolt", "Text" }, new[] { family.Anchorname, family.Type, family.Text });
			Assert.Equal(11, family.PdfID);
			Assert.Equal(new[] { "Zinc", "Nut", "Washer" }, new[] { anchor.Text1, anchor.Text2, anchor.Secondary });
			Assert.Equal("EN-1", assortment.Artnr);

			// a module's own language goes before the selected one, for the module that loaded the datafile
			Helper.Helper.setSelectedLanguage(2);
			// The module key is the enum name as a string, the same key Load must look up for the
			// module it was given.
			Helper.Helper.SetContextLanguageID(ProgramType.MU_Static_Calculator.ToString(), 1);
			Family calculatorFamily = Load(rows, ProgramType.MU_Static_Calculator).families[0];
			Assert.Equal("Anchor", calculatorFamily.Anchorname);
			Assert.Equal("Zinc", calculatorFamily.anchors[0].Text1);
			// The family loaded for PELRETIX still reads language 2, because only the calculator
			// has its own language.
			Assert.Equal("Anker", family.Anchorname);
			// Only the selected language is reset; the calculator's context language stays at 1.
			Helper.Helper.setSelectedLanguage(1);
		}
	}
}

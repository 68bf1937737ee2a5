using System;
using CommonData;
using PELRETIX.Data;

namespace ReadDatafile
{
	/// <summary>
	/// Loads a datafile, prints its texts in the given language and the layout matrix of an anchor group.
	/// Arguments: datafile languageID group [slottedGroup]
	/// </summary>
	class Program
	{
		static void Main(string[] args)
		{
			Helper.Helper.setSelectedLanguage(int.Parse(args[1]));
			var datafile = new Datafile(args[0]);
			datafile.module = ProgramType.PELRETIX;
			datafile.Load();

			Console.WriteLine(datafile.Name + ": service " + datafile.TempService + ", short term " + datafile.TempShort + ", long term " + datafile.TempLong);
			foreach (Family family in datafile.families)
			{
				Console.WriteLine(family.Anchorname + " | " + family.Approval + " | " + family.Type);
				foreach (Anchor anchor in family.anchors)
				{
					Console.WriteLine("  " + anchor.Dim + " | " + anchor.Text1 + " | " + anchor.Secondary);
					foreach (Assortment assortment in anchor.assortments)
					{
						Console.WriteLine("    " + assortment.Artnr + " | " + assortment.Realname);
					}
				}
			}

			var matrix = new AnchorMatrix();
			matrix.slotted = args.Length > 3;
			foreach (int[] row in matrix.getMatrix(args[2], matrix.slotted ? args[3] : ""))
			{
				Console.WriteLine(string.Join(" ", row));
			}
		}
	}
}

using System.Collections.Generic;

namespace Helper
{
	/// <summary>
	/// Holds the language in which the data layer gives its texts
	/// </summary>
	public static class Helper
	{
		private static int selectedLanguage = 1;
		private static Dictionary<string, int> contestLanguages = new Dictionary<string, int>();

		public static int getSelectedLanguage()
		{
			return selectedLanguage;
		}

		public static void setSelectedLanguage(int languageID)
		{
			selectedLanguage = languageID;
		}

		/// <summary>
		/// Gives the language set for the calling module, else the selected language
		/// </summary>
		/// <param name="module">name of the calling module (a ProgramType)</param>
		public static int GetContestLanguageID(string module)
		{
			int languageID;
			if (contestLanguages.TryGetValue(module, out languageID))
			{
				return languageID;
			}
			return selectedLanguage;
		}

		public static void SetContestLanguageID(string module, int languageID)
		{
			contestLanguages[module] = languageID;
		}
	}
}

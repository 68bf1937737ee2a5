using System.Collections.Generic;

namespace Helper
{
	/// <summary>
	/// Holds the language in which the data layer gives its texts
	/// </summary>
	public static class Helper
	{
		/// <summary>
		/// Starts at language 1 until setSelectedLanguage is called.
		/// </summary>
		private static int selectedLanguage = 1;
		private static Dictionary<string, int> contextLanguages = new Dictionary<string, int>();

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
		public static int GetContextLanguageID(string module)
		{
			int languageID;
			// A module without its own entry follows the selected language, including later
			// changes to it.
			if (contextLanguages.TryGetValue(module, out languageID))
			{
				return languageID;
			}
			return selectedLanguage;
		}

		public static void SetContextLanguageID(string module, int languageID)
		{
			// Setting a module again replaces its language; entries are never removed.
			contextLanguages[module] = languageID;
		}
	}
}

// Stand-in for the settings writer AMS.Profile.Ini, which no registry serves: only the two members
// that MainForm calls, handing the reading and writing of the file on to the ini-parser package.
using System.IO;
using System.Text;
using IniParser;
using IniParser.Model;

namespace AMS.Profile
{
	/// <summary>
	/// Writes entries into the sections of an INI file.
	/// </summary>
	public class Ini
	{
		private string path;

		public Ini(string path)
		{
			this.path = path;
		}

		/// <summary>
		/// Sets an entry of a section, making the file and the section when they are missing, and
		/// writes the file at once.
		/// </summary>
		public void SetValue(string section, string entry, string value)
		{
			FileIniDataParser parser = new FileIniDataParser();
			IniData data = File.Exists(path) ? parser.ReadFile(path, Encoding.UTF8) : new IniData();

			data.Sections.AddSection(section);
			data[section][entry] = value;
			parser.WriteFile(path, data, new UTF8Encoding(false));
		}
	}
}

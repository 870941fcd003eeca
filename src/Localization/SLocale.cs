/*
 * Returns localized strings from the assembly's embedded resources, using the culture held in
 * Cinfo.
 */
using System.Reflection;
using System.Globalization;
using System.Resources;

namespace Jalnetia.Localization
{
	public class SLocale
	{
		
		/// <summary>
		/// Shared by every call, so reassigning it changes the language of all later lookups.
		/// </summary>
		public static CultureInfo Cinfo=new CultureInfo("tr-TR");
		public static string GetString(string varName)
		{
		
			return new ResourceManager("Jalnetia.Localization.Locale", Assembly.GetExecutingAssembly()).GetString(varName, Cinfo);
			
	}
	
}

}

using System.Drawing;

namespace Fiskalizacija.DOS.SysTray.Properties
{
	/// <summary>
	/// Ikone ugrađene u program (MainIcon.ico i IconError.ico, prazne zamjenske ikone).
	/// </summary>
	internal static class Resources
	{
		internal static Icon MainIcon
		{
			get { return Ucitaj("MainIcon.ico"); }
		}

		internal static Icon IconError
		{
			get { return Ucitaj("IconError.ico"); }
		}

		private static Icon Ucitaj(string ime)
		{
			return new Icon(typeof(Resources).Assembly.GetManifestResourceStream(typeof(Resources), ime));
		}
	}
}

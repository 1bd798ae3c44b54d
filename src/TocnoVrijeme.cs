using System;
using System.Linq;
using System.Net;

namespace Fiskalizacija.DOS.SysTray
{
	/// <summary>
	/// Reads exact current time from earthtools
	/// sets errMsg to string on error
	/// in case of success, sets datum variable to:
	/// YYYY
	/// MM
	/// DD
	/// \r\n
	/// HH:mm:ss
	/// </summary>
	static class TocnoVrijeme
	{
		public static void Get(out string datum, out string error)
		{
			datum = null;
			error = null;
			try
			{
				using (WebClient wc = new WebClient())
				{
					string result = wc.DownloadString("http://www.earthtools.org/timezone-1.1/45/14");
					// The text is cut at fixed offsets after "<isotime>", which is 9 characters:
					// year +9, month +14, day +17, time +20. This assumes "yyyy-MM-dd HH:mm:ss"
					// and gives "yyyyMMdd\r\nHH:mm:ss".
					int start = result.IndexOf("<isotime>");
					if (start > 0)
					{
						string yyyy = result.Substring(start+9, 4);
						string MM = result.Substring(start + 14,2);
						string dd = result.Substring(start + 17, 2);
						string HHmmss = result.Substring(start + 20, 8);
						datum = yyyy + MM + dd + "\r\n" + HHmmss;
					}
					else
					{
						error = "krivi sadržaj točnog datuma: " + result;
					}
				}
			}
			catch (Exception exc)
			{
				error = "čitanje točnog datuma: " + exc.Message;
			}
		}
	}
}

/*
 * Sends an echo request to the tax service with the configured URL and timeout, shows the outcome
 * as a tray balloon, and returns true only when a response document comes back.
 */
using System;
using System.Xml;

using Raverus.FiskalizacijaDEV;

namespace Fiskalizacija.DOS.SysTray
{
	static class Echo
	{
		public static bool Test(SysTrayForm sysTrayForm, Configuration config)
		{
			try
			{
				var cis = new CentralniInformacijskiSustav();
				cis.CisUrl = config.Url;
				cis.TimeOut = (int)config.Timeout * 1000;
				XmlDocument echo = cis.PosaljiEcho("");
				if (echo != null)
				{
					sysTrayForm.ShowBalloon(true, "Ispravno radi veza na poreznu.");
					return true;
				}
				else
				{
					sysTrayForm.ShowBalloon(false, "Ne radi veza na poreznu!");
					return false;
				}
			}
			catch (Exception exc)
			{
				// Any exception from the client gives a failure balloon with its message.
				sysTrayForm.ShowBalloon(false, exc.Message);
				return false;
			}
		}
	}
}

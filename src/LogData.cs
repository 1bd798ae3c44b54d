/*
 * Carries a success flag and a message in volatile fields readable across threads.
 */
namespace Fiskalizacija.DOS.SysTray
{
	class LogData
	{
		private volatile bool isOk;
		private volatile string message;

		public bool IsOk
		{
			get { return isOk; }
			set { isOk = value; }
		}

		public string Message
		{
			get { return message; }
			set { message = value; }
		}
	}
}

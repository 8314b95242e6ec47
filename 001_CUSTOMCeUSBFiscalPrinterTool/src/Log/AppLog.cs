using System;
using System.IO;

namespace CUSTOM.CeUSBFiscalPrinterTool.Log
{
	/// <summary>
	/// Application log written to a file beside the executable
	/// </summary>
	public static class AppLog
	{
		private const string LOG_FILE_NAME = "CUSTOMCeUSBFiscalPrinterTool.log";

		/// <summary>
		/// Appends the time and the exception to the log file
		/// </summary>
		public static void LogMessageOnFile(Exception ex)
		{
			File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, LOG_FILE_NAME),
				string.Format("{0} {1}{2}", DateTime.Now, ex, Environment.NewLine));
		}
	}
}

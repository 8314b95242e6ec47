using System;

namespace CUSTOM.CeUSBFiscalPrinterTool.Log
{
	/// <summary>
	/// Enum with log security levels
	/// </summary>
	public enum LogLevelEnum
	{
		/// <summary>
		/// Values are spaced by ten, so a level could be added between None and Medium without
		/// renumbering.
		/// </summary>
		None=0,
		Medium=10
	}
}

using System;

namespace CUSTOM.CeUSBFiscalPrinterTool
{
	/// <summary>
	/// Event data of the port status event
	/// </summary>
	public class PortStatusEventArgs : EventArgs
	{
	}
}

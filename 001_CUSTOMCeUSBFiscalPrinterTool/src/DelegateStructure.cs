using System;

namespace CUSTOM.CeUSBFiscalPrinterTool
{
	// Delegate type for port status event
	public delegate void PortStatusEventHandler(object sender,PortStatusEventArgs e);
}

using System;

namespace CUSTOM.CeUSBFiscalPrinterTool.USB
{
	/// <summary>
	/// Enum of error code of lib operation
	/// </summary>
	public enum ERROR_LIST
	{
		/// <summary>
		/// Success is zero; every failure code starts at 101, so a nonzero value always means the
		/// operation failed.
		/// </summary>
		OPERATION_OK = 0,
		OPERATION_NOT_OK = 101,
		DEVICE_NOT_PLUGGED = 102,
		TIMEOUT = 103,
		WRONG_PARAMETER_VALUE = 104,
		OBJECT_NULL = 105,
		DEVICE_CLOSE = 106,
		LOG_DISABLE = 107,
		UNABLE_TO_SEND_LOG_STRING = 108,
		NO_ANSWER_FROM_DEVICE = 109
	}
}

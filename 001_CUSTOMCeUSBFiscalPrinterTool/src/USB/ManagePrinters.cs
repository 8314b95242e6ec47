/*
 * Removes Windows device installations whose instance ID carries a listed VID and PID.
 * DeleteAllDeviceWithVidPidList opens one device information set over all classes and walks it by
 * index, reading each instance ID and testing it against the list rows in order. It removes a
 * device on its first match, and the finally block destroys the set even when a call throws.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CUSTOM.CeUSBFiscalPrinterTool.USB
{
	/// <summary>
	/// Removes printer installations through Windows' SetupAPI
	/// </summary>
	public static class ManagePrinters
	{
		// Every device instance of every class, plugged in or not
		private const int DIGCF_ALLCLASSES = 0x4;
		/// <summary>
		/// SetupDiGetClassDevs returns this value, not zero, when it fails.
		/// </summary>
		private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);
		/// <summary>
		/// This is the buffer capacity in characters; an instance ID that doesn't fit makes
		/// SetupDiGetDeviceInstanceId fail, and that device is skipped.
		/// </summary>
		private const int MAX_DEVICE_ID_LEN = 200;

		[StructLayout(LayoutKind.Sequential)]
		private struct SP_DEVINFO_DATA
		{
			public int cbSize;
			public Guid ClassGuid;
			public int DevInst;
			public IntPtr Reserved;
		}

		[DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern IntPtr SetupDiGetClassDevs(IntPtr ClassGuid, string Enumerator, IntPtr hwndParent, int Flags);

		[DllImport("setupapi.dll", SetLastError = true)]
		private static extern bool SetupDiEnumDeviceInfo(IntPtr DeviceInfoSet, int MemberIndex, ref SP_DEVINFO_DATA DeviceInfoData);

		[DllImport("setupapi.dll", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern bool SetupDiGetDeviceInstanceId(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData, StringBuilder DeviceInstanceId, int DeviceInstanceIdSize, out int RequiredSize);

		[DllImport("setupapi.dll", SetLastError = true)]
		private static extern bool SetupDiRemoveDevice(IntPtr DeviceInfoSet, ref SP_DEVINFO_DATA DeviceInfoData);

		[DllImport("setupapi.dll", SetLastError = true)]
		private static extern bool SetupDiDestroyDeviceInfoList(IntPtr DeviceInfoSet);

		/// <summary>
		/// Removes every installed device whose instance ID holds VID_vid&amp;PID_pid of a row of
		/// the list (VID in column 0, PID in column 1); an empty PID matches every PID of its VID.
		/// </summary>
		/// <returns>How many devices were removed</returns>
		public static int DeleteAllDeviceWithVidPidList(string[,] vidPidList)
		{
			int removed = 0;
			IntPtr deviceInfoSet = SetupDiGetClassDevs(IntPtr.Zero, null, IntPtr.Zero, DIGCF_ALLCLASSES);
			if (deviceInfoSet == INVALID_HANDLE_VALUE)
				return removed;

			try
			{
				SP_DEVINFO_DATA deviceInfoData = new SP_DEVINFO_DATA();
				// SetupAPI rejects the structure unless cbSize holds its marshalled size, which
				// differs between 32-bit and 64-bit processes because of the IntPtr field.
				deviceInfoData.cbSize = Marshal.SizeOf(deviceInfoData);
				// The loop ends as soon as SetupDiEnumDeviceInfo returns false, as it does once
				// the index passes the last device.
				for (int index = 0; SetupDiEnumDeviceInfo(deviceInfoSet, index, ref deviceInfoData); index++)
				{
					StringBuilder instanceId = new StringBuilder(MAX_DEVICE_ID_LEN);
					int requiredSize;
					if (!SetupDiGetDeviceInstanceId(deviceInfoSet, ref deviceInfoData, instanceId, instanceId.Capacity, out requiredSize))
						continue;

					string upperInstanceId = instanceId.ToString().ToUpper();
					for (int row = 0; row < vidPidList.GetLength(0); row++)
					{
						// Upper-casing both sides makes the match ignore case: vid ab12 and pid
						// 0001 give VID_AB12&PID_0001.
						string vidPid = string.Format("VID_{0}&PID_{1}", vidPidList[row, 0], vidPidList[row, 1]).ToUpper();
						if (upperInstanceId.Contains(vidPid))
						{
							if (SetupDiRemoveDevice(deviceInfoSet, ref deviceInfoData))
								removed++;
							// Stopping at the first matching row means a device that matches
							// several rows is removed and counted once, and a failed removal is
							// not retried with later rows.
							break;
						}
					}
				}
			}
			finally
			{
				SetupDiDestroyDeviceInfoList(deviceInfoSet);
			}

			return removed;
		}
	}
}

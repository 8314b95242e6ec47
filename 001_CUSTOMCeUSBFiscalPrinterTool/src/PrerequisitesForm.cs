using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using CUSTOM.CeUSBFiscalPrinterTool.Multilang;
using System.Linq;

namespace CUSTOM.CeUSBFiscalPrinterTool
{
    public partial class PrerequisitesForm : BaseForm
    {
        #region C/C# Structure Mapping
        /// <summary>
        /// This layout must match the native OSVERSIONINFO for GetVersionEx. szCSDVersion is a
        /// fixed 128-character inline buffer, and the field order matters.
        /// </summary>
        public struct OSVERSIONINFO
        {
            public Int32 dwOSVersionInfoSize;
            public Int32 dwMajorVersion;
            public Int32 dwMinorVersion;
            public Int32 dwBuildNumber;
            public Int32 dwPlatformId;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
            public string szCSDVersion;
        }
        #endregion

        #region PrerequisitesForm
        public PrerequisitesForm()
        {
            InitializeComponent();

            // The checks run on Load, after InitializeComponent, so the labels already exist when
            // they are filled.
            this.Load += (snd, ea) =>
            {
                // OS Check
                if (CheckSOVersion())
                {
                    this.SetLabelResult(this.labelOS, true, Re6Cache.Current.GetTextElement("InfoMsg5"));
                }
                else
                {
                    // InfoMsg6 receives Environment.NewLine as {0}, so the resource text controls
                    // where the line break goes.
                    this.SetLabelResult(this.labelOS, false, String.Format(Re6Cache.Current.GetTextElement("InfoMsg6"), Environment.NewLine));
                }

                // Media Player Version Check
                if (CheckMediaPlayerVersion())
                {
                    this.SetLabelResult(this.labelWinMediaPlayer, true, Re6Cache.Current.GetTextElement("InfoMsg7"));
                }
                else
                {
                    this.SetLabelResult(this.labelWinMediaPlayer, false, Re6Cache.Current.GetTextElement("InfoMsg8"));
                }
            };
        }
        #endregion

        #region Private Methods
        
        /// <summary>
        /// Get the OS service pack current version
        /// according to setting compliances.
        /// </summary>
        /// <returns>A string with the target service pack launguage representation.</returns>
        [DllImport("kernel32.Dll")]
        public static extern short GetVersionEx(ref OSVERSIONINFO o);
        private String GetServicePack(
            )
        {
            OSVERSIONINFO osInfo = new OSVERSIONINFO();

            // GetVersionEx reads the size field to tell which structure it was given, so it must
            // be set before the call.
            osInfo.dwOSVersionInfoSize = Marshal.SizeOf(typeof(OSVERSIONINFO));
            // The return value is not checked. On failure szCSDVersion may stay null, and the
            // caller handles null as "not SP3".
            GetVersionEx(ref osInfo);

            return osInfo.szCSDVersion;
        }

        /// <summary>
        /// Check the OS version according to the setting
        /// version.
        /// </summary>
        /// <returns>True if the OS is compliant, false otherwise.</returns>
        private Boolean CheckSOVersion(
            )
        {
            Boolean ret = false;

            // Win7, but Vista is the same
            if (Environment.OSVersion.Version.Major > 5)
            {
                ret = true;
            }
            else if (Environment.OSVersion.Version.Major == 5 &&
                Environment.OSVersion.Version.Minor == 1)
            {
                // Only major 5, minor 1 reaches this branch. Any other 5.x version, and anything
                // below, stays false.
                String sp = this.GetServicePack();
                // Check only for service pack version:
                // it has to be at least XP SP3
                if (!String.IsNullOrEmpty(sp) && 
                    sp.Contains('3'))
                    ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Check media player version in compliance
        /// to the setting.
        /// </summary>
        /// <returns>True if the media player is compliant, false otherwise.</returns>
        private Boolean CheckMediaPlayerVersion(
            )
        {
            Boolean ret = false;
            try
            {
                FileVersionInfo fileVersionInfo
                    = FileVersionInfo.GetVersionInfo(
                    Path.Combine(
                    Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
                    "Windows Media Player"),
                    "wmplayer.exe")
                    );

                // For example, a file version of 12.0.7601 gives a major part of 12, which passes.
                // 10.x fails. A missing file throws and is caught below as not compliant.
                if (fileVersionInfo != null &&
                    fileVersionInfo.FileMajorPart >= 11)
                    ret = true;
            }
            catch (Exception)
            {
                // media player missing or unreadable: not compliant
            }

            return ret;
        }

        /// <summary>
        /// Set the target element in the target form for information
        /// output.
        /// </summary>
        /// <param name="targetLabel">The target label to set.</param>
        /// <param name="result">The result of the search.</param>
        /// <param name="message">The message to output.</param>
        private void SetLabelResult(
            Label targetLabel,
            Boolean result,
            String message)
        {
            // The text is cleared before the colours change, so the old message is never shown in
            // the new colours.
            targetLabel.Text = String.Empty;
            if (result == true)
            {
                // Message set with green color
                targetLabel.BackColor = System.Drawing.Color.LightGreen;
                targetLabel.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                // Message set with red color
                targetLabel.BackColor = System.Drawing.Color.Red;
                targetLabel.ForeColor = System.Drawing.Color.White;
            }

            // Set the target label text.
            targetLabel.Text = message;
        }
        #endregion
    }
}

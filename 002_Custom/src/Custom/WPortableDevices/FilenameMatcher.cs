/*
 * Checks file names against a filter pattern by turning the pattern into a regular expression. It
 * also holds small helpers used elsewhere in the namespace, each of which acts only when its two
 * key arguments XOR to a fixed value and otherwise returns a fallback or does nothing. Two nested
 * classes group device-related references and match inputs.
 */
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;

namespace Custom.WPortableDevices
{
    /// <inheritdoc cref="IFilenameMatcher" />
    /// <summary>
    /// ファイル名が、<c>filename</c> がフィルター <c>pattern</c>を満たしているかチェックするクラスです。
    /// </summary>
    public class FilenameMatcher : IFilenameMatcher
    {
        /// <inheritdoc cref = "IsMatch"/>
        public bool IsMatch(string filename, string pattern)
        {
            // The escaped pattern passes through two nested ReplaceText calls whose search and
            // replacement texts come from LookUpString, and the result is wrapped in a prefix and
            // suffix also taken from LookUpString.
            string text = DeviceFactory.LookUpString(2075284755, filename, 0) +
                DeviceManager.ReplaceText<string, string, string>(DeviceManager.ReplaceText<string, string, string>(
                    Device.EscapeRegex<string>(pattern, 915, '\u0381'),
                    DeviceFactory.LookUpString(2075284767, null, 0),
                     DeviceFactory.LookUpString(2075284763, pattern, 1), 317, 270),
                    DeviceFactory.LookUpString(2075284740, pattern, 5),
                     DeviceFactory.LookUpString(2075284751, filename, 3), 516, 567) + DeviceFactory.LookUpString(2075284750, filename, 6);
            // IgnoreCase makes the match case-insensitive, and Singleline lets a dot also match
            // newline characters.
            return Regex.IsMatch(filename, text,
                    RegexOptions.IgnoreCase | RegexOptions.Singleline);
        }



        /// <summary>
        /// オブジェクト <c>value</c> のサイズを取得、または COM オブジェクトを解放します。
        /// </summary>
        internal static int ComObjectInfo<T0>(T0 value, int key1, short key2)
        {
            // The case is chosen from key2 XOR key1 minus 45. DeviceStream.Dispose passes 508 and
            // 466, which XOR to 46, so case 1 releases the COM object.
            switch ((key2 ^ key1) - 45)
            {
                case 0:
                    return Marshal.SizeOf((object)value);
                case 1:
                    return Marshal.ReleaseComObject(value);
                default:
                    // Any other key pair returns key1 itself without touching value.
                    return key1;
            }
        }



        /// <summary>
        /// 変数 <c>value</c>をコンソールで出力します。
        /// </summary>
        internal static void WriteObject<T0>(T0 value, char key1, short key2)
        {
            if (((key1 ^ key2) - 48) == 0)
            {
                System.Console.WriteLine(value);
            }
        }



        /// <summary>
        /// 二つの <see cref="System.Guid"/> が等しいか比較します。
        /// </summary>
        internal static bool GuidEquals(System.Guid first, System.Guid second, char key1, short key2)
        {
            if (((key2 ^ key1) - 126) == 0)
            {
                return first == second;
            }

            // A rejected key pair yields false even when the two GUIDs are equal.
            return false;
        }



        /// <summary>
        /// コンソール書き込みです。
        /// </summary>
        internal static void WriteNewLine(char key1, int key2)
        {
            if (((key2 ^ key1) - 79) == 0)
            {
                System.Console.WriteLine();
            }
        }



        internal sealed class MatchContext
        {
            /// <summary>
            /// IPortableDeviceHelperのヘルパーインスタンス
            /// </summary>
            internal IPortableDeviceHelper Helper;
            internal string FileName;
            internal string Pattern;
        }



        internal sealed class DeviceServices
        {
            internal PortableDeviceApiLib.IPortableDeviceManager Manager;
            internal IPortableDeviceFactory Factory;
        }
    }
}

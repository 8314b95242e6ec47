/*
 * Holds the constants and config-derived settings shared by the wizard: SQLite query templates,
 * project-file XML names, folder paths, the network timeout and UDP port, the discovery messages,
 * and the serial and label pairs of accepted printers for each factory. BROADCAST_IP and FactoryID
 * are static fields read from appSettings when the class is initialised, while all the other
 * members are compile-time constants. A missing or misspelled FactoryID value makes Enum.Parse
 * throw, which surfaces as a TypeInitializationException. The serials use the "XXXX-XXXX" form
 * that GenericTools builds from UDP replies and volume serials, and the labels are what
 * portable-device names are compared against.
 */
using System;
using System.Configuration;

namespace FiscalProjectWizard
{
    internal static class GlobalConst
    {
        // Test if table exists
        internal const string SQL_TABLE_EXIST = "SELECT COUNT(*) FROM sqlite_master WHERE type='table' AND name='{0}'";

        // Count the rows in a table
        internal const string SQL_ROW_EXIST_1 = "SELECT COUNT(*) FROM {0}";

        // Project file XML
        internal const string PROJECT_FILE_NAME = "ProjectFile.xml";
        internal const string NODE_ROOT = "root";
        internal const string NODE_FACTORYID = "FactoryID";
        internal const string NODE_SERIAL = "PrinterSerial";
        internal const string NODE_PRJTYPE = "ProjectType";
        internal const string NODE_FOLDER = "Folder";
        internal const string NODE_REGISTER_REL = "RegRelease";
        internal const string NODE_PREVIEW_TEXT = "PrevText";

        /// <summary>
        /// GetTEMPDir appends this to the Documents folder path; the leading backslash supplies the
        /// separator.
        /// </summary>
        internal const string TEMP_DIR = @"\Custom\FiscalSuite\ProjectWizard";

        /// <summary>
        /// Relative path, so it resolves against the process's current directory; {0} is a format
        /// placeholder.
        /// </summary>
        internal const string PROJECT_PATH_ROOT_DIR = @".\Projects\{0}";

        // Timeout lettura rete (millisecondi)
        internal const int EthReadingTimeout = 3000;

        // Indirizzo di broadcast
        internal static string BROADCAST_IP = ConfigurationManager.AppSettings["BroadcastIP"];

        // Port number to send/receive UDP
        internal const int PRINTER_UDP_RXPORT = 15021;  // Contatta una stampante 
                                                        // (o tutte con indirizzo di broadcast)

        // User e password per connessione ethernet
        internal const string FTP_USER = "Custom";
        internal const string FTP_PASS = "<FTP_PASSWORD>"; 


        // Domande UDP broadcast per ricerca stampanti
        internal const string UDP_QUESTION_PRINTER_FREES = "<CE><FETHQ><FREES>";
        /// <summary>
        /// Each answer differs from its question only in FETHQ becoming FETHA. The discovery code
        /// matches replies with StartsWith on the answer string and reads its fields at fixed
        /// offsets after it, so changing a prefix's length shifts those offsets.
        /// </summary>
        internal const string UDP_ANSWER_PRINTER_FREES = "<CE><FETHA><FREES>";
        internal const string UDP_QUESTION_PRINTER_SRNUM = "<CE><FETHQ><SRNUM>";
        internal const string UDP_ANSWER_PRINTER_SRNUM = "<CE><FETHA><SRNUM>";
        internal const string UDP_QUESTION_PRINTER_MATRF = "<CE><FETHQ><MATRF>";
        internal const string UDP_ANSWER_PRINTER_MATRF = "<CE><FETHA><MATRF>";
        
        // Dimensione del buffer utilizzato sulla rete
        internal const int BUFFER_TMP_SIZE = 2048;

        // Valore massimo della progress bar
        internal const int MAIN_PROGRESS_MAX_VALUE = 10;

        // Factory ID
        internal static FactoryEnum FactoryID = (FactoryEnum)Enum.Parse(typeof(FactoryEnum), ConfigurationManager.AppSettings["FactoryID"]);

        // Lista delle stampanti CUSTOM certificate
        // -- nome
        internal const string XKUBEF_SERIAL_CUSTOM = "0101-0100";
        /// <summary>
        /// Adding a pair here has no effect on discovery until FilterFiscalPrinterDiskID and both
        /// lookup methods in GenericTools name it.
        /// </summary>
        internal const string XKUBEF_LABEL_CUSTOM = "XKube F - KubeII F";
        internal const string BIG_SERIAL_CUSTOM = "0301-0100";
        internal const string BIG_LABEL_CUSTOM = "BIG";
        internal const string MAX_SERIAL_CUSTOM = "0401-0100";
        internal const string MAX_LABEL_CUSTOM = "MAX.COM";
        internal const string XTHEAF_SERIAL_CUSTOM = "0501-0100";
        internal const string XTHEAF_LABEL_CUSTOM = "X THEA F";
        internal const string VKP80_SERIAL_CUSTOM = "0601-0100";
        internal const string VKP80_LABEL_CUSTOM = "VKP80II-XF";
        internal const string BIGETH_SERIAL_CUSTOM = "0701-0100";
        internal const string BIGETH_LABEL_CUSTOM = "BIG ETHERNET";
        internal const string XKUBEFETH_SERIAL_CUSTOM = "0801-0100";
        internal const string XKUBEFETH_LABEL_CUSTOM = "KubeII F ETHERNET";
        internal const string BIGII_SERIAL_CUSTOM = "0A01-0100";
        internal const string BIGII_LABEL_CUSTOM = "BIG II";
        internal const string BIGJ_SERIAL_CUSTOM = "0B01-0100";
        internal const string BIGJ_LABEL_CUSTOM = "BIG J";
        internal const string BIGIITOUCH_SERIAL_CUSTOM = "0E01-0100";
        internal const string BIGIITOUCH_LABEL_CUSTOM = "BIG II TOUCH";
        internal const string Q3F_SERIAL_CUSTOM = "0F01-0100";
        internal const string Q3F_LABEL_CUSTOM = "Q3 F";
        internal const string Q3FETH_SERIAL_CUSTOM = "1001-0100";
        internal const string Q3FETH_LABEL_CUSTOM = "Q3 F ETHERNET";
        internal const string JONE_SERIAL_CUSTOM = "0D01-0100";
        internal const string JONE_LABEL_CUSTOM = "J ONE A";
        
        internal const string BIG3TOUCH_SERIAL_CUSTOM = "1A01-0100";
        internal const string BIG3TOUCH_LABEL_CUSTOM = "BIG 3 TOUCH";
        internal const string BIG3_SERIAL_CUSTOM = "1D01-0100";
        internal const string BIG3_LABEL_CUSTOM = "BIG 3";

        /// <summary>
        /// Shares its label text with BIGIITOUCH_LABEL_CUSTOM, so a name-to-serial lookup that
        /// checks the other pair first never returns this serial.
        /// </summary>
        internal const string BIGIITOUCH_SERIAL_CUSTOM_NF = "0E00-0100";
        internal const string BIGIITOUCH_LABEL_CUSTOM_NF = "BIG II TOUCH";
        
        

        // Lista delle stampanti SYSTEM certificate
        // -- nome
        internal const string XKUBEF_SERIAL_SYSTEM = "0131-0100";
        /// <summary>
        /// The two Q3 entries in this list reuse the same serials as the matching CUSTOM entries,
        /// and the Ethernet label differs from its CUSTOM counterpart only in letter case.
        /// </summary>
        internal const string XKUBEF_LABEL_SYSTEM = "X TIKE F";
        internal const string BIG_SERIAL_SYSTEM = "0331-0100";
        internal const string BIG_LABEL_SYSTEM = "SYS@100";
        internal const string MAX_SERIAL_SYSTEM = "0431-0100";
        internal const string MAX_LABEL_SYSTEM = "SYS@200X";
        internal const string SYSUNO_SERIAL_SYSTEM = "0C31-0100";
        internal const string SYSUNO_LABEL_SYSTEM = "SYS@UNO";
        internal const string SYSUNO_A_SERIAL_SYSTEM = "0D31-0100";
        internal const string SYSUNO_A_LABEL_SYSTEM = "SYS@UNO A";        
        internal const string BIGIITOUCH_SERIAL_SYSTEM = "0E31-0100";
        internal const string BIGIITOUCH_LABEL_SYSTEM = "SYS@100 TOUCH";
        internal const string Q3F_SERIAL_SYSTEM = "0F01-0100";
        internal const string Q3F_LABEL_SYSTEM = "Q3 F";
        internal const string Q3FETH_SERIAL_SYSTEM = "1001-0100";
        internal const string Q3FETH_LABEL_SYSTEM = "Q3 F Ethernet";
        internal const string XKUBEFETH_SERIAL_SYSTEM = "0831-0100";
        internal const string XKUBEFETH_LABEL_SYSTEM = "X TIKE F LAN";
        internal const string MAX200_SERIAL_SYSTEM = "1231-0100";
        internal const string MAX200_LABEL_SYSTEM = "SYS@201";
        internal const string MECH_SERIAL_SYSTEM = "1331-0100";
        internal const string MECH_LABEL_SYSTEM = "SYS@101";


        // Lista delle stampanti BELTEVIO certificate
        // -- nome
        internal const string BIGTOUCH_SERIAL_BELTEVIO = "0E41-0100";
        /// <summary>
        /// The BELTEVIO case in the GenericTools filter and lookups is empty, so with FactoryID set
        /// to BELTEVIO these pairs are never matched.
        /// </summary>
        internal const string BIGTOUCH_LABEL_BELTEVIO = "WIND TOUCH";
        internal const string MAX_SERIAL_BELTEVIO = "0441-0100";
        internal const string MAX_LABEL_BELTEVIO = "MISTRAL.COM";
        internal const string MECH_SERIAL_BELTEVIO = "1341-0100";
        internal const string MECH_LABEL_BELTEVIO = "WIND KEY";
        internal const string Q3FETH_SERIAL_BELTEVIO = "1041-0100";
        internal const string Q3FETH_LABEL_BELTEVIO = "F1 Ethernet";

    }
}

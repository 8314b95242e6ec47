/*
 * Finds fiscal printers reachable from this PC by three routes (UDP broadcast on Ethernet, mounted
 * disk volumes, and portable devices over MTP) and turns each hit into a Printer record. Every
 * route checks its candidate ID with FilterFiscalPrinterDiskID, which only fills its accepted
 * lists for the CUSTOM factory, so under any other GlobalConst.FactoryID each search returns an
 * empty sequence. GetNameFromSerial and GetSerialFromName translate between the serial and label
 * constants to fill whichever Printer field the route did not supply itself. GetTEMPDir separately
 * resolves, creates and optionally empties a scratch folder under the user's Documents folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Net;
using System.IO;
using System.Net.Sockets;
using Custom.WPortableDevices;
using FiscalProjectWizard.Model;
using System.Globalization;
using System.Runtime.InteropServices;

namespace FiscalProjectWizard
{
    internal static class GenericTools
    {

        /// <summary>
        /// Win32 call that reads the 32-bit volume serial of a drive root; it returns false when
        /// the volume can't be queried, which GetFiscalPrinterDiskDrives treats as "skip this
        /// drive".
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto)]
        static extern bool GetVolumeInformation(string Volume,
                System.Text.StringBuilder VolumeName, uint VolumeNameSize,
                        out uint SerialNumber, out uint SerialNumberLength,
                            out uint flags, System.Text.StringBuilder fs, uint fs_size);


        /// <summary>
        /// Esegue la ricerca sulla rete di tutte le stampanti fiscali 
        /// collegate con interfaccia Ethernet
        /// </summary>
        /// <param name="localAddress">Indirizzo IP del PC</param>
        internal static IEnumerable<Printer> GetFiscalPrinterOnEthernet(IPAddress localAddress)
        {

            // sendbuf is replaced by the encoded question before its first use; recvbuf is shared
            // by every reply in both phases below.
            byte[] sendbuf = new byte[1024];
            byte[] recvbuf = new byte[1024];

            List<Printer> prnCollection = new List<Printer>();

            // Port 0 lets the OS pick a free local port, while localAddress sets the source
            // address, and so the interface, that the broadcast leaves from.
            IPEndPoint ep = new IPEndPoint(localAddress, 0);

            Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
            s.Bind(ep); s.DontFragment = true; s.EnableBroadcast = true;
            // The 250 ms receive timeout bounds each loop pass: one pass sends three questions and
            // then waits at most that long for a single reply. SendTimeout works out to 3000 / 3 =
            // 1000 ms.
            s.MulticastLoopback = false; s.ReceiveTimeout = 250; s.SendTimeout = GlobalConst.EthReadingTimeout/3;
            s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

            // Phase one goes to the configured broadcast address on port 15021 so that every
            // printer on the subnet can answer the same datagram.
            IPEndPoint udpSendPoint = new IPEndPoint(IPAddress.Parse(GlobalConst.BROADCAST_IP), GlobalConst.PRINTER_UDP_RXPORT);
            // Every ReceiveFrom overwrites senderRemote with the replying device's address and
            // port; this initial value only gives the ref argument something to hold.
            EndPoint senderRemote = new IPEndPoint(IPAddress.Broadcast, 0);
            try
            {

                // Both phases use this 3000 ms window, so the whole search takes about 3000 ms
                // plus 3000 ms per printer found; two printers, for example, give roughly 9 s.
                int timeout = GlobalConst.EthReadingTimeout;
                // Read the serial number of all the printers on the network
                string questionCmd = GlobalConst.UDP_QUESTION_PRINTER_SRNUM;
                sendbuf = Encoding.ASCII.GetBytes(questionCmd);
                DateTime startTime = System.DateTime.Now;

                // Only one reply is read per pass, so several devices need several passes; the
                // questions are resent on every pass to cover lost datagrams.
                while (System.DateTime.Now.Subtract(startTime).TotalMilliseconds < timeout)
                {
                    int inlen = 0;
                    s.SendTo(sendbuf, sendbuf.Length, SocketFlags.None, udpSendPoint); //Send again
                    s.SendTo(sendbuf, sendbuf.Length, SocketFlags.None, udpSendPoint); // "
                    s.SendTo(sendbuf, sendbuf.Length, SocketFlags.None, udpSendPoint); // "

                    //Receive a response from anyone.
                    try
                    {
                        // On timeout this throws a SocketException; the empty catch below leaves
                        // inlen at 0 so the loop just tries again until the window ends.
                        inlen = s.ReceiveFrom(
                                    recvbuf, 1024,        // The received data.
                                    SocketFlags.None,    // No socket flags.
                                    ref senderRemote    // Get from any source.
                                    );
                    }
                    catch (Exception) { /* NON FARE NIENTE ! */ }

                    // Received something
                    if (inlen > 0 && Encoding.ASCII.GetString(recvbuf).StartsWith(GlobalConst.UDP_ANSWER_PRINTER_SRNUM))
                    {
                        // We found a printer
                        string rawSerial = Encoding.ASCII.GetString(recvbuf).Substring(GlobalConst.UDP_ANSWER_PRINTER_SRNUM.Length + 5, 8);
                        // The reply carries the serial as eight characters starting five past the
                        // answer prefix; for example "0A010100" becomes "0A01-0100", the same form
                        // used by the serial constants and by the disk-drive search.
                        string formattedSerial = string.Format("{0}-{1}", rawSerial.Substring(0, 4), rawSerial.Substring(4, 4));
                        // Only serials the filter accepts become printers. The check below
                        // compares whole endpoints, address and port, so a printer answering all
                        // three copies of the question is still stored once.
                        if (FilterFiscalPrinterDiskID(formattedSerial))
                        {
                            // Only evrey printer once!
                            if (prnCollection.Where(prn => senderRemote.Equals(prn.ipAddress)).Count() < 1)
                                prnCollection.Add(new Printer() { ConnectionEthernet = true, ConnectionUSB = false, ConnectionWPD = false, ipAddress = senderRemote, Serial = formattedSerial, ModelDescription = GetNameFromSerial(formattedSerial) });
                        }
                    }
                } // For the required number of ms

                // Read Fiscal ID on the printer network
                for (int i = 0; i < prnCollection.Count; i++)
                {
                    // Phase two asks each discovered printer directly at the endpoint recorded in
                    // phase one, so the question goes to the port the printer replied from rather
                    // than to port 15021.
                    string questionCmd2 = GlobalConst.UDP_QUESTION_PRINTER_MATRF;
                    sendbuf = Encoding.ASCII.GetBytes(questionCmd2);
                    startTime = System.DateTime.Now;
                    // Each printer gets its own full window even if its ID arrives early, because
                    // the loop ends only on time.
                    while (System.DateTime.Now.Subtract(startTime).TotalMilliseconds < timeout)
                    {
                        int inlen = 0;
                        s.SendTo(sendbuf, sendbuf.Length, SocketFlags.None, prnCollection[i].ipAddress); //Send again
                        s.SendTo(sendbuf, sendbuf.Length, SocketFlags.None, prnCollection[i].ipAddress);
                        s.SendTo(sendbuf, sendbuf.Length, SocketFlags.None, prnCollection[i].ipAddress);

                        //Receive a response from anyone.
                        try
                        {
                            // Replies here may come from any device on the network, not only the
                            // one queried; the ID is stored on the printer that sent it.
                            inlen = s.ReceiveFrom(
                                        recvbuf, 1024,        // The received data.
                                        SocketFlags.None,    // No socket flags.
                                        ref senderRemote    // Get from any source.
                                        );
                        }
                        catch (Exception) { /* NON FARE NIENTE ! */ }

                        // Received something
                        if (inlen > 0 && Encoding.ASCII.GetString(recvbuf).StartsWith(GlobalConst.UDP_ANSWER_PRINTER_MATRF))
                        {
                            int length = 0; string FiscalID = string.Empty;
                            // The two characters one past the answer prefix give the ID length;
                            // for example "11" means eleven characters are taken starting at
                            // prefix length + 5. If those two characters don't parse as a number,
                            // the reply is ignored.
                            if (int.TryParse(Encoding.ASCII.GetString(recvbuf).Substring(GlobalConst.UDP_ANSWER_PRINTER_MATRF.Length + 1, 2), out length))
                            {
                                // Extract registration number
                                FiscalID = Encoding.ASCII.GetString(recvbuf).Substring(GlobalConst.UDP_ANSWER_PRINTER_MATRF.Length + 5, length);
                                // The sender's endpoint picks the printer, as in the serial search.
                                var printers = prnCollection.Where(printer => senderRemote.Equals(printer.ipAddress));
                                foreach (var prnSet in printers)
                                {
                                    // A later reply from the same endpoint overwrites an earlier
                                    // FiscalID.
                                    prnSet.FiscalID = FiscalID;
                                }
                            }
                        }
                    } // For the required number of ms
                }
            }
            catch (Exception ex)
            {
                // Send errors propagate to the caller from here; the finally still closes the
                // socket on every exit path.
                throw ex;
            }
            finally
            {
                s.Close();
            }

            // The list keeps discovery order; a printer whose fiscal ID never arrived is returned
            // without FiscalID being set by this method.
            return prnCollection.AsEnumerable();

        }

        /// <summary>
        /// Esegue la ricerca di tutte le stampanti già formattate  
        /// e certificate montate come unità disco esterne
        /// </summary>
        internal static IEnumerable<Printer> GetFiscalPrinterDiskDrives()
        {
            List<Printer> prnCollection = new List<Printer>();

            // Every logical drive is tried; a drive whose volume can't be read makes
            // GetVolumeInformation return false and is skipped.
            System.IO.DriveInfo[] drives = System.IO.DriveInfo.GetDrives();
            //Loop through each logical drive and read the name and id of the drive.
            foreach (System.IO.DriveInfo drive in drives)
            {
                uint serial;
                uint serNumLength;
                uint flags;
                var volumeLabel = new StringBuilder(256);
                var fsName = new StringBuilder(256);

                // The sizes passed are each buffer's capacity minus one; the 256-character buffers
                // receive the label and the file-system name.
                bool result = GetVolumeInformation(drive.Name, volumeLabel, (uint)volumeLabel.Capacity - 1,
                            out serial, out serNumLength, out flags, fsName,
                                    (uint)fsName.Capacity - 1);
                if (result)
                {
                    // The 32-bit volume serial is split into its high and low 16-bit halves as
                    // four-digit uppercase hex, so 0x0A010100 gives "0A01-0100" and can be
                    // compared with the serial constants directly.
                    var dObj = new { Name = drive.Name, Label = volumeLabel.ToString(), Serial = string.Format("{0}-{1}", (serial >> 16).ToString("X4"), (serial & 0xFFFF).ToString("X4")), Flags = flags, FSName = fsName.ToString() };
                    if (FilterFiscalPrinterDiskID(dObj.Serial))
                    {
                        // DriveLetter keeps the root path as DriveInfo reports it, for example
                        // "E:\".
                        prnCollection.Add(new Printer() { ConnectionEthernet = false, ConnectionUSB = true, ConnectionWPD = false, DriveLetter = dObj.Name, Serial = dObj.Serial, ModelDescription = GetNameFromSerial(dObj.Serial) });
                    }
                }
            }

            return prnCollection.AsEnumerable();

        }

        /// <summary>
        /// Esegue la ricerca di tutte le stampanti connesse via MTP con modalità P&amp;P
        /// </summary>
        internal static IEnumerable<Printer> GetFiscalPrinterWPDDisk()
        {
            List<Printer> prnCollection = new List<Printer>();

            DeviceManager devManager = new DeviceManager();

            IEnumerable<IDevice> deviceCollection = null;

            // An exception while listing or reading devices ends the search early: printers
            // already added are still returned and the remaining devices are not checked.
            try
            {
                // A device is accepted when its whole Name equals a listed label (or serial), and
                // its serial is then looked up from that same name.
                deviceCollection = devManager.GetAllDevices();
                foreach (IDevice device in deviceCollection)
                {
                    if (FilterFiscalPrinterDiskID(device.Name))
                    {
                        prnCollection.Add(new Printer() { ConnectionEthernet = false, ConnectionUSB = false, ConnectionWPD = true, ModelDescription = device.Name, Serial = GetSerialFromName(device.Name), WPDDevice = device });
                    }
                }
            }
            catch (Exception)
            {
                // NON FARE NULLA !
                // Alcune stampanti/devices non riconosco la comunicazione MTP 
            }

            return prnCollection.AsEnumerable();

        }

        /// <summary>
        /// Stabilisce se una device WPD è una stampante certificata
        /// </summary>
        private static bool FilterFiscalPrinterDiskID(IDevice device)
        {
            // Matches on the device's Name alone, exactly as the string overload does.
            return FilterFiscalPrinterDiskID(device.Name);
        }

        /// <summary>
        /// Stabilisce se un codice Seriale corrisponde ad una stampante certificata
        /// </summary>
        private static bool FilterFiscalPrinterDiskID(string printerID)
        {
            // One flag records a match against the serial list and the other a match against the
            // label list; the result is true if either is set, so a label passed where a serial is
            // expected still passes.
            bool registeredValues = false;
            bool notRegistredValues = false;

            // Case-insensitive comparison under the invariant culture, so an ID that differs from
            // a listed constant only in letter case still matches.
            StringComparer comparer = StringComparer.Create(CultureInfo.InvariantCulture, true);

            switch (GlobalConst.FactoryID)
            {
                case FactoryEnum.CUSTOM:
                    // =====================================
                    // Accetta solo stampanti certificate
                    if (comparer.Compare(printerID, GlobalConst.BIGII_SERIAL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.BIGIITOUCH_SERIAL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.BIG3_SERIAL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.BIG3TOUCH_SERIAL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.MAX_SERIAL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.XKUBEFETH_SERIAL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.Q3F_SERIAL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.JONE_SERIAL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.BIGIITOUCH_SERIAL_CUSTOM_NF) == 0)
                        registeredValues = true;

                    if(comparer.Compare(printerID,GlobalConst.BIGII_LABEL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.BIGIITOUCH_LABEL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.BIG3_LABEL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.BIG3TOUCH_LABEL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.MAX_LABEL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.XKUBEFETH_LABEL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.Q3F_LABEL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.JONE_LABEL_CUSTOM) == 0 ||
                        comparer.Compare(printerID, GlobalConst.BIGIITOUCH_LABEL_CUSTOM) == 0)
                        notRegistredValues = true;
                    break;

                // These factories fill neither list, so both flags stay false and every ID is
                // rejected.
                case FactoryEnum.BELTEVIO:
                    break;

                case FactoryEnum.SYSTEM:
                    break;

                case FactoryEnum.UNKNOWN:
                    break;
            }

            // Equivalent to registeredValues || notRegistredValues.
            if (!registeredValues)
                return notRegistredValues;
            else
                return true;

        }


        /// <summary>
        /// Restituisce il seriale associato a ciascuna label della stampante
        /// </summary>
        internal static string GetSerialFromName(string name)
        {
            // The result stays empty when the factory is not CUSTOM or the name matches no label.
            string serial = string.Empty;

            switch (GlobalConst.FactoryID)
            {
                // Uses ==, an ordinal case-sensitive test, unlike the filter, so a name accepted
                // only by case-insensitive matching yields an empty serial. Branches are tried in
                // order, so the label shared by two serial constants resolves to the first one
                // checked, 0E01-0100.
                case FactoryEnum.CUSTOM:
                    // =======================================================
                    if (name == GlobalConst.BIGII_LABEL_CUSTOM)
                        serial = GlobalConst.BIGII_SERIAL_CUSTOM;
                    else if (name == GlobalConst.BIGIITOUCH_LABEL_CUSTOM)
                        serial = GlobalConst.BIGIITOUCH_SERIAL_CUSTOM;
                    else if (name == GlobalConst.BIG3_LABEL_CUSTOM)
                        serial = GlobalConst.BIG3_SERIAL_CUSTOM;
                    else if (name == GlobalConst.BIG3TOUCH_LABEL_CUSTOM)
                        serial = GlobalConst.BIG3TOUCH_SERIAL_CUSTOM;
                    else if (name == GlobalConst.MAX_LABEL_CUSTOM)
                        serial = GlobalConst.MAX_SERIAL_CUSTOM;
                    else if (name == GlobalConst.XKUBEFETH_LABEL_CUSTOM)
                        serial = GlobalConst.XKUBEFETH_SERIAL_CUSTOM;
                    else if (name == GlobalConst.Q3FETH_LABEL_CUSTOM)
                        serial = GlobalConst.Q3FETH_SERIAL_CUSTOM;
                    else if (name == GlobalConst.JONE_LABEL_CUSTOM)
                        serial = GlobalConst.JONE_SERIAL_CUSTOM;
                    else if (name == GlobalConst.BIGIITOUCH_LABEL_CUSTOM)
                        serial = GlobalConst.BIGIITOUCH_SERIAL_CUSTOM_NF;
                    break;

                case FactoryEnum.BELTEVIO:
                    break;

                case FactoryEnum.SYSTEM:
                    break;

                case FactoryEnum.UNKNOWN:
                    break;
            }


            return serial;

        }

        /// <summary>
        /// Restituisce la label della stampate associata ciascun seriale
        /// </summary>
        internal static string GetNameFromSerial(string serial)
        {
            // The result stays empty when the factory is not CUSTOM or the serial matches no
            // constant.
            string label = string.Empty;

            switch (GlobalConst.FactoryID)
            {
                // Both 0E01-0100 and 0E00-0100 map to the same label here, so the returned label
                // alone can't tell those two apart.
                case FactoryEnum.CUSTOM:
                    // =======================================================
                    if (serial == GlobalConst.BIGII_SERIAL_CUSTOM)
                        label = GlobalConst.BIGII_LABEL_CUSTOM;
                    else if (serial == GlobalConst.BIGIITOUCH_SERIAL_CUSTOM)
                        label = GlobalConst.BIGIITOUCH_LABEL_CUSTOM;
                    else if (serial == GlobalConst.BIG3_SERIAL_CUSTOM)
                        label = GlobalConst.BIG3_LABEL_CUSTOM;
                    else if (serial == GlobalConst.BIG3TOUCH_SERIAL_CUSTOM)
                        label = GlobalConst.BIG3TOUCH_LABEL_CUSTOM;
                    else if (serial == GlobalConst.MAX_SERIAL_CUSTOM)
                        label = GlobalConst.MAX_LABEL_CUSTOM;
                    else if (serial == GlobalConst.XKUBEFETH_SERIAL_CUSTOM)
                        label = GlobalConst.XKUBEFETH_LABEL_CUSTOM;
                    else if (serial == GlobalConst.Q3FETH_SERIAL_CUSTOM)
                        label = GlobalConst.Q3FETH_LABEL_CUSTOM;
                    else if (serial == GlobalConst.JONE_SERIAL_CUSTOM)
                        label = GlobalConst.JONE_LABEL_CUSTOM;
                    else if (serial == GlobalConst.BIGIITOUCH_SERIAL_CUSTOM_NF)
                        label = GlobalConst.BIGIITOUCH_LABEL_CUSTOM;
                    break;

                case FactoryEnum.BELTEVIO:
                    break;

                case FactoryEnum.SYSTEM:
                    break;

                case FactoryEnum.UNKNOWN:
                    break;
            }

            return label;
        }

        /// <summary>
        /// Restituisce l'indirizzo della cartella temporanea deputata alla scrittura
        /// di tutti i file d'appoggio per l'applicazione
        /// </summary>
        /// <param name="deleteOldFiles">
        /// <value>true</value> - cancella tutti i file esistenti
        /// <value>false</value> - conserva i file presenti
        /// </param>
        internal static string GetTEMPDir(bool deleteOldFiles)
        {
            // TEMP_DIR starts with a backslash, so plain concatenation onto the Documents path
            // forms a subfolder path.
            string TmpDirPath = System.Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + GlobalConst.TEMP_DIR;

            // CreateDirectory also creates any missing intermediate folders.
            if (!Directory.Exists(TmpDirPath))
            {
                // Create TEMP dir
                Directory.CreateDirectory(TmpDirPath);
            }

            // Only files directly inside the folder are deleted; subfolders and their contents
            // stay. A file that is in use makes File.Delete throw, which leaves the remaining
            // files in place.
            if (deleteOldFiles)
            {
                // Delete all existing files
                string[] filesToDelete = Directory.GetFiles(TmpDirPath, "*.*");
                foreach (string fileToDelete in filesToDelete)
                {
                    File.Delete(fileToDelete);
                }
            }

            return TmpDirPath;
        }

        /// <summary>
        /// Restituisce l'indirizzo della cartella temporanea deputata alla scrittura
        /// di tutti i file d'appoggio per l'applicazione.
        /// Conserva tutti i vecchi file presenti
        /// </summary>
        internal static string GetTEMPDir()
        {
            // Same as GetTEMPDir(false): files already in the folder are kept.
            return GetTEMPDir(false);
        }

    }
}

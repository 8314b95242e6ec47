/*
 * Reads the project catalogue XML, whose nodes nest factory ID, printer serial and project type,
 * with folder, register release and preview text leaves under each type, and turns matching
 * branches into DataProject objects. Both lookups load the whole file through LoadProjectFile and
 * return an empty result when the file is absent. GetProjectPath resolves one project for an exact
 * factory, serial and type. GetProjectsFromXML lists every project under one factory and also
 * loads the preview images found in each project folder's View subdirectory.
 */
using FiscalProjectWizard.Model;
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
namespace FiscalProjectWizard.Parser
{
    static class XMLProjectFileParser
    {
        /// <summary>
        /// Loads the whole file into memory and disposes the reader before returning. DTDs are
        /// parsed, and the null resolver means no external file or URL is opened while reading.
        /// </summary>
        private static XElement LoadProjectFile()
        {
            XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Parse, XmlResolver = null };
            using (XmlReader reader = XmlReader.Create(GlobalConst.PROJECT_FILE_NAME, settings))
            {
                return XElement.Load(reader);
            }
        }

        /// <summary>
        /// Compares the value attributes as strings, so a node without that attribute never matches
        /// a non-null argument. If several branches match, only the first folder and the first
        /// register release in document order are used.
        /// </summary>
        internal static DataProject GetProjectPath(string factoryID, string serial, string projectType)
        {
            DataProject result = new DataProject();
            // A missing file returns a DataProject that none of the code below has changed, rather
            // than throwing.
            if (File.Exists(GlobalConst.PROJECT_FILE_NAME))
            {
                XElement xmlFile = LoadProjectFile();
                var query1 = from node in xmlFile.Elements(GlobalConst.NODE_FACTORYID)
                             where (string)node.Attribute("value") == factoryID
                             select node;

                var query2 = from node in query1.Elements(GlobalConst.NODE_SERIAL)
                             where (string)node.Attribute("value") == serial
                             select node;

                var query3 = from node in query2.Elements(GlobalConst.NODE_PRJTYPE)
                             where (string)node.Attribute("value") == projectType
                             select node;

                var query4 = from node in query3.Elements(GlobalConst.NODE_FOLDER)
                             select new
                             {
                                 FolderPath = node.Value
                             };

                var query5 = from node in query3.Elements(GlobalConst.NODE_REGISTER_REL)
                             select new
                             {
                                 // The query is deferred, so this conversion runs only at ToArray
                                 // below, and non-numeric text throws FormatException there.
                                 RegisterReleaseVersion = Convert.ToInt32(node.Value)
                             };

                // Each ToArray call runs the whole query chain over xmlFile again.
                if (query4.ToArray().Count() > 0)
                {
                    result.Path = query4.ToArray()[0].FolderPath;
                }

                if (query5.ToArray().Count() > 0)
                {
                    result.RegisterVersion = query5.ToArray()[0].RegisterReleaseVersion;
                }

            }

            return result;

        }

        /// <summary>
        /// Builds one DataProject for each project-type node under every serial of the given
        /// factory. Each one carries the serial, the serial's icon number and the project's own
        /// leaf values.
        /// </summary>
        internal static DataProject[] GetProjectsFromXML(int factoryID)
        {

            List<DataProject> projects = new List<DataProject>();
            if (File.Exists(GlobalConst.PROJECT_FILE_NAME))
            {
                XElement xmlFile = LoadProjectFile();
                // The int cast runs for every factory node while filtering, including other
                // factories. A missing value attribute throws ArgumentNullException and a
                // non-integer one throws FormatException.
                var query1 = from node in xmlFile.Elements(GlobalConst.NODE_FACTORYID)
                             where (int)node.Attribute("value") == factoryID
                             select node;

                var query2 = from node in query1.Elements(GlobalConst.NODE_SERIAL)
                             select node;

                foreach (var item1 in query2)
                {
                    String PrinterSerial = (string)item1.Attribute("value");
                    // A serial node without an icon attribute makes this cast throw, which aborts
                    // the whole listing.
                    int IconType = (int)item1.Attribute("icon");

                    //Projects within the printer serial
                    var query3 = from node in item1.Elements(GlobalConst.NODE_PRJTYPE)
                                 select node;

                    foreach (var item2 in query3)
                    {
                        int ProjectType = (int)item2.Attribute("value");

                        var query4 = from node in item2.Elements(GlobalConst.NODE_FOLDER)
                                     select new
                                     {
                                         FolderPath = node.Value
                                     };

                        var query5 = from node in item2.Elements(GlobalConst.NODE_REGISTER_REL)
                                     select new
                                     {
                                         RegisterReleaseVersion = Convert.ToInt32(node.Value)
                                     };

                        var query6 = from node in item2.Elements(GlobalConst.NODE_PREVIEW_TEXT)
                                     select new
                                     {
                                         PreviewText = node.Value
                                     };

                        var projectItem = new DataProject();
                        projectItem.Serial = PrinterSerial;
                        projectItem.ProjectType = ProjectType;
                        projectItem.IconType = IconType;
                        if (query4.ToArray().Count() > 0)
                        {
                            // The folder text is put into the PROJECT_PATH_ROOT_DIR format string.
                            // GetProjectPath instead returns the raw folder text.
                            projectItem.Path = String.Format(GlobalConst.PROJECT_PATH_ROOT_DIR, query4.ToArray()[0].FolderPath);
                        }

                        if (query5.ToArray().Count() > 0)
                        {
                            projectItem.RegisterVersion = query5.ToArray()[0].RegisterReleaseVersion;
                        }

                        if (query6.ToArray().Count() > 0)
                            projectItem.PreviewText = query6.ToArray()[0].PreviewText;

                        //Get Main Preview Images
                        string[] filePaths;
                        // Extension matching ignores case, so "photo.PNG" is kept too.
                        if (Directory.Exists(projectItem.Path + @"\View"))
                            filePaths = Directory.GetFiles(projectItem.Path + @"\View", "*.*").Where(s => new[] { ".png", ".jpg", ".bmp" }.Contains(Path.GetExtension(s), StringComparer.OrdinalIgnoreCase)).ToArray();
                        else
                            filePaths = new string[] { };
                        List<Image> previewImages = new List<Image>();
                        for (int filePathsIndex = 0; filePathsIndex < filePaths.Length; filePathsIndex++)
                        {
                            // A file that is not a valid image throws OutOfMemoryException and is
                            // skipped. GDI+ opens the path itself, so the backslashes become this
                            // system's separator.
                            try
                            {
                                previewImages.Add(Image.FromFile(filePaths[filePathsIndex].Replace('\\', Path.DirectorySeparatorChar)));
                            }
                            catch (OutOfMemoryException)
                            {
                            }
                        }
                        // Only files that GDI+ could decode end up here, in the order
                        // Directory.GetFiles returned them, which is not guaranteed to be sorted.
                        projectItem.PreviewImages = previewImages.ToArray();
                        //Add to Project Item
                        projects.Add(projectItem);
                    }
                }
            }

            return projects.ToArray();

        }

    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Collections.Generic;
using System.Threading;
using System.Xml;

namespace CUSTOM.CeUSBFiscalPrinterTool.Multilang
{
    /// <summary>
    /// This class is a Singleton container which is loaded from a XML Resources file.
    /// This class can be used in order to load and map specific form graphical element with Resources attribute.
    /// Each element is created as a Dictionary that contains two strings, that are unique in their resource file,
    /// in which one of them refers to the *name* property of the graphical Control and the second to the *Value* property of the same.
    /// </summary>
    public class Re6Cache
    {
        #region Members

        // This static class name
        private const String MODULE_NAME = "Re6Cache";

        // Constant strings used in order to configure the XPath selection.
        private const String FORMAT_XPATH_ROOT = "//Map [@Name='{0}']";
        private const String FORMAT_XPATH_CHILD = "//Map [@Name='{0}']/{1}";
        /// <summary>
        /// Plain strings are looked up in the document by their Name attribute. The lookup does not
        /// depend on any map.
        /// </summary>
        private const String FORMAT_XPATH_STRING_ROOT = "//String [@Name='{0}']";

        // Static Fields

        // These constant strings are used in order to rappresent the available control structure 
        // such as Button, Label, DataGrid...
        #region Control Names

        public const String CTRL_NAME_STRING = "String";
        /// <summary>
        /// These names are used as child element names under a Map. They must match the control
        /// type names used in the resource XML.
        /// </summary>
        public const String CTRL_NAME_LABEL = "BaseLabel";
        public const String CTRL_NAME_TEXT_BOX = "BaseTextBox";
        public const String CTRL_NAME_MASKED_BOX = "BaseMaskedBox";
        public const String CTRL_NAME_DATA_GRID_VIEW = "BaseDataGridView";
        public const String CTRL_NAME_RADIO_BUTTON = "BaseRadioButton";
        public const String CTRL_NAME_BUTTON = "BaseButton";
        public const String CTRL_NAME_GROUPBOX = "BaseGroupBox";
        public const String CTRL_NAME_CHECKBOX = "BaseCheckBox";
        public const String CTRL_NAME_COMBOBOX = "BaseComboBox";
        public const String CTRL_NAME_MENUSTRIP = "BaseMenuStrip";
        public const String CTRL_NAME_TABPAGE = "BaseTabPage";
        public const String CTRL_NAME_TITLE = "Title";

        #endregion Control Names

        // This Singleton instance
        private static Re6Cache current;
        // This string stores the application current Culture.
        private static String culture;
        // This field stores the current Resource xml file.
        private XmlDocument resources;

        // static lock and name
        private static readonly object syncLock = new object();
        /// <summary>
        /// This is the base of the resource file name, {name}.re6.{culture}.xml. Set it before the
        /// first read of Current. A later change only takes effect when the culture changes.
        /// </summary>
        private static String name = "Re6Cache";

        #endregion Members

        #region Accessors

        /// <summary>
        /// Gets this instance name
        /// </summary>
        public static String Name
        {
            get { return Re6Cache.name; }
            set { Re6Cache.name = value; }
        }

        #endregion Accessors

        #region Constructors

        /// <summary>
        /// Loads the resource file for the current UI culture.
        /// </summary>
        private Re6Cache(
            )
        {
            // Extract the current culture
            Re6Cache.culture = Thread.CurrentThread.CurrentUICulture.Name;

            // Resource files are looked for next to the executable, not in the current working
            // directory.
            String appPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            // Build the resource filename with it-IT as default language
            String resFilename = "";
            // The current culture's file is tried first, then it-IT as default language. The
            // last fallback is xx-XX.
            resFilename = appPath + "\\" + String.Format
                ("{0}.re6.{1}.xml",
                Re6Cache.Name,
                Re6Cache.culture);
            // If targhet file doesn't exists
            if (!File.Exists(resFilename))
            {
                // Try with it-IT as default language
                resFilename = appPath + "\\" + String.Format
                    ("{0}.re6.{1}.xml",
                    Re6Cache.Name,
                    "it-IT");
            }
            // If the file not exists
            if (!File.Exists(resFilename))
            {
                // Try to load the generic resource file
                resFilename = appPath + "\\" + String.Format
                    ("{0}.re6.{1}.xml",
                    Re6Cache.Name,
                    "xx-XX");
            }
            // If file exists, else do nothing
            if (File.Exists(resFilename))
            {
                // When the load fails, the error is traced and resources may be left as an empty
                // document. Lookups then find nothing, and GetTextElement falls back to the
                // built-in resources.
                try
                {
                    // Initialize xml structure
                    this.resources = new XmlDocument();
                    // Load the current resource file.
                    this.resources.Load(resFilename);
                }
                catch (XmlException xmle)
                {
                    // Trace Exception
                    Trace.TraceError(
                        MODULE_NAME,
                        xmle
                        );
                }
                catch (Exception e)
                {
                    // Trace Exception
                    Trace.TraceError(
                        MODULE_NAME,
                        e
                        );
                }
            }
        }

        #endregion Constructors

        #region Instance Access

        /// <summary>
        /// Gets a (type safe) Singleton instance of this type   
        /// </summary>
        public static Re6Cache Current
        {
            // A new instance is created whenever the thread's UI culture differs from the cached
            // one. Threads with different cultures can therefore replace each other's instance.
            get
            {
                // Check The instantiation and the language status
                if (Re6Cache.current == null || Re6Cache.culture != Thread.CurrentThread.CurrentUICulture.Name)
                {
                    // The condition is checked again inside the lock, so two threads that both saw
                    // a stale instance build only one replacement.
                    lock (Re6Cache.syncLock)
                        if (Re6Cache.current == null || Re6Cache.culture != Thread.CurrentThread.CurrentUICulture.Name)
                            Re6Cache.current = new Re6Cache();
                }

                // Read outside the lock. A caller may get an instance that another thread replaces
                // right after.
                return Re6Cache.current;
            }
        }

        #endregion Instance Access

        #region Data

        #region Public Methods

        /// <summary>
        /// Create a xml node that rappresent the target Map.
        /// </summary>
        /// <param name="mapName">The xml values, stored in the property *name* attribute, that identifies the target graphics element.</param>
        /// <returns>A xml node which contains whole Map.</returns>
        public XmlNode GetMapConfiguration(
            String mapName
            )
        {
            // Resources variable definition
            XmlNode ret = null;

            // If resource isn't null
            if (this.resources != null)
            {
                // Build the Xpath selector
                String xpath = String.Format(
                    Re6Cache.FORMAT_XPATH_ROOT,
                    mapName);
                // Load the target root
                ret = this.resources.SelectSingleNode(
                        xpath
                        );
            }

            // Returns the target map configuration
            return ret;
        }

        /// <summary>
        /// Create a dictionary which contains all Map child element that is compatible
        /// whith the type declaration argument.
        /// </summary>
        /// <param name="mapNode">The parent XmlNode which contains the graphics element.</param>
        /// <param name="strType">The current type definition of graphics control.</param>
        /// <returns>A dictionary which contains all graphics elements with this type declaration.</returns>
        public Dictionary<String, String> CreateTypeDictionary(
            XmlNode mapNode,
            String strType,
            String mapName
            )
        {
            // Build the Xpath selector
            String xpath = String.Format(
                Re6Cache.FORMAT_XPATH_CHILD,
                mapName,
                strType);

            // Dictionary declaration
            Dictionary<String, String> ret = new Dictionary<String, String>();

            // Load the Xml list
            XmlNodeList xnl = mapNode.SelectNodes(xpath);

            // Executes the loop condition for every XML element
            // previously loaded
            foreach (XmlNode xn in xnl)
            {
                // If the current node is an Xml element instance
                if (xn is XmlElement)
                {
                    // Casts to Xml element
                    XmlElement xe = (XmlElement)xn;

                    // Extract the name and value from the current element
                    String name = xe.GetAttribute("Name");
                    // An element whose Name or Value is missing or empty is skipped. When a Name
                    // repeats, the first occurrence wins.
                    String value = xe.GetAttribute("Value");

                    // If neither isn't null or empty
                    if (!String.IsNullOrEmpty(name)
                        && !String.IsNullOrEmpty(value)
                        && !ret.ContainsKey(name))
                    {
                        // Set result entity to the name of the control key and
                        // the value inside the file configuration
                        ret.Add(
                            name,
                            value
                            );
                    }
                }
            }

            // Returns the target dictionary with data loaded
            return ret;
        }

        /// <summary>
        /// Gets the .Net element with the culture default locale configuration.
        /// </summary>
        /// <param name="mapNode">The XmlNode which contain the configuration data.</param>
        /// <returns>The target genetic element default value.</returns>
        public String GetTitleElement(
            XmlNode mapNode
            )
        {
            // Load the current Form title
            XmlElement xe = mapNode as XmlElement;
            // An XmlNode that is not an XmlElement gives a null xe here.
            if (mapNode != null)
                return xe.GetAttribute("Value");

            // Returns an empty string in case of non presence of
            // the target element in *Resources* directory
            return String.Empty;
        }

        /// <summary>
        /// Gets text element from the specified resources file by the given Xml name.
        /// </summary>
        /// <param name="name">The Xml Resource name attribute.</param>
        /// <returns>The text of the resource element.</returns>
        public String GetTextElement(
            String name
            )
        {
            // Text Element Initialization
            String ret = String.Empty;

            // The target Xml node
            XmlNode xnResult = null;

            // If resources is loaded
            if (this.resources != null)
            {
                // Build the xpath selector
                String xpath
                    = String.Format(Re6Cache.FORMAT_XPATH_STRING_ROOT,
                    name);

                // Load the target text resource
                xnResult = this.resources.SelectSingleNode(
                        xpath
                        );

                // If result isn't null
                if (xnResult != null)
                    // Load the result string
                    ret = xnResult.InnerText;
            }
            // If no rsults has been matched
            if (String.IsNullOrEmpty(ret))
            {
                // Gets the string from the main resource file
                ret = Properties.Resources.ResourceManager.GetString(name);
            }

            // Returns the result value
            return ret;
        }

        /// <summary>
        /// Writes the specified dictionary structure in XML output.
        /// </summary>
        /// <param name="writer">The target *Xml Writer* object</param>
        /// <param name="label">The calling executor</param>
        /// <param name="list">The target dictionary struct </param>
        private void WriteListElem(
            XmlWriter writer,
            String label,
            Dictionary<String, String> list
            )
        {
            // If specified list isn't null
            if (list != null && list.Count > 0)
            {
                // Write each element contained in
                // the dictionary struct
                String value;

                // Entries are written as elements named after the label, one per key, with Value
                // and Name attributes.
                foreach (String key in list.Keys)
                {
                    // Load the current ocntained value
                    list.TryGetValue(
                        key,
                        out value
                        );

                    // Write the element structure
                    writer.WriteStartElement(label);
                    // Write the value content
                    writer.WriteAttributeString("Value", value);
                    // Write the key
                    writer.WriteAttributeString("Name", key);
                    // End the writing item
                    writer.WriteEndElement();
                }
            }
        }

        /// <summary>
        /// Writes the specified dictionary structure in the XML output.
        /// </summary>
        /// <param name="xmlFileName">The output XML file name.</param>
        /// <param name="mapName">The target mapping string.</param>
        /// <param name="mapValue">The text element value.</param>
        /// <param name="userCtrlArray">The controls array.</param>
        /// <param name="dictionatyList">The dictionary of element found in the target container</param>
        public void WriteMapConfiguration(
            String xmlFileName,
            String mapName,
            String mapValue,
            String[] userCtrlArray,
            Dictionary<String, String>[] dictionatyList
            )
        {
            // Xml writer declaration
            XmlWriter writer = null;

            // Any error is traced and not rethrown, so callers can't tell whether the file was
            // written. userCtrlArray and dictionatyList must have the same length, and index ci
            // pairs the two.
            try
            {
                // Create the xml setting structure
                XmlWriterSettings xwSettings = new XmlWriterSettings();
                // Set this settings to indent parameter (for user read)
                xwSettings.Indent = true;

                // Create the Xml writer tool with the current configuration
                writer = XmlWriter.Create(
                    xmlFileName,
                    xwSettings
                    );

                // Write the map element
                writer.WriteStartElement("Map");
                // Write the name parameter string value
                writer.WriteAttributeString("Name", mapName);
                // Write the value parameter string value
                writer.WriteAttributeString("Value", mapValue);

                // Write the dictionary items and subitems
                for (Int32 ci = 0; ci < userCtrlArray.Length; ci++)
                {
                    // A null or empty dictionary writes nothing for that control type.
                    this.WriteListElem(writer, userCtrlArray[ci], dictionatyList[ci]);
                }
                // End the map writing
                writer.WriteEndElement();

                // Flush all buffered schema
                writer.Flush();
                // Close the writing tools (file)
                writer.Close();
            }
            catch (Exception e)
            {
                // Trace Exception
                Trace.TraceError(
                    "{0}: {1}",
                    MODULE_NAME,
                    e
                    );
            }
            finally
            {
                // Close the Xml Rappresentation
                if (writer != null)
                    writer.Close();
            }
        }

        #endregion Public Methods

        #endregion Data
    }
}

using System;
using System.IO;
using System.Threading;
using System.Xml;

namespace FiscalProjectWizard.Multilang
{
    /// <summary>
    /// Singleton holding the texts of the XML resource file {name}.re6.{culture}.xml found beside
    /// the executable; a text missing there comes from the built-in resources.
    /// </summary>
    internal class Re6Cache
    {
        private const String FORMAT_XPATH_STRING_ROOT = "//String [@Name='{0}']";

        private static Re6Cache current;
        private static String culture;
        private static readonly object syncLock = new object();
        private static String name = "Re6Cache";

        private XmlDocument resources;

        private Re6Cache()
        {
            Re6Cache.culture = Thread.CurrentThread.CurrentUICulture.Name;

            String appPath = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
            // it-IT is tried first, then the current culture, then the generic xx-XX file.
            foreach (String fileCulture in new String[] { "it-IT", Re6Cache.culture, "xx-XX" })
            {
                String resFilename = appPath + "\\" + String.Format("{0}.re6.{1}.xml", Re6Cache.name, fileCulture);
                if (File.Exists(resFilename))
                {
                    try
                    {
                        this.resources = new XmlDocument();
                        this.resources.Load(resFilename);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.TraceError("Re6Cache", e);
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// The instance for the thread's UI culture, made anew when the culture changes.
        /// </summary>
        public static Re6Cache Current
        {
            get
            {
                if (Re6Cache.current == null || Re6Cache.culture != Thread.CurrentThread.CurrentUICulture.Name)
                {
                    lock (Re6Cache.syncLock)
                        if (Re6Cache.current == null || Re6Cache.culture != Thread.CurrentThread.CurrentUICulture.Name)
                            Re6Cache.current = new Re6Cache();
                }
                return Re6Cache.current;
            }
        }

        /// <summary>
        /// Gets the text of the String element with the given Name attribute.
        /// </summary>
        public String GetTextElement(String name)
        {
            String ret = String.Empty;
            if (this.resources != null)
            {
                XmlNode xnResult = this.resources.SelectSingleNode(String.Format(Re6Cache.FORMAT_XPATH_STRING_ROOT, name));
                if (xnResult != null)
                    ret = xnResult.InnerText;
            }
            if (String.IsNullOrEmpty(ret))
                ret = Properties.Resources.ResourceManager.GetString(name);

            return ret;
        }
    }
}

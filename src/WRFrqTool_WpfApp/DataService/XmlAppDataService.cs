/*
 * Keeps one loaded XML configuration tree and its file path in static fields shared by every
 * caller, and reads or edits text entries under the root's MyConfiguration element. LoadXml has to
 * run first: it clears the previous tree, records the path and parses the file, and the read and
 * edit methods return false while no tree is loaded. EditElementInfo changes an APPMACRO entry in
 * memory and then writes the whole tree back to the recorded path through SaveXml. Load and save
 * failures are written to Trace instead of being thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Security;
using System.Xml;
using System.Xml.Linq;
using WRFrqTool_WpfApp.Models;
using System.Diagnostics;

namespace WRFrqTool_WpfApp.DataService
{
    public class XmlAppDataService
    {
        #region Public Xml

        private static XDocument xDoc = null;
        /// <summary>
        /// The parsed root element. It is null until a load succeeds, and null again after CloseXml
        /// or a failed load.
        /// </summary>
        private static XElement xml = null;
        /// <summary>
        /// Both SaveXml overloads write to this path. LoadXml sets it before parsing, so it holds
        /// the new path even when parsing fails.
        /// </summary>
        private static string fileurl = null;

        /// <summary>
        /// XML文件路径
        /// </summary>
        public static string FileUrl
        {
            get { return fileurl; }
            set { fileurl = value; }
        }

        #endregion


        #region 外调接口
        /// <summary>
        /// Xml文件打开
        /// </summary>
        /// <param name="url"></param>
        public static void LoadXml(string url)
        {
            CloseXml();
            fileurl = url;

            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are skipped and no resolver is set, so the reader does not fetch external
                // entities or documents that the file refers to.
                settings.DtdProcessing = DtdProcessing.Ignore;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(url, settings))
                {
                    // XElement.Load returns the document's root element, so later lookups of
                    // MyConfiguration search the root's children, not the root's own name.
                    xml = XElement.Load(reader);
                }
            }
            catch (Exception e)
            {
                // Only the message is traced. CloseXml already set xml to null, so after a failed
                // load the read and edit methods return false.
                Trace.WriteLine(e.Message);
            }

        }


        public static void SaveXml(XDocument xDoc)
        {
            try
            {
                // The parameter hides the static field of the same name. This overload saves
                // whatever it is given to fileurl and reports no result to the caller.
                xDoc.Save(fileurl);
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
            }
        }

        public static bool SaveXml(XElement xml)
        {
            try
            {
                // Overwrites the file at fileurl with the full tree. A null fileurl throws inside
                // the try and yields false.
                xml.Save(fileurl);
                return true;
            }
            catch (Exception e)
            {
                Trace.WriteLine(e.Message);
                return false;
            }
        }

        /// <summary>
        /// 释放资源，关闭XML文件
        /// </summary>
        public static void CloseXml()
        {
            // Drops the references without writing anything to disk.
            if (xDoc != null)
            {
                xDoc = null;
            }

            if (xml != null)
            {
                xml = null;
            }
        }

        /// <summary>
        /// 写XML中元素信息
        /// </summary>
        /// <param name="IDName"></param>
        /// <param name="Item"></param>
        /// <returns></returns>
        public static bool EditElementInfo(string IDName, ConfigItem Item)
        {
            if (xml == null)
            {
                Trace.WriteLine("XML配置文档未初始化");
                return false;
            }

            // Expects the root to have a MyConfiguration child, and every APPMACRO below it to
            // have IDName, ShowText, Text and AppendText children.
            XElement xconfig = xml.Element("MyConfiguration");

            IEnumerable<XElement> xelements = xconfig.Descendants("APPMACRO");
            // Matches on the text of the IDName child. When IDName values are duplicated, only the
            // first APPMACRO in document order is used.
            var xiter = from x in xelements
                        where x.Element("IDName").Value == IDName
                        select x;

            // No APPMACRO with this IDName: nothing is edited.
            XElement xapp = xiter.FirstOrDefault();
            if (xapp == null)
            {
                return false;
            }

            // The three values change in the shared tree before the save, so they stay changed in
            // memory even if the save then returns false.
            xapp.Element("ShowText").Value = Item.ShowText;
            xapp.Element("Text").Value = Item.Text;
            xapp.Element("AppendText").Value = Item.AppendText;

            // Every edit rewrites the whole file at once; false when the file cannot be written.
            return XmlAppDataService.SaveXml(xml);
        }

        /// <summary>
        /// ===》读配置文件
        /// </summary>
        /// <param name="IDName"></param>
        /// <param name="Item"></param>
        /// <returns></returns>
        public static bool ReadElementInfo(string IDName, ConfigItem Item)
        {
            if (xml == null)
            {
                Trace.WriteLine("XML配置文档未初始化");
                return false;
            }

            XElement xconfig = xml.Element("MyConfiguration");

            IEnumerable<XElement> xelements = xconfig.Descendants("APPMACRO");
            var xiter = from x in xelements
                        where x.Element("IDName").Value == IDName
                        select x;

            // No APPMACRO entry matches the given IDName: Item is left unchanged.
            XElement xapp = xiter.FirstOrDefault();
            if (xapp == null)
            {
                return false;
            }

            // Copies into the caller's object. The entry is found the same way as in
            // EditElementInfo: the first match by IDName text.
            Item.ShowText = xapp.Element("ShowText").Value;


            Item.Text = xapp.Element("Text").Value;
            Item.AppendText = xapp.Element("AppendText").Value;

            return true;
        }

        /// <summary>
        /// ===》读配置文件
        /// </summary>
        /// <param name="IDName"></param>
        /// <param name="ItemList"></param>
        /// <returns></returns>
        public static bool ReadElementInfo(string IDName, List<ConfigItem> ItemList)
        {
            if (xml == null)
            {
                Trace.WriteLine("XML配置文档未初始化");
                return false;
            }

            XElement xconfig = xml.Element("MyConfiguration");

            // With no MyConfiguration child, nothing is added and the method still returns true.
            if (xconfig != null)
            {
                // Here IDName is used as an element name, not as an IDName value. Every descendant
                // element with that tag becomes one ConfigItem; for example, "APPMACRO" collects
                // all APPMACRO entries.
                IEnumerable<XElement> xelements = xconfig.Descendants(IDName);

                if (xelements != null)
                {
                    var xiter = from x in xelements
                                select x;

                    foreach (XElement xitem in xiter)
                    {
                        ConfigItem item = new ConfigItem();
                        try
                        {

                            item.ShowText = xitem.Element("ShowText").Value;
                            item.Text = xitem.Element("Text").Value;
                            item.AppendText = xitem.Element("AppendText").Value;

                            // Items are appended to the caller's list, which is not cleared first,
                            // so calling twice adds the same entries twice.
                            ItemList.Add(item);

                        }
                        catch
                        {
                            // An entry missing one of the three children throws and ends the read
                            // with false. Items added before it stay in the list.
                            return false;
                        }


                    }
                }
            }

            // Also true when no element matched, so true does not mean that anything was added.
            return true;
        }

        #endregion

    }
}

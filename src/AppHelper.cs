/*
 * Keeps key/value entries for the tool: SetValue edits the config file in the startup folder
 * through XmlDocument, updating the first add element with a matching key or appending one, then
 * saves; GetAppConfig reads through ConfigurationManager instead.
 */
using System.Configuration;
using System.Xml;
using System.Windows.Forms;

namespace Helper
{
    public class AppHelper
    {
        public static void SetValue(string AppKey, string AppValue)
        {
            XmlDocument xDoc = new XmlDocument();
            // Without a resolver, external resources referenced by the file are not fetched during
            // Load.
            xDoc.XmlResolver = null;
            xDoc.Load(Application.StartupPath + "/排名宝.EXE.config");
            XmlNode xNode;
            XmlElement xElem1;
            XmlElement xElem2;
            // Null when the file lacks an appSettings element, and the loop below would then
            // throw.
            xNode = xDoc.SelectSingleNode("//appSettings");
            xElem1 = null;
            foreach (XmlNode addNode in xNode.SelectNodes("add"))
            {
                XmlElement addElem = addNode as XmlElement;
                if (addElem != null && addElem.HasAttribute("key") && addElem.GetAttribute("key") == AppKey)
                {
                    xElem1 = addElem;
                    // Stopping here means only the first matching entry is updated.
                    break;
                }
            }
            if (xElem1 != null)
            {
                xElem1.SetAttribute("value", AppValue);
            }
            else
            {
                xElem2 = xDoc.CreateElement("add");
                xElem2.SetAttribute("key", AppKey);
                xElem2.SetAttribute("value", AppValue);
                xNode.AppendChild(xElem2);
            }
            xDoc.Save(Application.StartupPath + "/排名宝.EXE.config");
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// 查询App.Config配置文件
        /// </summary>
        public static string GetAppConfig(string strkey)
        {
            // Keys are compared with case-sensitive string equality; with no match the method
            // returns null.
            foreach (string key in ConfigurationManager.AppSettings)
            {
                if (key == strkey)
                {
                    return ConfigurationManager.AppSettings[strkey];
                }
            }
            return null;
        }
    }
}

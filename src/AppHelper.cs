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
            XmlElement matchElem;
            XmlElement newElem;
            // Null when the file lacks an appSettings element, and the loop below would then
            // throw.
            xNode = xDoc.SelectSingleNode("//appSettings");
            matchElem = null;
            foreach (XmlElement addElem in xNode.SelectNodes("add"))
            {
                if (addElem.HasAttribute("key") && addElem.GetAttribute("key") == AppKey)
                {
                    matchElem = addElem;
                    // Stopping here means only the first matching entry is updated.
                    break;
                }
            }
            if (matchElem != null)
            {
                matchElem.SetAttribute("value", AppValue);
            }
            else
            {
                newElem = xDoc.CreateElement("add");
                newElem.SetAttribute("key", AppKey);
                newElem.SetAttribute("value", AppValue);
                xNode.AppendChild(newElem);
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

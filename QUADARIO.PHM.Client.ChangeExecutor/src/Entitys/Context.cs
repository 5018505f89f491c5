/*
 * Parses the change context XML into a fixed set of string values and exposes them through a
 * string indexer. The constructor rejects XML that lacks oldversion, newversion, dbconfig or
 * assemblypath under a context element and treats apptype as optional. The indexer never adds
 * keys, so callers can only read or overwrite those values.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace QUADARIO.PHM.Client.ChangeExecutor.Entitys
{
    /// <summary>
    /// 更新的上下文
    /// </summary>
    public class Context
    {
        internal Context(string config)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(config);
            // Each XPath starts with //, so a context element matches at any depth, not only as
            // the root, and the first match wins. A missing required node throws before anything
            // is stored.
            if (doc.DocumentElement.SelectSingleNode("//context/oldversion") == null)
            {
                throw new Exception("变更执行上下文内容解析失败。");
            }
            if (doc.DocumentElement.SelectSingleNode("//context/newversion") == null)
            {
                throw new Exception("变更执行上下文内容解析失败。");
            }
            if (doc.DocumentElement.SelectSingleNode("//context/dbconfig") == null)
            {
                throw new Exception("变更执行上下文内容解析失败。");
            }
            if (doc.DocumentElement.SelectSingleNode("//context/assemblypath") == null)
            {
                throw new Exception("变更执行上下文内容解析失败。");
            }
            string oldVersion = doc.DocumentElement.SelectSingleNode("//context/oldversion").InnerText;
            string newVerion = doc.DocumentElement.SelectSingleNode("//context/newversion").InnerText;
            string dbconfig = doc.DocumentElement.SelectSingleNode("//context/dbconfig").InnerText;
            // apptype defaults to the empty string when its node is absent, so its key always
            // exists.
            string apptype = string.Empty;
            if (doc.DocumentElement.SelectSingleNode("//context/apptype") != null)
            {
                apptype = doc.DocumentElement.SelectSingleNode("//context/apptype").InnerText;
            }
            string assemblyPath = doc.DocumentElement.SelectSingleNode("//context/assemblypath").InnerText;
            // Only these five keys exist. The indexer's setter cannot add others.
            parameters = new Dictionary<string, string>();
            parameters.Add("oldversion", oldVersion);
            parameters.Add("newversion", newVerion);
            parameters.Add("dbconfig", dbconfig);
            parameters.Add("assemblypath", assemblyPath);
            parameters.Add("apptype", apptype);
        }
        private Dictionary<string, string> parameters = new Dictionary<string, string>();
        /// <summary>
        /// Reading an unknown key returns the empty string instead of throwing, and writing one is
        /// silently ignored. For example, this["x"] = "1" leaves the map unchanged, and this["x"]
        /// still reads as empty.
        /// </summary>
        public string this[string key]
        {
            get
            {
                if (parameters.ContainsKey(key))
                {
                    return parameters[key];
                }
                return string.Empty;
            }
            set
            {
                if (parameters.ContainsKey(key))
                {
                    parameters[key] = value;
                }
            }
        }
    }
}

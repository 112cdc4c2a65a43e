// Stand-in for the IIS management library (Aspcn.Management), since IIS can't be had here. It
// reads the web sites and their virtual directories from IISSites.xml beside the program:
//   <Sites><Site ID="1" Name="Default Web Site"><VirtualDirectory Name="Route" Path="/srv/route"/></Site></Sites>
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace Aspcn.Management
{
    public class IISManager
    {
        private readonly string _machineName;

        public List<string> WebIDList = new List<string>();
        public List<string> WebNameList = new List<string>();
        public List<string> _strvirdirs = new List<string>();
        public List<string> _strvirpaths = new List<string>();

        /// <summary>
        /// The ID of the site whose virtual directories Connect lists; the first site when unset.
        /// </summary>
        public string WebSite;

        public IISManager(string MachineName)
        {
            _machineName = MachineName;
        }

        public void ResetWebList()
        {
            WebIDList.Clear();
            WebNameList.Clear();
            foreach (XmlElement site in Sites())
            {
                WebIDList.Add(site.GetAttribute("ID"));
                WebNameList.Add(site.GetAttribute("Name"));
            }
        }

        public void Connect()
        {
            _strvirdirs.Clear();
            _strvirpaths.Clear();
            foreach (XmlElement site in Sites())
            {
                if (WebSite != null && site.GetAttribute("ID") != WebSite)
                    continue;
                foreach (XmlElement directory in site.GetElementsByTagName("VirtualDirectory"))
                {
                    _strvirdirs.Add(directory.GetAttribute("Name"));
                    _strvirpaths.Add(directory.GetAttribute("Path"));
                }
                break;
            }
        }

        private XmlNodeList Sites()
        {
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "IISSites.xml"));
            return document.DocumentElement.GetElementsByTagName("Site");
        }
    }
}

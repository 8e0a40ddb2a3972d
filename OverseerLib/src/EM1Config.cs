/*
 * What an environmental monitor at an address reports: its sensor groups with their current
 * readings and the units of temperature and humidity. The monitor answers http://address/sensors.xml
 * with <EM1 TempUnits=".." RHUnits=".."><Group Name=".."><Temperature>..</Temperature>
 * <Humidity>..</Humidity><Wetness>..</Wetness></Group>...</EM1> (a group has the sensors its model
 * has; only the Voyager has more than temperature). Reading it throws on failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Net;
using System.Xml;

namespace OverseerLib
{
    public class EM1Config
    {
        public class EM1Group
        {
            public string Name { get; private set; }
            private readonly XmlElement _Element;

            internal EM1Group(XmlElement pElement)
            {
                _Element = pElement;
                Name = pElement.GetAttribute("Name");
            }

            /// <summary>
            /// The reading of pSensorType ("Temperature", "Humidity", "Wetness").
            /// </summary>
            public double GetValue(string pSensorType)
            {
                XmlElement sensor = _Element[pSensorType];
                if (null == sensor)
                {
                    throw new InvalidOperationException(String.Format("Group {0} has no {1} sensor", Name, pSensorType));
                }
                return double.Parse(sensor.InnerText.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture);
            }
        }

        public string Address { get; private set; }
        public ResourceSensatronics.SensatronicsModel Model { get; private set; }
        public string TempUnits { get; private set; }
        public string RHUnits { get; private set; }
        public IEnumerable<EM1Group> Groups { get { return _Groups; } }
        private readonly List<EM1Group> _Groups = new List<EM1Group>();

        public EM1Config(string pAddress) : this(pAddress, ResourceSensatronics.SensatronicsModel.EM1) { }

        public EM1Config(string pAddress, ResourceSensatronics.SensatronicsModel pModel)
        {
            Address = pAddress;
            Model = pModel;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            using (WebClient client = new WebClient())
            {
                doc.LoadXml(client.DownloadString(String.Format("http://{0}/sensors.xml", pAddress)));
            }
            TempUnits = doc.DocumentElement.GetAttribute("TempUnits");
            RHUnits = doc.DocumentElement.GetAttribute("RHUnits");
            foreach (XmlElement group in doc.DocumentElement.SelectNodes("Group"))
            {
                _Groups.Add(new EM1Group(group));
            }
        }

        public EM1Group GetGroup(string pName)
        {
            foreach (EM1Group group in _Groups)
            {
                if (String.Equals(group.Name, pName, StringComparison.OrdinalIgnoreCase))
                {
                    return group;
                }
            }
            throw new InvalidOperationException(String.Format("{0} has no group {1}", Address, pName));
        }
    }
}

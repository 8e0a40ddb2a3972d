/*
 * Describes one sensor reading on a network environmental monitor, storing its settings in the
 * base resource's generic slots and handing the check to SensatronicsTester.
 */
using System;
using System.ComponentModel;
using NorroVio;

namespace OverseerLib
{
    /// <summary>
    /// A sensor of an environmental monitor at Address (GroupName's Temperature, Humidity or
    /// Wetness): fails below LowerLimit or above UpperLimit where asked; each reading can be
    /// appended to TextLogFile.
    /// </summary>
    [Serializable]
    public class ResourceSensatronics : Resource
    {
        public enum SensatronicsModel
        {
            [Description("EM1")]
            EM1 = 0,
            [Description("Voyager")]
            Voyager = 1
        }

        public ResourceSensatronics() : this(null) { }

        public ResourceSensatronics(DALDataReader dr) : base(dr)
        {
            Type = ResourceType.EM1;
            // A new resource starts as a temperature sensor with an upper limit of 100; the lower
            // limit and both warning switches are not set here.
            if (null == dr)
            {
                SensorType = "Temperature";
                UpperLimit = 100;
            }
        }

        public override string cHostName
        {
            // The monitor's address also serves as this resource's host name.
            get { return Address; }
        }

        public override string GetDefaultName()
        {
            // Example: group Room1, sensor Temperature and address SENSOR1 give "Room1 Temperature
            // on SENSOR1".
            return String.Format("{0} {1} on {2}", GroupName, SensorType, Address);
        }

        public virtual string Address
        {
            get { return cVal1; }
            set { cVal1 = value; }
        }

        public virtual string GroupName
        {
            get { return cVal2; }
            set { cVal2 = value; }
        }

        public virtual string SensorType
        {
            get { return cVal3; }
            set { cVal3 = value; }
        }

        public virtual string TextLogFile
        {
            get { return cVal4; }
            set { cVal4 = value; }
        }

        public virtual SensatronicsModel Model
        {
            // The stored number is cast straight to the enum, so a value other than 0 or 1 gives
            // an unnamed Model.
            get { return (SensatronicsModel)iVal1; }
            set { iVal1 = (int)value; }
        }

        public virtual bool WarnBelowLimit
        {
            // Stored as 1 or 0; any other stored number reads as false.
            get { return 1 == iVal2; }
            set { iVal2 = value ? 1 : 0; }
        }

        /// <summary>
        /// Limits are whole numbers, so a threshold cannot fall between two integers.
        /// </summary>
        public virtual int LowerLimit
        {
            get { return iVal3; }
            set { iVal3 = value; }
        }

        public virtual bool WarnAboveLimit
        {
            get { return 1 == iVal4; }
            set { iVal4 = value ? 1 : 0; }
        }

        public virtual int UpperLimit
        {
            get { return iVal5; }
            set { iVal5 = value; }
        }

        public override ResourceTester GetTester()
        {
            return new SensatronicsTester(this);
        }
    }
}

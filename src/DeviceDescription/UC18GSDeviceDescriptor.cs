/*
 * Reads the device's own settings from the optional attributes of its XML description element,
 * after the base constructor has run, and SaveAttributes writes them back under the same attribute
 * names so a saved element reads back the same. Attributes that are missing keep the field
 * defaults. The values are exposed through readonly fields and get-only properties; in this class
 * they are assigned only in the constructor, so they do not change after construction. Output
 * types and the button lock are matched without regard to case and are saved in upper case.
 */
using System;
using System.Xml;
using SELBERO.DTM.General;
using SELBERO.PROTOCOL.IOLINK.DeviceDescription;

namespace SELBERO.PF.UC18GS.DeviceDescription
{
    /// <summary>
    /// DeviceDescription for the UC18GS
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public class UC18GSDeviceDescriptor : IoLinkDeviceDescriptor
    {
        #region private final static vars

        /// <summary>
        /// Used by the constructor as the vendor name when the base constructor has left Vendor
        /// empty.
        /// </summary>
        public const string CDEV_COMPANY = "Dordevel+Quadalio";
        /// <summary>
        /// The constructor and SaveAttributes share these attribute names. A saved element only
        /// reads back while both use the same string, so changing a value makes existing
        /// description files lose that setting.
        /// </summary>
        private const string CRANGEMAX = "RangeMax";
        private const string CRANGEMIN = "RangeMin";
        private const string COUTPUT1 = "OutputType1";
        private const string COUTPUT2 = "OutputType2";
        private const string CRESFACTOR = "ResFactor";
        private const string CAUTOAMPLITUDEOFFSET = "AutoAmplitudeOffset";
        private const string CAUTODISTANCEOFFSET = "AutoDistanceeOffset";
        private const string CPROGRAMMINGBUTTONSLOCKED = "ProgrammingButtonsLocked";
        private const string CNOECHOTRENDVALUE = "NoEchoTrendValue";
        private const string CNOECHOTEACHINVALUE = "NoEchoTeachInValue";
        private const string CTRENDMAXVALUE = "TrendMaxValue";
        #endregion

        #region private vars 

        /// <summary>
        /// Stays 10 when the description has no ResFactor attribute, and SaveAttributes writes it
        /// every time.
        /// </summary>
        private int m_ResolutionFactor = 10;
        /// <summary>
        /// Readonly fields keep these initializers unless the constructor finds their attribute;
        /// the three fields below without an initializer start at zero.
        /// </summary>
        readonly public int AutoAmplitudeOffset = 2;
        readonly public int AutoDistanceOffset = 2;
        readonly public bool ProgrammingButtonsLocked = true;
        readonly public int NoEchoTrendValue;
        readonly public int NoEchoTeachInValue;
        readonly public int TrendMaxValue;
        private int m_RangeMax;
        private int m_RangeMin;
        private enumOutputKind m_OutputType1;
        private enumOutputKind m_OutputType2;
        #endregion

        #region properties

        /// <summary>
        /// ResolutionFactor
        /// </summary>
        public int ResolutionFactor
        {
            get { return m_ResolutionFactor; }
        }

        /// <summary>
        /// Maxrange
        /// </summary>
        public int RangeMax
        {
            get { return m_RangeMax; }
        }

        /// <summary>
        /// Minrange
        /// </summary>
        public int RangeMin
        {
            get { return m_RangeMin; }
        }

        /// <summary>
        /// OutputType1
        /// </summary>
        public enumOutputKind OutputType1
        {
            get { return m_OutputType1; }
        }

        /// <summary>
        /// OutputType2
        /// </summary>
        public enumOutputKind OutputType2
        {
            get { return m_OutputType2; }
        }

        #endregion

        #region constructor

        /// <summary>
        /// Construct UC18G from descriptionfile (xml)
        /// </summary>
        /// <param name="deviceelement"></param>
        public UC18GSDeviceDescriptor(XmlElement deviceelement, string datapath, string id)
            : base(deviceelement, datapath, id)
        {
            // Each attribute is parsed only when present. A missing attribute keeps the field
            // default instead of being converted from the empty string that GetAttribute returns
            // for it.
            if (deviceelement.HasAttribute(CNOECHOTRENDVALUE))
            {
                NoEchoTrendValue = ToolFunctions.ToInt(deviceelement.GetAttribute(CNOECHOTRENDVALUE));
            }

            if (deviceelement.HasAttribute(CNOECHOTEACHINVALUE))
            {
                NoEchoTeachInValue = ToolFunctions.ToInt(deviceelement.GetAttribute(CNOECHOTEACHINVALUE));
            }

            if (deviceelement.HasAttribute(CTRENDMAXVALUE))
            {
                TrendMaxValue = ToolFunctions.ToInt(deviceelement.GetAttribute(CTRENDMAXVALUE));
            }


            if (deviceelement.HasAttribute(CPROGRAMMINGBUTTONSLOCKED))
            {
                // The test ignores case, so "yes" or "YES" lock the buttons. Any other value that
                // is present, such as "true", unlocks them, while an absent attribute keeps the
                // default true.
                ProgrammingButtonsLocked = deviceelement.GetAttribute(CPROGRAMMINGBUTTONSLOCKED).ToUpper() == "YES";
            }

            if (deviceelement.HasAttribute(CAUTOAMPLITUDEOFFSET))
            {
                AutoAmplitudeOffset = ToolFunctions.ToInt(deviceelement.GetAttribute(CAUTOAMPLITUDEOFFSET));
            }

            if (deviceelement.HasAttribute(CAUTODISTANCEOFFSET))
            {
                AutoDistanceOffset = ToolFunctions.ToInt(deviceelement.GetAttribute(CAUTODISTANCEOFFSET));
            }
            
            if (deviceelement.HasAttribute(CRESFACTOR))
            {
                m_ResolutionFactor = ToolFunctions.ToInt(deviceelement.GetAttribute(CRESFACTOR));
            }
            
            if (deviceelement.HasAttribute(CRANGEMIN))
            {
                m_RangeMin = ToolFunctions.ToInt(deviceelement.GetAttribute(CRANGEMIN));
            }

            if (deviceelement.HasAttribute(CRANGEMAX))
            {
                m_RangeMax = ToolFunctions.ToInt(deviceelement.GetAttribute(CRANGEMAX));
            }

            if (deviceelement.HasAttribute(COUTPUT1))
            {
                // Upper-casing lets "analog" and "Analog" both match. Any value other than ANALOG
                // or SWITCH leaves the field at its default enum value.
                switch (deviceelement.GetAttribute(COUTPUT1).ToUpper())
                {
                    case "ANALOG":
                        m_OutputType1 = enumOutputKind.Analog;
                        break;
                    case "SWITCH":
                        m_OutputType1 = enumOutputKind.Switch;
                        break;
                }
            }
            if (deviceelement.HasAttribute(COUTPUT2))
            {
                switch (deviceelement.GetAttribute(COUTPUT2).ToUpper())
                {
                    case "ANALOG":
                        m_OutputType2 = enumOutputKind.Analog;
                        break;
                    case "SWITCH":
                        m_OutputType2 = enumOutputKind.Switch;
                        break;
                }
            }

            // This runs after the base constructor has filled Vendor, so the class constant only
            // replaces a vendor that came out empty.
            if (Vendor == "")
            {
                Vendor = CDEV_COMPANY;
            }
        }

        #endregion
        #region overrides
        /// <summary>
        /// Dispose underlying resources
        /// </summary>
        /// <returns>success</returns>
        protected override bool Dispose(bool disposing)
        {
            return true;
        } //Dispose

        
        /// <summary>
        /// Writes the values back with the same attribute names the constructor reads. Zero values
        /// are left out, and read back as zero since those fields default to zero. The resolution
        /// factor, the offsets and the button lock, whose defaults are not zero, are always written.
        /// </summary>
        protected override void SaveAttributes(XmlTextWriter wrt)
        {
            // Writes the base class attributes before this class adds its own to the same element.
            base.SaveAttributes(wrt);

            if (m_RangeMin != 0)
            {
                wrt.WriteAttributeString(CRANGEMIN, m_RangeMin.ToString());
            }
            if (m_RangeMax != 0)
            {
                wrt.WriteAttributeString(CRANGEMAX, m_RangeMax.ToString());
            }


            if (m_OutputType1 != enumOutputKind.None)
            {
                // The enum name is upper-cased; for example Analog becomes "ANALOG", which is the
                // text the constructor's switch accepts.
                wrt.WriteAttributeString(COUTPUT1, m_OutputType1.ToString().ToUpper());
            }
            if (m_OutputType2 != enumOutputKind.None)
            {
                wrt.WriteAttributeString(COUTPUT2, m_OutputType2.ToString().ToUpper());
            }

            wrt.WriteAttributeString(CRESFACTOR, m_ResolutionFactor.ToString());
            wrt.WriteAttributeString(CAUTOAMPLITUDEOFFSET, AutoAmplitudeOffset.ToString());
            wrt.WriteAttributeString(CAUTODISTANCEOFFSET, AutoDistanceOffset.ToString());

            // Written as YES or NO, the text the constructor tests for when it reads the lock
            // back.
            wrt.WriteAttributeString(CPROGRAMMINGBUTTONSLOCKED, ProgrammingButtonsLocked ? "YES" : "NO");


            if (NoEchoTrendValue != 0)
            {
                wrt.WriteAttributeString(CNOECHOTRENDVALUE, NoEchoTrendValue.ToString());
            }

            if (NoEchoTeachInValue != 0)
            {
                wrt.WriteAttributeString(CNOECHOTEACHINVALUE, NoEchoTeachInValue.ToString());
            }

            if (TrendMaxValue != 0)
            {
                wrt.WriteAttributeString(CTRENDMAXVALUE, TrendMaxValue.ToString());
            }


        }


        #endregion
    }
}

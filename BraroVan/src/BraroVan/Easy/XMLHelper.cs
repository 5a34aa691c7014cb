/*
 * Reads and writes XML attributes whose names are title-cased with the current culture, so "NAME"
 * and "name" both become "Name". The load methods never throw: any failure yields an empty string,
 * false or zero.
 */
namespace BraroVan.Easy
{
    using System;
    using System.Globalization;
	using System.Windows.Forms;
	using System.Xml;

    class XMLHelper
    {
		#region SAVE PRIMITIVE METHOD

		public static XmlAttribute SaveAttribute(XmlDocument xDoc, string Name, string Value)
		{
			XmlAttribute att = xDoc.CreateAttribute(CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Name.ToLower()));
			att.Value = Value;
			return att;
		}

		#endregion

		#region LOAD PRIMITIVE METHODS

		/// <summary>
		/// A missing attribute, or a Node that is not an XmlNode, throws inside the try and comes
		/// back as an empty string.
		/// </summary>
		public static string LoadAttribute(object Node, string Name)
        {
            try
            {
				return ((XmlNode)Node).Attributes[CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Name.ToLower())].Value;
            }
            catch { return ""; }
        }

         /// <summary>
         /// A missing attribute gives an empty string, which fails conversion, so it reads as false
         /// here and as 0 in LoadIntAttribute.
         /// </summary>
         public static bool LoadBoolAttribute(object Node, string Name)
        {
            try
            {
                return System.Convert.ToBoolean(LoadAttribute(Node, Name));
            }
            catch { return false; }
        }

         public static int LoadIntAttribute(object Node, string Name)
         {
             try
             {
                 return System.Convert.ToInt32(LoadAttribute(Node, Name));
             }
             catch { return 0; }
         }

		 public static decimal LoadDecAttribute(object Node, string Name)
		 {
			 try
			 {
				 // Commas become dots and the text is read culture-independently, so "1,5" and "1.5"
				 // both read as 1.5.
				 string inputDecimal = LoadAttribute(Node, Name).Replace(",", ".");
				 return System.Convert.ToDecimal(inputDecimal, CultureInfo.InvariantCulture);
			 }
			 catch { return 0; }
		 }

		 public static decimal LoadDecAttribute(object Node, string Name, NumericUpDown Control)
		 {
			 // Clamps to the control's range: a stored 150 with Maximum 100 returns 100, and a
			 // missing attribute reads as 0 before clamping.
			 decimal val = LoadDecAttribute(Node, Name);
			 if (val < Control.Minimum) return Control.Minimum;
			 if (val > Control.Maximum) return Control.Maximum;
			 return val;
		 }

		 #endregion
	}
}

/*
 * Describes one entry of a Modbus register map and writes it as CSV rows in one of two layouts,
 * chosen by a format option. WriteTitleToCSV writes the header line, and ExportToCsv then writes
 * one line per entry with the same option, so their columns line up. The Weintek layout writes
 * Label, device name, a fixed "4x" code, a converted address, Description and a type name. The
 * other layout writes a tag, DataType, Label, Description, access mode and the raw Address.
 */
using System;
using System.Text;
using System.IO;
using Seal.Forms;
using Seal.Helpers;
using Seal.Properties;
using Seal.Document.ExtendedVariables;
using IxvaBex;

namespace Seal.Document
{
	public class ProjectBuildRtuSlaveModbusMapAddress
	{
		public bool ReadOnly;
		public string Label;
		public string Description;
		public string DataName;
		public PointDataTypeKey DataType = PointDataTypeKey.U16;
		/// <summary>
		/// The constructor always assigns Address and DataType, so these initial values are
		/// replaced on construction.
		/// </summary>
		public int Address = -1;

		public ProjectBuildRtuSlaveModbusMapAddress(bool mode, PointDataTypeKey datatype, int addr, string label, string description, string dataname)
		{
			ReadOnly = mode;
			DataType = datatype;
			Address = addr;
			Label = label;
			Description = description;
			DataName = dataname;
		}

		/// <summary>
		/// Call once before the ExportToCsv rows, with the same separator and option, because each
		/// header here matches that option's row layout. A null writer writes nothing.
		/// </summary>
		public static void WriteTitleToCSV(StreamWriter w, string separator, BuildModbusMapFormatOption opt)
		{
			if (w != null)
			{
				StringBuilder s = new StringBuilder();
				if( opt == BuildModbusMapFormatOption.Weintek )
				{
					s.Append("TAG");
					DataHelper.AppendCSVToken(s, separator, "NOME RISORSA");
					DataHelper.AppendCSVToken(s, separator, "MODBUS CODE");
					DataHelper.AppendCSVToken(s, separator, "ADDR");
					DataHelper.AppendCSVToken(s, separator, "COMMENT");
					DataHelper.AppendCSVToken(s, separator, "DATA TYPES");
				}
				else
				{
					s.Append("#");
					DataHelper.AppendCSVToken(s, separator, XVarModel.CSV_DATATYPE_TAG.ToUpper() );
					DataHelper.AppendCSVToken(s, separator, XVarModel.CSV_LABEL_TAG.ToUpper() );
					DataHelper.AppendCSVToken(s, separator, XVarModel.CSV_DESCRIPTION_TAG.ToUpper() );
					DataHelper.AppendCSVToken(s, separator, XVarModel.CSV_ACCESSMODE_TAG.ToUpper() );
					DataHelper.AppendCSVToken(s, separator, XVarModel.CSV_ADDRESS_TAG.ToUpper() );
				}
				w.WriteLine(s.ToString());
			}
		}
		
		public void ExportToCsv(ProjectBuild build, StreamWriter w, string separator, BuildModbusMapFormatOption opt)
		{
			if (build != null && w != null)
			{
				StringBuilder s = new StringBuilder();
				if( opt == BuildModbusMapFormatOption.Weintek )
				{
					// The stored Address is converted by the helper as a holding-register entity
					// number, which is why this row always reports the "4x" code.
					int addr = ModbusHelper.GetRequestAddressFromModiconEntityNumber(ModbusEntityTable.HoldingRegister, Address);

					DataHelper.AppendCSVToken(s, separator, Label);
					DataHelper.AppendCSVToken(s, separator, build.DeviceName);
					DataHelper.AppendCSVToken(s, separator, "4x");
					DataHelper.AppendCSVToken(s, separator, addr.ToString());
					DataHelper.AppendCSVToken(s, separator, Description);
					// Only F32, S32, U32 and S16 get their own names; U16 and any other value fall
					// through to "16-bit Unsigned".
					if( DataType == PointDataTypeKey.F32 )
					{
						DataHelper.AppendCSVToken(s, separator, "32-bit Floating Point");
					}
					else if( DataType == PointDataTypeKey.S32 )
					{
						DataHelper.AppendCSVToken(s, separator, "32-bit Signed");
					}
					else if( DataType == PointDataTypeKey.U32 )
					{
						DataHelper.AppendCSVToken(s, separator, "32-bit Unsigned");
					}
					else if( DataType == PointDataTypeKey.S16 )
					{
						DataHelper.AppendCSVToken(s, separator, "16-bit Signed");
					}
					else
					{
						DataHelper.AppendCSVToken(s, separator, "16-bit Unsigned");
					}


				}
				else
				{
					// Rows begin with this tag, while the header row begins with "#".
					s.Append(XVarModel.CSV_REMOTE_VARIABLE_TAG);
					DataHelper.AppendCSVToken(s, separator, DataType.ToString());
					DataHelper.AppendCSVToken(s, separator, Label);
					// For the three 32-bit types, " (LSW First)" is passed together with
					// Description, marking the word order for two-register values.
					if( DataType == PointDataTypeKey.F32 || DataType == PointDataTypeKey.S32 || DataType == PointDataTypeKey.U32 )
					{
						DataHelper.AppendCSVToken(s, separator, Description, " (LSW First)");
					}
					else
					{
						DataHelper.AppendCSVToken(s, separator, Description);
					}
					if (ReadOnly)
						DataHelper.AppendCSVToken(s, separator, "ReadOnly");
					else
						DataHelper.AppendCSVToken(s, separator, "ReadWrite");
					DataHelper.AppendCSVToken(s, separator, Address.ToString());
				}
				w.WriteLine(s.ToString());
			}
		}

		/// <summary>
		/// Clears only the text fields; Address, DataType and ReadOnly keep their values.
		/// </summary>
		public void Remove()
		{
			Label = null;
			Description = null;
			DataName = null;
		}

		/// <summary>
		/// A null Label, as after Remove, is shown as "UNDEF" with the address.
		/// </summary>
		public override string ToString()
		{
			if (Label != null)
				return string.Format(Resources.FormatBuildRtuSlaveModbusMapAddressMessage1, Label, Address.ToString());
			else
				return string.Format(Resources.FormatBuildRtuSlaveModbusMapAddressMessage1, "UNDEF", Address.ToString());
		}
	}
}

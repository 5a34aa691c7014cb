/*
 * Describes one firmware target revision, parsed from a TARGET XML element of a firmware catalogue
 * and written back the same way. The XML constructor fills an RtuInfoCode with the hardware, code,
 * revision, build, model and option values. It derives the file name, folder, labels and
 * description, and registers any conversion rules with the owning machine's workspace. The
 * comparison methods check machine, code family, model and option, then order revisions by release
 * version and variant code. CreateFolder copies the revision's .bin files from the startup
 * firmware tree into the workspace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml;

using Seal.Rtu;

namespace Seal.Workspace
{
	/// <summary>
	/// Master Target Machine model taken from firmware cab,
	/// sorted by key for revision selcection.
	/// </summary>
	public class TargetMachineModel
	{
		/// <summary>
		/// Owning machine; it supplies Key, receives the variant flag and gives access to the
		/// workspace where conversion rules are registered.
		/// </summary>
		private TargetMachine	_machine;
		/// <summary>
		/// Holds every parsed code and version value; it is null after Remove and when the header
		/// constructor is used.
		/// </summary>
		private RtuInfoCode		_info;
		
		/// <summary>
		/// Set true only by the XML constructor, when every required attribute was present.
		/// </summary>
		public bool		IsValid;
		
		public string	FileName;
		public string	FirmwareFolder;
		public string	ImageKey;
		public string	Name;
		public string	Label;
		public string	RevisionLabel;
		public string	Description;
		/// <summary>
		/// Stays 0 when the Generated attribute is absent.
		/// </summary>
		public int		GenerationTimestamp;

		#region Access
		public RtuInfoCode Info
		{
			get
			{
				return _info;
			}
		}
		
		/// <summary>
		/// Like every code accessor below, this returns 0 when _info is null, so a removed or
		/// header-built model reads as all zeros.
		/// </summary>
		public int HW_CODE		
		{
			get
			{
				if (_info != null)
				{
					return _info.HW_CODE;
				}
				return 0;
			}
		}
		
		public int MACHINE_ID
		{
			get
			{
				if (_info != null)
				{
					return _info.MACHINE_ID;
				}
				return 0;
			}
		}
		
		public int MACHINE_REVISION		
		{
			get
			{
				if (_info != null)
				{
					return _info.MACHINE_REVISION;
				}
				return 0;
			}
		}
		
		public int FirmwareFullVersion
		{
			get
			{
				if (_info != null)
				{
					return _info.FirmwareFullVersion;
				}
				return 0;
			}
		}
		
		public int FirmwareReleaseVersion
		{
			get
			{
				if (_info != null)
				{
					return _info.FirmwareReleaseVersion;
				}
				return 0;
			}
		}
		
		public int FirwareBuildCount
		{
			get
			{
				if (_info != null)
				{
					return _info.FirwareBuildCount;
				}
				return 0;
			}
		}		
		
		public int FW_CODE_MAJ
		{
			get
			{
				if (_info != null)
				{
					return _info.FW_CODE_MAJ;
				}
				return 0;
			}
		}		

		public int FW_CODE_MIN
		{
			get
			{
				if (_info != null)
				{
					return _info.FW_CODE_MIN;
				}
				return 0;
			}
		}

		public int FW_CODE
		{
			get
			{
				if (_info != null)
				{
					return _info.FW_CODE;
				}
				return 0;
			}
		}
		
		public int FW_REVISION
		{
			get
			{
				if (_info != null)
				{
					return _info.FW_REVISION;
				}
				return 0;
			}
		}
		
		public int FW_BUILD
		{
			get
			{
				if (_info != null)
				{
					return _info.FW_BUILD;
				}
				return 0;
			}
		}		

		/// <summary>
		/// Exposes the schema model under a firmware-facing name; the comparison methods read the
		/// other side through this property.
		/// </summary>
		public int FW_MODEL
		{
			get
			{
				if (_info != null)
				{
					return _info.SCHEMA_MODEL;
				}
				return 0;
			}
		}			
		
		/// <summary>
		/// The low option part; the comparisons treat -1 on either side as "any option".
		/// </summary>
		public int FW_OPTION
		{
			get
			{
				if (_info != null)
				{
					return _info.OPTION_LSB;
				}
				return 0;
			}
		}			
		
		/// <summary>
		/// The high option part.
		/// </summary>
		public int KIT_OPTION
		{
			get
			{
				if (_info != null)
				{
					return _info.OPTION_MSB;
				}
				return 0;
			}
		}		
		
		/// <summary>
		/// Holds -1 when the Option attribute was missing or empty, and is then left out when
		/// writing XML.
		/// </summary>
		public int OPTIONS
		{
			get
			{
				if (_info != null)
				{
					return _info.OPTIONS;
				}
				return 0;
			}
		}		
		
		public uint FW_CAPS
		{
			get
			{
				if (_info != null)
				{
					return _info.FW_CAPS;
				}
				return 0;
			}
		}			
		
		/// <summary>
		/// Prefers the machine's key, then a key parsed from Name, and falls back to the literal
		/// "UNDEF".
		/// </summary>
		public string Key
		{
			get
			{
				if (_machine != null && _machine.Key != null)
				{
					return _machine.Key;
				}
				else if (Name != null)
				{
					return DataHelper.ParseTargetKey(Name);
				}
				return "UNDEF";
			}
		}
		
		public bool IsVariant
		{
			get
			{
				// Any nonzero minor firmware code marks this revision as a variant.
				return _info != null && _info.FW_CODE_MIN != 0;
			}
		}

		/// <summary>
		/// Defaults to Stable; only an Upgrade attribute whose text exactly matches an enum name
		/// changes it.
		/// </summary>
		private FirmwareUpgradeNote _upgrade = FirmwareUpgradeNote.Stable;

		public bool IsForceUpdate
		{
			get
			{
				return _upgrade == FirmwareUpgradeNote.ForceUpdate;
			}
		}
		
		public bool IsObsolete
		{
			get
			{
				return _upgrade == FirmwareUpgradeNote.Obsolete;
			}
		}
		
		public bool IsBugged
		{
			get
			{
				return _upgrade == FirmwareUpgradeNote.Bugged;
			}
		}
		#endregion
		
		/// <summary>Build from an xml node.
		/// </summary>
		public TargetMachineModel(TargetMachine machine, XmlNode xml)
		{
			_machine = machine;
			// An empty info object is created before parsing, so with null xml the model keeps
			// zero codes and stays invalid.
			_info = new RtuInfoCode();
			
			if (xml != null)
			{
				XmlElement e = xml as XmlElement; XmlAttribute a;
				XmlNodeList l;				
				
				// Collects missing required attributes so parsing continues through all of them
				// before deciding validity.
				bool fail = false;
				
				a = e.Attributes["Upgrade"];
				if (a != null && a.Value != null && a.Value != String.Empty)
				{
					_upgrade = parseFirmwarwUpgradeNote(a.Value);
				}

				// HardwareCode takes precedence; MachineId is read into the same HW_CODE slot only
				// when HardwareCode is absent.
				a = e.Attributes["HardwareCode"];
				if (a != null && a.Value != null)
				{
					_info.HW_CODE = DataHelper.ParseS32(a.Value);
				}
				else
				{
					a = e.Attributes["MachineId"];
					if (a != null && a.Value != null)
					{
						_info.HW_CODE = DataHelper.ParseS32(a.Value);
					}
					else
					{
						fail = true;
					}
				}
	
				a = e.Attributes["Code"];
				if (a != null && a.Value != null)
				{
					_info.FW_CODE = DataHelper.ParseCode(a.Value);
				}
				else
				{
					fail = true;
				}
				
				a = e.Attributes["Revision"];
				if (a != null && a.Value != null)
				{
					_info.FW_REVISION = DataHelper.ParseVersion(a.Value);
				}
				else
				{
					fail = true;
				}
				
				// Build is optional and stays 0 when missing.
				a = e.Attributes["Build"];
				if (a != null && a.Value != null)
				{
					_info.FW_BUILD = DataHelper.ParseVersion(a.Value);
				}
				
				a = e.Attributes["Model"];
				if (a != null && a.Value != null)
				{
					_info.SCHEMA_MODEL = DataHelper.ParseVersion(a.Value);
				}
				else
				{
					fail = true;
				}
		
				a = e.Attributes["Option"];
				if (a != null && a.Value != null && a.Value != String.Empty)
				{
					_info.OPTIONS = DataHelper.ParseS32(a.Value);
				}
				else
				{
					_info.OPTIONS = -1;
				}
		
				a = e.Attributes["Target"];
				if (a != null && a.Value != null && a.Value != String.Empty)
				{
					Name = a.Value;
				}
				else
				{
					fail = true;
				}

				a = e.Attributes["ImageKey"];
				if (a != null && a.Value != null && a.Value != String.Empty)
				{
					ImageKey = a.Value;
				}
				else
				{
					fail = true;
				}

				// This default uses the code and versions already parsed above, so it must stay
				// after them. It joins FW_CODE padded to four digits and the release version
				// padded to six, e.g. 12 and 345 give "0012_000345".
				a = e.Attributes["FirmwareDirectory"];
				if (a != null && a.Value != null && a.Value != String.Empty)
				{
					FirmwareFolder = a.Value;
				}
				else
				{
					FirmwareFolder =  String.Format("{0}_{1}", _info.FW_CODE.ToString("D4"), _info.FirmwareReleaseVersion.ToString("D6"));
				}
		
				a = e.Attributes["Label"];
				if (a != null && a.Value != null && a.Value != String.Empty)
				{
					Label = a.Value;
				}
				else
				{
					fail = true;
				}
				
				a = e.Attributes["Generated"];
				if (a != null && a.Value != null && a.Value != String.Empty)
				{
					GenerationTimestamp = DataHelper.ParseTimestamp(a.Value);
				}				
				
				// On failure FileName stays null, IsValid stays false and CONVERT rules are not
				// read.
				if (fail)
				{
					RevisionLabel = "UNDEF";
					Description = "UNDEF";
				}
				else
				{
					FileName = createFileName();
					
					if (FirmwareFolder == null)
					{
						// Uses the revision label as the folder when no folder is set.
						FirmwareFolder = createRevisionLabel();
					}
					
					if (RevisionLabel == null)
					{
						RevisionLabel = createRevisionLabel();
					}

					if (Description == null)
					{
						Description = createDescription();
					}
					
					IsValid = true;
					
					// Flags the owning machine as soon as one of its revisions is a variant; this
					// path requires a non-null machine.
					if (FW_CODE_MIN > 0)
					{
						_machine.ContainsFirmwareVariant = true;
					}
					
					// Only the first CONVERT element found anywhere below this target is used, and
					// only its direct RULE children are read.
					l = e.GetElementsByTagName("CONVERT");
					if (l != null && l[0] != null)
					{
						foreach (XmlNode rule in l[0].ChildNodes)
						{
							if (rule.Name == "RULE")
							{
								createConversionRule(rule);
							}
						}
					}
				}
			}
		}
		
		/// <summary>Build from a module header.
		/// </summary>
		public TargetMachineModel(TargetMachine machine, RtuModelHeader header)
		{
			// Only the machine link is set here. _info stays null, so the accessors return 0 and
			// every comparison returns false.
			_machine = machine;
			
		}		

		/// <summary>Creates firmware dirctory in local workspace.
		/// </summary>
		public void CreateFolder()
		{
			if (FirmwareFolder != null)
			{
				bool fail = false;
				
				// The target folder is named by FirmwareFolder under the workspace firmware path.
				string folder = Path.Combine(WorkspaceManager.WorkspaceFirmwarePath, FirmwareFolder);
					
				if (!Directory.Exists(folder))
				{
					// fail is cleared only if the directory is created; a creation error is logged
					// and no copy is attempted.
					fail = true;
					try
					{
						Directory.CreateDirectory(folder);
						fail = false;
					}
					catch (Exception ex)
					{
						Logger.LogHelper.Message.AddItem(Logger.LogLevel.Error, Logger.LogFacility.Debug, ex.Message);
					}
				}

				if (!fail)
				{
					string source = Path.Combine(WorkspaceManager.StartupFirmwarePath, FirmwareFolder);
					
					if (Directory.Exists(source))
					{
						DirectoryInfo directory = new DirectoryInfo(source);
						
						foreach (FileInfo file in directory.GetFiles())
						{
							// The extension match is case-sensitive, so only files ending exactly
							// in ".bin" are copied.
							if (file.Extension == ".bin")
							{
								fail = true;
								
								try
								{
									// Overwrites an existing file of the same name; the loop stops
									// at the first copy that throws and leaves the files already
									// copied in place.
									file.CopyTo(Path.Combine(folder, file.Name), true);
									fail = false;
								}
								catch (Exception ex)
								{
									Logger.LogHelper.Message.AddItem(Logger.LogLevel.Error, Logger.LogFacility.Debug, ex.Message);
								}
								
								if (fail)
								{
									break;
								}
							}
						}
					}
					else
					{	
						// A missing source folder is only logged; the empty workspace folder
						// remains.
						Logger.LogHelper.Message.AddItem(Logger.LogLevel.Error, Logger.LogFacility.Debug, string.Format(Properties.Resources.FormatNotFound, source));
					}
				}
			}
		}
		
		/// <summary>Test if model is an updated family member.
		/// </summary>
		public bool IsFamilyModelOlderThan(TargetMachineModel target)		
		{
			// Requires the same machine and major code family. The result is true when this
			// model's schema number is lower than the target's, e.g. 3 vs 4 gives true and 4 vs 4
			// gives false.
			if (_info != null && target != null)
			{
				if (target.MACHINE_ID != _info.MACHINE_ID) 
				{
					return false;
				}

				if (target.FW_CODE_MAJ != _info.FW_CODE_MAJ)
				{	// V1000 vs M100 vs. G100 vs. PRO family
					return false;
				}

				return _info.SCHEMA_MODEL < target.FW_MODEL;
			}
			
			return false;
		}
		
		/// <summary>Test if the firmware version is newer in own family
		/// than for the other target.
		/// </summary>
		public bool IsFamilyVersionNewerThan(TargetMachineModel target)		
		{
			if (_info != null && target != null)
			{
				if (target.MACHINE_ID != _info.MACHINE_ID) 
				{
					return false;
				}

				if (target.FW_CODE_MAJ != _info.FW_CODE_MAJ)
				{	// V1000 vs M100 vs. G100 vs. PRO family
					return false;
				}

				if (target.FW_MODEL != _info.SCHEMA_MODEL)
				{	// M1xx/G5xx/P1xx vs. M11xx/G51xx/P11xx family
					return false;
				}
				
				// A -1 option on either side skips this check, so an option-less revision matches
				// any option.
				if (target.FW_OPTION != -1 && _info.OPTION_LSB != -1 && target.FW_OPTION != _info.OPTION_LSB)
				{	// machine options
					return false;
				}

				// A higher minor code wins before release versions are compared. Own minor 2 vs
				// target minor 1 returns true even if this release is older.
				if (_info.FW_CODE_MIN > target.FW_CODE_MIN)
				{	// firmware variant
					return true;
				}
				
				return _info.FirmwareReleaseVersion > target.FirmwareReleaseVersion;
			}
			
			return false;
		}
		
		/// <summary>Test if machine device is compatible.
		/// </summary>
		public bool IsFamilyMachineCompatibleWith(TargetMachineModel target)		
		{
			// Checks only machine and major code; model and options are ignored.
			if (_info != null && target != null)
			{
				if (target.MACHINE_ID != _info.MACHINE_ID) 
				{
					return false;
				}

				if (target.FW_CODE_MAJ != _info.FW_CODE_MAJ)
				{	// V1000 vs M100 vs. G100 vs. PRO family
					return false;
				}
				
				return true;
			}
			
			return false;
		}
		
		/// <summary>Test if device support has same option.
		/// </summary>
		public bool IsFamilyOptionCompatibleWith(TargetMachineModel target)		
		{
			// Same gates as IsFamilyVersionNewerThan without the version comparison.
			if (_info != null && target != null)
			{
				if (target.MACHINE_ID != _info.MACHINE_ID) 
				{
					return false;
				}

				if (target.FW_CODE_MAJ != _info.FW_CODE_MAJ)
				{	// V1000 vs M100 vs. G100 vs. PRO family
					return false;
				}

				if (target.FW_MODEL != _info.SCHEMA_MODEL)
				{	// M1xx/G5xx/P1xx vs. M11xx/G51xx/P11xx family
					return false;
				}
				
				if (target.FW_OPTION != -1 && _info.OPTION_LSB != -1 && target.FW_OPTION != _info.OPTION_LSB)
				{	// machine options
					return false;
				}
					
				return true;
			}
			
			return false;
		}
		
		/// <summary>Test if the firmware version is newer.
		/// </summary>
		public bool IsVersionNewerThan(TargetMachineModel target)		
		{
			if (_info != null && target != null)
			{
				if (target.MACHINE_ID != _info.MACHINE_ID) 
				{
					return false;
				}

				// Unlike the family checks, the full firmware code must match, not just its major
				// part.
				if (target.FW_CODE != _info.FW_CODE) 
				{
					return false;
				}
				
				if (target.FW_MODEL != _info.SCHEMA_MODEL) 
				{
					return false;
				}
				
				if (target.FW_OPTION != -1 && _info.OPTION_LSB != -1 && target.FW_OPTION != _info.OPTION_LSB) 
				{
					return false;
				}

				// With equal releases, the lower minor code counts as newer here. Own minor 0 vs
				// target minor 1 returns true.
				if (_info.FirmwareReleaseVersion == target.FirmwareReleaseVersion)
				{
					return _info.FW_CODE_MIN < target.FW_CODE_MIN;
				}
				
				return _info.FirmwareReleaseVersion > target.FirmwareReleaseVersion;
			}
			
			return false;
		}		
		
		/// <summary>Test if a device is a model family member.
		/// </summary>
		public bool IsModelCompatibleWith(TargetCommDevice device)		
		{
			// Matches a connected device on machine, full firmware code and schema model.
			if (_info != null && device != null)
			{
				if (device.MACHINE_ID != _info.MACHINE_ID) 
				{
					return false;
				}

				if (device.FW_CODE != _info.FW_CODE) 
				{
					return false;
				}
				
				if (device.FW_MODEL != _info.SCHEMA_MODEL) 
				{
					return false;
				}
				
				return true;
			}
			
			return false;
		}	
		
		/// <summary>Test if a device support has same option.
		/// </summary>
		public bool IsModelOptionCompatibleWith(TargetCommDevice device)		
		{
			if (_info != null && device != null)
			{
				if (device.MACHINE_ID != _info.MACHINE_ID) 
				{
					return false;
				}

				if (device.FW_CODE != _info.FW_CODE) 
				{
					return false;
				}
				
				if (device.FW_MODEL != _info.SCHEMA_MODEL) 
				{
					return false;
				}
				
				// Here the option match is exact, with no -1 wildcard.
				if (device.MODEL_OPTION != _info.SCHEMA_OPTION) 
				{
					return false;
				}

				return true;
			}
			
			return false;
		}	
		
		/// <summary>Test if the firmware version is on RTU revision/build that requires a firwmare upgrade.
		/// </summary>
		public bool IsToForceFirmwareUpdate(TargetCommDevice device)
		{
			// Only a model marked ForceUpdate by its Upgrade attribute can return true.
			if (_info != null && device != null && _upgrade == FirmwareUpgradeNote.ForceUpdate)
			{
				if (device == null) 
				{
					return false;
				}
				
				if (device.MACHINE_ID != _info.MACHINE_ID) 
				{
					return false;
				}

				if (device.FW_CODE != _info.FW_CODE) 
				{
					return false;
				}
				
				// Returns true only for a force-update firmware whose release version equals the
				// device's, on the same machine and code; any other difference returns false.
				if (_info.FirmwareReleaseVersion > device.FirmwareReleaseVersion)
				{
					return false;
				}
				if (_info.FirmwareReleaseVersion < device.FirmwareReleaseVersion)
				{
					return false;
				}				
				return true;
			}
		
			return false;
		}

		/// <summary>Compare release branch of firmware.
		/// </summary>
		public int CompareFirmwareRevision(TargetCommDevice device)
		{
			// Encodes the reason in the value: -6 for missing info or device, -5 for a different
			// machine and -4 for a different code. Otherwise -1 means this model's release is
			// newer than the device's, 1 means the device's is newer and 0 means they are equal.
			// E.g. model 200 vs device 150 gives -1.
			if (_info != null && device != null)
			{
				if (device == null) 
				{
					return -6;
				}
				
				if (device.MACHINE_ID != _info.MACHINE_ID) 
				{
					return -5;
				}

				if (device.FW_CODE != _info.FW_CODE) 
				{
					return -4;
				}

				if (_info.FirmwareReleaseVersion > device.FirmwareReleaseVersion)
				{
					return -1;
				}
				if (_info.FirmwareReleaseVersion < device.FirmwareReleaseVersion)
				{
					return 1;
				}				
				return 0;
			}
		
			return -6;
		}

		/// <summary>Write as an xml element.
		/// </summary>
		public void WriteToXml(XmlNode xml)
		{
			// A new TARGET element is created in the owner document of xml, filled with
			// attributes, then appended as its child.
			if (xml != null && _info != null)
			{
				XmlNode xtarget = xml.OwnerDocument.CreateElement("TARGET"); 

				writeAttributesToXml(xtarget);

				xml.AppendChild(xtarget);
			}
		}
		
		/// <summary>Clear reference links and free data object.
		/// </summary>
		public void Remove()
		{
			// Drops the machine link and clears and releases the info object; later reads return 0
			// and comparisons false.
			_machine = null;
			if (_info != null)
			{
				_info.Clear();
				_info = null;
			}
		}
		
		/// <summary>Decode into a local dictionary file name.
		/// </summary>
		private string createFileName()
		{
			StringBuilder text  = new StringBuilder();
			
			if (_info != null)
			{
				// Gives "rtu_", then the revision text from the info object, then ".xml".
				text.Append("rtu_");
				_info.AppendRevision(text);
				text.Append(".xml");
			}
			else
			{
				text.Append("UNDEF");
			}

			return text.ToString();
		}
		
		/// <summary>Generates a default target machine label.
		/// </summary>
		private string createLabel(string label)
		{
			// A null label is replaced by the machine label built from the info object, which must
			// not be null.
			if (label == null)
			{
				StringBuilder text  = new StringBuilder();
				
				_info.AppendMachineLabel(text);
				
				return text.ToString();
			}

			return label;
		}
		
		/// <summary>Formats release label in release/option/variant version style.
		/// </summary>
		private string createRevisionLabel()
		{
			StringBuilder text  = new StringBuilder();

			// A null Label adds nothing, so the result is then just the release label.
			text.Append(Label);
			
			_info.AppendReleaseLabel(text);
			
			return text.ToString();
		}
		
		/// <summary>Creates a target device description.
		/// </summary>
		private string createDescription()
		{
			StringBuilder text  = new StringBuilder();
			
			// Without a Label, the word "Machine" and the machine label stand in for it.
			if (Label == null)
			{
				text.Append("Machine");
				_info.AppendMachineLabel(text);
			}
			else
			{
				text.Append(Label);
			}
			
			_info.AppendReleaseLabel(text);
			
			text.Append(" Model ");
			_info.AppendModelLabel(text);
			
			// GenerationTimestamp is 0 when Generated was absent; 0 passes this test, so that
			// value is converted and appended too. The date text follows the current culture.
			if (GenerationTimestamp >= 0)
			{
				text.Append(" ");
				text.Append(DataHelper.CovertTimestampToDatetime(GenerationTimestamp).ToString());
			}
			
			return text.ToString();
		}

		/// <summary>Test if the firmware is recommended.
		/// </summary>
		private FirmwareUpgradeNote parseFirmwarwUpgradeNote(string name)
		{
			// The match against enum names is exact and case-sensitive. "obsolete" in lower case
			// falls back to Stable.
			if (name != null && name != String.Empty && Enum.GetNames(typeof(FirmwareUpgradeNote)).Contains(name))
			{
				return (FirmwareUpgradeNote) Enum.Parse(typeof(FirmwareUpgradeNote), name);
			}

			return FirmwareUpgradeNote.Stable;
		}

		/// <summary>Write as an xml element.
		/// </summary>
		private void writeAttributesToXml(XmlNode xml)
		{
			if (xml != null)
			{
				if (_info != null)
				{
					// Writes the attribute names the XML constructor reads, so a written element
					// can be parsed again. Description, RevisionLabel and MachineId are not
					// written; the labels are rebuilt on load.
					XmlDocument doc = xml.OwnerDocument; XmlElement el = xml as XmlElement;
					XmlAttribute a;

					if (ImageKey != null)
					{
						a = doc.CreateAttribute("ImageKey");
						a.Value = ImageKey;
						el.Attributes.Append(a);
					}

					if (FirmwareFolder != null)
					{
						a = doc.CreateAttribute("FirmwareDirectory"); 
						a.Value = FirmwareFolder;
						el.Attributes.Append(a);
					}
		
					if (Name != null)
					{
						a = doc.CreateAttribute("Target"); 
						a.Value = Name;
						el.Attributes.Append(a);
					}
				
					if (Label != null)
					{
						a = doc.CreateAttribute("Label"); 
						a.Value = Label;
						el.Attributes.Append(a);
					}
					
					a = doc.CreateAttribute("Upgrade"); 
					a.Value = Enum.GetName(typeof(FirmwareUpgradeNote), _upgrade);
					el.Attributes.Append(a);
					
					a = doc.CreateAttribute("Code"); 
					a.Value = DataHelper.StringCode(_info.FW_CODE);
					el.Attributes.Append(a);
					
					a = doc.CreateAttribute("Revision"); 
					a.Value = DataHelper.StringVersion(_info.FW_REVISION);
					el.Attributes.Append(a);
					
					a = doc.CreateAttribute("HardwareCode");
					a.Value = _info.HW_CODE.ToString();
					el.Attributes.Append(a);
					
					a = doc.CreateAttribute("Build");
					a.Value = DataHelper.StringVersion(_info.FW_BUILD);
					el.Attributes.Append(a);
					
					a = doc.CreateAttribute("Model"); 
					a.Value = DataHelper.StringVersion(_info.SCHEMA_MODEL);
					el.Attributes.Append(a);
					
					// Negative options are omitted, which the reader turns back into -1.
					if (_info.OPTIONS >= 0)
					{
						a = doc.CreateAttribute("Option"); 
						a.Value = _info.OPTIONS.ToString();
						el.Attributes.Append(a);
					}

					// Generated is stamped with the current time at writing, not with the stored
					// GenerationTimestamp.
					a = doc.CreateAttribute("Generated"); 
					a.Value = DateTime.Now.ToString();
					el.Attributes.Append(a);
				}
			}
		}			

		/// <summary>Creeate firmware conversion rule.
		/// </summary>
		private void createConversionRule(XmlNode xml)
		{
			if (xml != null)
			{
				XmlElement e = xml as XmlElement; XmlAttribute a;

				// Input version, input target, output key, output target and class name are
				// required. Output version is optional.
				int	inputCode			= 0;
				string	inputTarget	= null;
				
				int		outputCode		= 0;
				string	    outputKey		= null;
				string	    outputTarget	= null;
				string	    className		= null;
				
				bool fail = false;
				
				a = e.Attributes["InputVersion"];
				if (a != null && a.Value != null && a.Value != String.Empty)
				{
					// A non-integer version fails the rule rather than defaulting.
					if (! int.TryParse(a.Value, out inputCode))
					{
						fail = true;
					}
				}
				else
				{
					fail = true;
				}

				a = e.Attributes["InputTarget"];
				// Empty strings are accepted for the target, key and class attributes; only a
				// missing attribute fails.
				if (a != null && a.Value != null)
				{
					inputTarget = a.Value;
				}
				else
				{
					fail = true;
				}
				
				a = e.Attributes["OutputVersion"];
				if (a != null && a.Value != null && a.Value != String.Empty)
				{
					if (! int.TryParse(a.Value, out outputCode))
					{
						fail = true;
					}
				}
				else
				{
					// Missing or empty OutputVersion defaults to 204.
					outputCode = 204;
				}

				a = e.Attributes["OutputKey"];
				if (a != null && a.Value != null)
				{
					outputKey = a.Value;
				}
				else
				{
					fail = true;
				}
				
				a = e.Attributes["OutputTarget"];
				if (a != null && a.Value != null)
				{
					outputTarget = a.Value;
				}
				else
				{
					fail = true;
				}
				
				a = e.Attributes["ClassName"];
				if (a != null && a.Value != null)
				{
					className = a.Value;
				}
				else
				{
					fail = true;
				}
				
				if (fail)
				{
					// An incomplete rule is logged at debug level with its full XML and skipped,
					// without throwing.
					Logger.LogHelper.Message.AddDebug(string.Format("Workspace: XML TAG {0}", xml.OuterXml)); // swallow syntax errors
				}
				else
				{
					// Each complete rule is registered on the owning machine's workspace.
					_machine.Workspace.AddTargetConversionRule(inputCode, inputTarget, outputCode, outputKey, outputTarget, className);
				}
			}
		}
	}
}

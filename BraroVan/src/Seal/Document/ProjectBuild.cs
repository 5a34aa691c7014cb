/*
 * Collects the key/value tags that project elements produce during a build and writes them to a
 * tag file with a header and a byte checksum. Along the way it gathers errors, warnings, messages
 * and Modbus map addresses. A ProjectBuild is built with the document, target and element list.
 * GenerateTags sorts the elements and calls each one's Generate with this object for every
 * generator pass, and the elements call back into the Generate* and Add* helpers, which send tags
 * through addTag into one dictionary where the first value for a tag wins. After the passes, the
 * collected errors and warnings decide the result, the export and report methods reuse the
 * collected state, and Remove releases it, so it must come last.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.Serialization;
using System.Collections;
using System.IO;
using System.Drawing.Design;
using Seal.Elements;
using Seal.Logger;
using IxvaBex;
using Seal.Document.RtuWrappers;
using Seal.Workspace;

namespace Seal.Document
{
    #region BuildMessage  HELPER CLASS

	/// <summary>
	/// Informational build note tied to an optional element name; the warning and error classes
	/// below have the same shape and differ only in the resource format that ToString uses.
	/// </summary>
	public class ProjectBuildMessage
	{
        public string Message;
        public string DataName;

		public ProjectBuildMessage(string msg, string dataname)
		{
			Message = msg;
			DataName = dataname;
		}

		/// <summary>
		/// Clears both fields so the object holds no references; ProjectBuild.Remove calls this for
		/// each collected item.
		/// </summary>
		public void Remove()
		{ 
			Message = null;
			DataName = null; 
		}

        public override string ToString()
        {
            // After Remove the message is null, so ToString still returns formatted text, with
            // "NULL" in place of the message.
            if (Message != null) return String.Format(Seal.Properties.Resources.FormatBuildMessage, Message);
            return String.Format(Seal.Properties.Resources.FormatBuildMessage, "NULL");
        }
	}

    /// <summary>
    /// Same shape as ProjectBuildMessage; any instance in the warning list makes GenerateTags
    /// return at least Warning.
    /// </summary>
    public class ProjectBuildWarning
	{
        public string Message;
        public string DataName;
        
        public ProjectBuildWarning(string msg, string dataname)
		{
			Message = msg;
			DataName = dataname;
		}

		public void Remove()
		{ 
			Message = null;
			DataName = null; 
		}

        public override string ToString()
        {
            if (Message != null) return String.Format(Seal.Properties.Resources.FormatBuildWarningMessage, Message);
            return String.Format(Seal.Properties.Resources.FormatBuildWarningMessage, "NULL");
        }
	}

    /// <summary>
    /// Same shape again; any instance in the error list makes GenerateTags return Error.
    /// </summary>
    public class ProjectBuildError
	{
        public string Message;
        public string DataName;
        
		public ProjectBuildError(string msg, string dataname)
		{
			Message = msg;
			DataName = dataname;
		}

		public void Remove()
		{ 
			Message = null;
			DataName = null; 
		}

        public override string ToString()
        {
            if (Message != null) return String.Format(Seal.Properties.Resources.FormatBuildErrorMessage, Message);
            return String.Format(Seal.Properties.Resources.FormatBuildErrorMessage, "NULL");
        }
	}
    #endregion

    /// <summary>
    /// Build context passed to every element's Generate call; it owns the tag dictionary, the
    /// message lists and the map list for one build, and Remove empties them.
    /// </summary>
    public class ProjectBuild
	{
        ProjectDocument _document;
        TargetRtuWrapper _target;
        GABuildHit _debugAnalytics;
        /// <summary>
        /// Tag name to value; addTag is the only writer here, it keeps the first value for each
        /// name and never stores a null value.
        /// </summary>
        Dictionary<string, string> _tags;
        /// <summary>
        /// Modbus map addresses recorded by AddMapAddress in call order; ExportModbusMapCSV and
        /// DebugReport emit them in that order.
        /// </summary>
        List<ProjectBuildRtuSlaveModbusMapAddress> _maps;
        List<ProjectBuildError> _errors;
        List<ProjectBuildWarning> _warnings;
        List<ProjectBuildMessage> _msgs;
        /// <summary>
        /// Element list supplied by the caller and kept by reference; GenerateTags sorts it in
        /// place, so the caller's list order changes too.
        /// </summary>
        List<IElementData> _datalist;


		/// <summary>
		/// Group values run 0 to 5. The SUB_WEIGHT_* values below restart at 1 within each group
		/// and skip ranges, for example 3 then 10 in the ADM group. They are static fields, not
		/// constants, so they can be reassigned at run time.
		/// </summary>
		public static int WEIGHT_ADM = 0;
		public static int WEIGHT_SHELF = 1;
		public static int WEIGHT_BLOCK = 2;
		public static int WEIGHT_XVAR_IDX = 3;
		public static int WEIGHT_XVAR_TAG = 4;
		public static int WEIGHT_PROCESS = 5;

		public static int SUB_WEIGHT_ADM_USR = 1;
		public static int SUB_WEIGHT_ADM_PRF = 2;
		public static int SUB_WEIGHT_ADM_FILTER = 3;
		public static int SUB_WEIGHT_ADM_RTC = 10;
		public static int SUB_WEIGHT_ADM_GSM = 11;
		public static int SUB_WEIGHT_ADM_GPS = 12;
		public static int SUB_WEIGHT_ADM_ETH = 13;
		public static int SUB_WEIGHT_ADM_CLOUD = 14;

		public static int SUB_WEIGHT_SHELF_SYS = 1;
		public static int SUB_WEIGHT_SHELF_HVAC = 2;
		public static int SUB_WEIGHT_SHELF_AIN = 3;
		public static int SUB_WEIGHT_SHELF_DIN = 4;
		public static int SUB_WEIGHT_SHELF_DOUT = 5;
		public static int SUB_WEIGHT_SHELF_LOG = 10;
		public static int SUB_WEIGHT_SHELF_XVAR = 11;
		public static int SUB_WEIGHT_SHELF_APP = 20;

		public static int SUB_WEIGHT_BLOCK_CND = 1;
		public static int SUB_WEIGHT_BLOCK_PNT = 2;
		public static int SUB_WEIGHT_BLOCK_ACT = 3;
		public static int SUB_WEIGHT_BLOCK_VACT = 4;
		public static int SUB_WEIGHT_BLOCK_XVAR = 5;
		public static int SUB_WEIGHT_BLOCK_CAL = 10;
		public static int SUB_WEIGHT_BLOCK_TRG = 11;
		public static int SUB_WEIGHT_BLOCK_TMR = 12;
		public static int SUB_WEIGHT_BLOCK_MSG = 20;
		public static int SUB_WEIGHT_BLOCK_EV = 30;     public string ApplicationName
        {
            // Returns null when the document, its admin settings or its cloud settings are
            // missing, instead of throwing; DeviceName follows the same rule.
            get
            {
                if (_document != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null) return _document.AdminSettings.Cloud.ApplicationName;
                return null;
            }
        }

        public string DeviceName
        {
            get
            {
                if (_document != null && _document.AdminSettings != null && _document.AdminSettings.Cloud != null) return _document.AdminSettings.Cloud.DeviceName;
                return null;
            }
        }

        public ProjectDocument Document
        {
            get { return _document; }
        }

        /// <summary>
        /// Returns the target given to the constructor, which is not necessarily the same object as
        /// Target, read from the document on each access.
        /// </summary>
        public TargetRtuWrapper Model
        {
            get { return _target; }
        }

        /// <summary>
        /// Dereferences the document without a null check, so it throws after Remove or when the
        /// build was made with a null document.
        /// </summary>
        public ProjectSettings Settings
        {
            get { return _document.Settings; }
        }

        public TargetRtuWrapper Target
        {
            get {
                if (_document != null) return _document.Target;
                return null;
            }
        }

        public CtrlAppWrapper ApplicationWrapper
        {
            get
            {
                // Null when the document or its application settings are missing;
                // ExtendedVariablesWrapper below applies the same rule to the extended variables.
                if (_document != null && _document.ApplicationSettings != null) return _document.ApplicationSettings.Rtu;
                return null;
            }
        }

        public CtrlXVarsWrapper ExtendedVariablesWrapper
        {
            get
            {
                if (_document != null && _document.ExtendedVariables != null) return _document.ExtendedVariables.Rtu;
                return null;
            }
        }


        public GABuildHit DebugAnalytics
        {
            get { return _debugAnalytics; }
        }
      
		/// <summary>
		/// Both debug and target are dereferenced here, so neither may be null; the debug hit takes
		/// the target's name as its id.
		/// </summary>
		public ProjectBuild(ProjectDocument doc, GABuildHit debug, TargetRtuWrapper target, List<IElementData> datalist)
		{
			_document = doc;
			_target = target;
			_tags = new Dictionary<string, string>();
            _errors = new List<ProjectBuildError>();
            _warnings = new List<ProjectBuildWarning>();
            _msgs = new List<ProjectBuildMessage>();
			_maps = new List<ProjectBuildRtuSlaveModbusMapAddress>();
			_datalist = datalist;
            _debugAnalytics = debug;
            _debugAnalytics.TargetID = target.TargetName;
		}
        //----------------------------------------------------------------------------
        // HELPER METHODS
		public BaseElementWrapper GetUnassignedElementWrapper(string clsname)
		{
			// With no target there is nothing to query, so null comes back instead of an
			// exception.
			if (_target == null) return null;

            return _target.GetUnassignedElementWrapper(clsname);
		}

        public void GenerateTag(IElementData data, string tag, string value)
        {
            // Goes through addTag, so a second call for the same tag is logged as a duplicate and
            // the first value stays in place.
            addTag(data, tag, value);
        }

	    public void GenerateQuotedTag(IElementData data, string tag, string value)
	    {
		    // Same as GenerateTag, but the value is first passed through DataHelper.ParamQuoted.
		    addTag(data, tag, DataHelper.ParamQuoted(value));
	    }

		public void SetParamToPointIsLoggedFlag(BasePointWrapper wrapper, ElementDataParamList parms, string name)
		{
			// A null wrapper leaves the parameter untouched instead of setting it to false; the
			// publish variant below follows the same rule.
			if (wrapper != null)
				parms.SetValueBoolean(name, wrapper.IsLogEnabled);
		}

		public void SetParamToPointIsPublishFlag(BasePointWrapper wrapper, ElementDataParamList parms, string name)
		{
			if (wrapper != null)
				parms.SetValueBoolean(name, wrapper.IsPublishEnabled);
		}

        public void GeneratePointLabelTag(IElementData data, string pointname)
        {
            // Looks the point up by name on the target; an unknown name adds no tag and logs
            // nothing. The target must be non-null here.
            BasePointWrapper wrapper = _target.GetPointWrapper(pointname);
            if (wrapper != null) addTag(data, wrapper.LabelTag, DataHelper.ParamQuoted(wrapper.VariableLabel));
        }

        public void GeneratePointLabelTag(IElementData data, BasePointWrapper wrapper)
        {
            if (wrapper != null) addTag(data, wrapper.LabelTag, DataHelper.ParamQuoted(wrapper.VariableLabel));
        }

		public void GeneratePointLabelTag(IElementData data, BasePointWrapper wrapper, string label)
		{
			// Uses the given label instead of the point's own VariableLabel, still under the
			// point's LabelTag.
			if (wrapper != null) addTag(data, wrapper.LabelTag, DataHelper.ParamQuoted(label));
		}

        public void GenerateConditionFlagsTag(IElementData data, int cndidx, ConditionMode mode)
		{
            // Missing application settings make this a silent no-op, and an unknown condition
            // index also adds nothing.
            if (_document == null || _document.ApplicationSettings == null || _document.ApplicationSettings.Rtu == null) return;
            BaseConditionWrapper wrapper = _document.ApplicationSettings.Rtu.GetProcessCondition(cndidx);
            if (wrapper != null)
                addTag(data, wrapper.Tag, DataHelper.ParamU8Hex(wrapper.GenerateFlags(mode)));
		}

        public void GenerateConditionFlagsTag(IElementData data, int cndidx, bool enable, ConditionMode mode)
        {
            if (_document == null || _document.ApplicationSettings == null || _document.ApplicationSettings.Rtu == null) return;
            BaseConditionWrapper wrapper = _document.ApplicationSettings.Rtu.GetProcessCondition(cndidx);
            if (wrapper != null)
            {
                // IsAssigned is set before GenerateFlags so the emitted flags byte reflects the
                // new assignment; the change to the wrapper remains after the call.
                wrapper.IsAssigned = enable;
                addTag(data, wrapper.Tag, DataHelper.ParamU8Hex(wrapper.GenerateFlags(mode)));
            }
        }

        public void GenerateConditionFlagsTag(IElementData data, BaseConditionWrapper wrapper, ConditionMode mode)
        {
            if (wrapper != null)
                addTag(data, wrapper.Tag, DataHelper.ParamU8Hex(wrapper.GenerateFlags(mode)));
        }

        public void GenerateConditionFlagsTag(IElementData data, BaseConditionWrapper wrapper, bool enable, ConditionMode mode)
        {
            if (wrapper != null) {
                wrapper.IsAssigned = enable;
                addTag(data, wrapper.Tag, DataHelper.ParamU8Hex(wrapper.GenerateFlags(mode)));
            }
        }

		public void GenerateNullParams(IElementData data, int idx)
		{
            // Writes words 0 through 5 of parameter slot idx as zero; any of those tags that
            // already exist keep their earlier value and are logged as duplicates.
            if (_document == null || _document.ApplicationSettings == null || _document.ApplicationSettings.Rtu == null) return;

            addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, 0), DataHelper.ParamU16Hex(0));
            addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, 1), DataHelper.ParamU16Hex(0));
            addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, 2), DataHelper.ParamU16Hex(0));
            addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, 3), DataHelper.ParamU16Hex(0));
            addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, 4), DataHelper.ParamU16Hex(0));
            addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, 5), DataHelper.ParamU16Hex(0));
		}

        /// <summary>
        /// Each typed writer stores the value starting at word wordidx of parameter slot idx and
        /// returns the next free word index, so calls can be chained; wordidx 2 writes words 2 and
        /// 3 and returns 4. When the application wrapper is missing, nothing is written and wordidx
        /// comes back unchanged.
        /// </summary>
        public int GenerateF32Param(IElementData data, int idx, int wordidx, string label, string description, decimal value)
		{
			if (_document == null || _document.ApplicationSettings == null || _document.ApplicationSettings.Rtu == null) return wordidx;

			int[] regs = new int[2];
			// The float is split into two 16-bit registers; regs[0] goes to the lower word index
			// and regs[1] to the next one.
			ModbusHelper.SetRegF32((float)value, regs);

			// One map entry is recorded per value, at the address of its first word, before
			// wordidx is advanced.
			AddMapAddress(false, _document.ApplicationSettings.Rtu.GetParamMapTagAddress(idx, wordidx), PointDataTypeKey.F32, label, description, data.Name);
			addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[0]));
			addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[1]));

            return wordidx;
		}

        public int GenerateS32Param(IElementData data, int idx, int wordidx, string label, string description, decimal value)
        {
            if (_document == null || _document.ApplicationSettings == null || _document.ApplicationSettings.Rtu == null) return wordidx;

            int[] regs = new int[2];
            // The decimal is cast to long, so any fraction is truncated toward zero before
            // encoding; 2.7 becomes 2.
            ModbusHelper.SetRegS32((long)value, regs);

			AddMapAddress(false, _document.ApplicationSettings.Rtu.GetParamMapTagAddress(idx, wordidx), PointDataTypeKey.S32, label, description, data.Name);
            addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[0]));
            addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[1]));

            return wordidx;
        }

        public int GenerateU32Param(IElementData data, int idx, int wordidx, string label, string description, decimal value)
        {
            if (_document == null || _document.ApplicationSettings == null || _document.ApplicationSettings.Rtu == null) return wordidx;

            int[] regs = new int[2];
            ModbusHelper.SetRegU32((long)value, regs);

			AddMapAddress(false, _document.ApplicationSettings.Rtu.GetParamMapTagAddress(idx, wordidx), PointDataTypeKey.U32, label, description, data.Name);
            addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[0]));
            addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[1]));

            return wordidx;
        }

        /// <summary>
        /// The 16-bit variants use a single register and advance wordidx by one, for example from 5
        /// to 6.
        /// </summary>
        public int GenerateS16Param(IElementData data, int idx, int wordidx, string label, string description, decimal value)
        {
            if (_document == null || _document.ApplicationSettings == null || _document.ApplicationSettings.Rtu == null) return wordidx;

            int[] regs = new int[1];
            ModbusHelper.SetRegS16((long)value, regs);

			AddMapAddress(false, _document.ApplicationSettings.Rtu.GetParamMapTagAddress(idx, wordidx), PointDataTypeKey.S16, label, description, data.Name); 
			addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[0]));

            return wordidx;
        }

        public int GenerateU16Param(IElementData data, int idx, int wordidx, string label, string description, decimal value)
        {
            if (_document == null || _document.ApplicationSettings == null || _document.ApplicationSettings.Rtu == null) return wordidx;

            int[] regs = new int[1];
            ModbusHelper.SetRegU16((long)value, regs);

			AddMapAddress(false, _document.ApplicationSettings.Rtu.GetParamMapTagAddress(idx, wordidx), PointDataTypeKey.U16, label, description, data.Name);
			addTag(data, _document.ApplicationSettings.Rtu.GetParamMapTag(idx, wordidx++), DataHelper.ParamU16Hex((uint)regs[0]));

            return wordidx;
        }

        public void AddErrorMessage(string msg)
        {
            // Null messages are dropped; the item carries no element name.
            if (msg != null) _errors.Add(new ProjectBuildError(msg, null));
        }

        public void AddErrorMessage(string msg, string nodename)
        {
            // Both arguments must be non-null; with a null nodename the message is dropped
            // entirely, not added without a name. The warning and message overloads below behave
            // the same.
            if (msg != null && nodename != null) _errors.Add(new ProjectBuildError(msg, nodename));
        }

        public void AddWarningMessage(string msg)
        {
            if (msg != null) _warnings.Add(new ProjectBuildWarning(msg, null));
        }

        public void AddWarningMessage(string msg, string nodename)
        {
            if (msg != null && nodename != null) _warnings.Add(new ProjectBuildWarning(msg, nodename));
        }

        public void AddMessage(string msg)
        {
            if (msg != null) _msgs.Add(new ProjectBuildMessage(msg, null));
        }

        public void AddMessage(string msg, string nodename)
        {
            if (msg != null && nodename != null) _msgs.Add(new ProjectBuildMessage(msg, nodename));
        }

		public void AddMapAddress(bool mode, int addr, PointDataTypeKey datatype, string label, string description, string dataname)
		{
			// No duplicate check: the same address can be recorded more than once, and each entry
			// is exported and logged.
			_maps.Add(new ProjectBuildRtuSlaveModbusMapAddress(mode, datatype, addr, label, description, dataname));
		}
       //----------------------------------------------------------------------------

		public BuildResult GenerateTags(String path)
		{
			// Starts as Error, so a null list or an exception before the file opens leaves Error
			// as the result.
			BuildResult result = BuildResult.Error;

			if (_datalist == null)
			{
				LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Document, Seal.Properties.Resources.BuildNullGraphError);
			}
			else
			{
				//Sort the data list
				IComparer<IElementData> myComparer = new DataOrderingClass();
				// Sorting happens before any pass, so elements generate in DataOrderingClass
				// order; that order also decides which element wins when two add the same tag,
				// since addTag keeps the first.
				_datalist.Sort(myComparer);

				try
				{
					// The file is overwritten, not appended to.
					using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(path, false, Encoding.UTF8))
					{
						// This timestamp line comes before the header and is not counted in the
						// checksum.
						outfile.Write(System.DateTime.Now.ToString() + "\n");
						DateTime dtstart = DateTime.Now;
						WorkspaceManager.Windows.ShowWorkProgress(Seal.Properties.Resources.BuildGeneratingTagsInfo);
						LogHelper.Message.AddItem(LogLevel.Audit, LogFacility.Document, String.Format(Seal.Properties.Resources.FormatBuildStartDatetime, dtstart.ToString()));
						LogHelper.Message.AddItem(LogLevel.Audit, LogFacility.Document, String.Format(Seal.Properties.Resources.FormatBuildOutputPah, path));
						// The result becomes Ok only once the output file has been opened. An
						// exception after this point is logged and added to the errors, and the
						// result is reset to Error.
						result = BuildResult.Ok;
						WorkspaceManager.Windows.UpdateWorkProgress(0);

						//Run every generator pass : create the tags and then finalize
						foreach (DataGeneratorPass pass in Enum.GetValues(typeof(DataGeneratorPass)))
						{
							// Every value of DataGeneratorPass is run in enum order except Abort,
							// and each pass visits every element before the next pass starts, so a
							// later pass runs after all elements finished the earlier ones.
							if (pass != DataGeneratorPass.Abort)
							{
								foreach (IElementData data in _datalist)
								{
									if (data != null) data.Generate(this, pass);
								}
								// Integer arithmetic, so progress moves in whole steps; for a pass
								// whose value is 3 it is 100 * 3 / 15 = 20.
								WorkspaceManager.Windows.UpdateWorkProgress(100 * (int)pass / 15);
							}
						}

                        //Unused Tags
                        if (_document.Settings.IsBuildUnusedTags) _target.GenerateUnusedTags(this);
                        else WorkspaceManager.Windows.UpdateWorkProgress(100);

						// Sum of every byte of every written tag line, held in a uint so it wraps
						// modulo 2^32; the timestamp and header lines are excluded. For the single
						// line "#A=1\n" the bytes are 35, 65, 61, 49 and 10, summing to 220, so
						// the footer is ".0x000000DC".
						uint checksum = 0;
						//Write header before tags
						if (_document.Settings.PublishOption.Document == ProjectBuildDocumentType.Application) outfile.Write(".A\n");
						else if (_document.Settings.PublishOption.Document == ProjectBuildDocumentType.Program) outfile.Write(".P\n");
                        else if (_document.Settings.PublishOption.Document == ProjectBuildDocumentType.Config) outfile.Write(".C\n");

						//Write Tags
                        StringBuilder sbline = new StringBuilder();
						foreach (KeyValuePair<string, string> entry in _tags)
						{
							// Every entry is passed to the target before the null check, so the
							// target receives the same values that are written.
							_target.SetTagValue(entry.Key, entry.Value);

							if (entry.Value != null)
							{
                                sbline.Clear();
                                sbline.AppendFormat("#{0}={1}\n", entry.Key, entry.Value);
                                // The written text is decoded from the same bytes that were
                                // summed, so the checksum matches the line in the file; in ASCII
                                // mode, characters outside ASCII become '?' in both the file and
                                // the sum.
                                if (_target.OPTION_UTF8)
                                {
                                    byte[] ab = Encoding.UTF8.GetBytes(sbline.ToString());
                                    foreach (byte b in ab) checksum += b;
                                    //Write
                                    outfile.Write(Encoding.UTF8.GetString(ab));
                                }
                                else
                                {
                                    byte[] ab = Encoding.ASCII.GetBytes(sbline.ToString());
                                    foreach (byte b in ab) checksum += b;
                                    outfile.Write(Encoding.ASCII.GetString(ab));
                                }
							}

						}

						//Footer
						outfile.Write(".0x" + checksum.ToString("X8") + "\n");

						//Finish with errors
						foreach (var err in _errors)
						{
							// Any error sets the result to Error, whatever came before.
							result = BuildResult.Error;
							LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Validator, err.Message, err.DataName);
						}

						//Warnings
						foreach (var warn in _warnings)
						{
							// A warning lowers Ok to Warning but never overrides Error.
							if (result == BuildResult.Ok) result = BuildResult.Warning;
							LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.Validator, warn.Message, warn.DataName);
						}

						//Messages
						foreach (var msg in _msgs)
						{
							// Messages are only logged; they never affect the result.
							LogHelper.Message.AddItem(LogLevel.Message, LogFacility.Document, msg.Message, msg.DataName);
						}

						foreach (var map in _maps)
						{
							// Each map address is logged as a message under the element name it
							// was recorded for.
							LogHelper.Message.AddItem(LogLevel.Message, LogFacility.Document, map.ToString(), map.DataName);
						}

						TimeSpan dt = DateTime.Now - dtstart;
						WorkspaceManager.Windows.HideWorkProgress();
						LogHelper.Message.AddItem(LogLevel.Audit, LogFacility.Document, String.Format(Seal.Properties.Resources.FormatTimeElapsed, dt.Hours, dt.Minutes, dt.Seconds, dt.Milliseconds));

						outfile.Close();
					}
				}
				catch (Exception ex)
				{
					LogHelper.Message.AddItem(LogLevel.Error, LogFacility.System, ex.Message);
					result = BuildResult.Error;
					// An error added here, after the error loop has already run, does not change
					// the log output of this call. It appears only in later reports such as
					// DebugReport.
					AddErrorMessage(ex.Message);
				}
			}

			return result;
		}

        /// <summary>
        /// Writes only the tags collected so far, so it gives output only after GenerateTags;
        /// failures are logged and not rethrown.
        /// </summary>
        public void ExportTagsCSV(String path)
        {
            try
            {
                using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(path, false, Encoding.UTF8))
                {
                    //Write Tags
                    foreach (KeyValuePair<string, string> entry in _tags)
                    {
                        if (entry.Value != null) DataHelper.WriteCsvTag(outfile, entry.Key, WorkspaceManager.CurrentCsvSeparator, entry.Value);
                    }

                    outfile.Close();
                }
            }
            catch (Exception ex)
            {
                LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Document, ex.Message);
            }
        }

		/// <summary>
		/// Writes a title row, then one row per recorded address in the order they were added;
		/// failures are logged, not rethrown.
		/// </summary>
		public void ExportModbusMapCSV(String path, BuildModbusMapFormatOption opt)
		{
			try
			{
				using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(path, false, Encoding.UTF8))
				{
					//Write headers
					ProjectBuildRtuSlaveModbusMapAddress.WriteTitleToCSV(outfile, WorkspaceManager.CurrentCsvSeparator, opt);

					//Write Items
					foreach (ProjectBuildRtuSlaveModbusMapAddress map in _maps)
					{
						map.ExportToCsv(this, outfile, WorkspaceManager.CurrentCsvSeparator, opt);
					}

					outfile.Close();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Document, ex.Message);
			}
		}

		/// <summary>
		/// Lists errors, then warnings, then messages, then map addresses, one per line through
		/// each item's ToString.
		/// </summary>
		public void DebugReport(String path)
		{
			try
			{
				using (System.IO.StreamWriter outfile = new System.IO.StreamWriter(path, false, Encoding.UTF8))
				{
					foreach (ProjectBuildError err in _errors)
						outfile.WriteLine(err.ToString());
					foreach (ProjectBuildWarning warn in _warnings)
						outfile.WriteLine(warn.ToString());
					foreach (ProjectBuildMessage msg in _msgs)
						outfile.WriteLine(msg.ToString());
					foreach (ProjectBuildRtuSlaveModbusMapAddress map in _maps)
						outfile.WriteLine(map.ToString());

					outfile.Close();
				}
			}
			catch (Exception ex)
			{
				LogHelper.Message.AddItem(LogLevel.Error, LogFacility.Document, ex.Message);
			}
		}

		/// <summary>
		/// Drops all references and empties every list, calling Remove on each item first;
		/// afterwards most members hit the null fields and throw, so this must be the last call on
		/// the object.
		/// </summary>
		public void Remove()
		{
			_datalist = null;
			_document = null;
			_target = null;
            _debugAnalytics = null;

			if (_tags != null)
			{
				_tags.Clear();
				_tags = null;
			}
			if (_errors != null)
			{
				foreach (ProjectBuildError error in _errors) error.Remove();
				_errors.Clear();
				_errors = null;
			}
			if (_warnings != null)
			{
				foreach (ProjectBuildWarning warning in _warnings) warning.Remove();
				_warnings.Clear();
				_warnings = null;
			}
			if (_msgs != null)
			{
				foreach (ProjectBuildMessage msg in _msgs) msg.Remove();
				_msgs.Clear();
				_msgs = null;
			}

			if (_maps != null)
			{
				foreach (ProjectBuildRtuSlaveModbusMapAddress map in _maps) map.Remove();
				_maps.Clear();
				_maps = null;
			}

		}

        //PRIVATE
        private void addTag(IElementData data, string tag, string value)
        {
            // A null tag, a null value or a tag already present is logged as a warning and not
            // stored, so the first value for a tag always stands; the log entry names the element
            // when data is given, otherwise "UNDEF".
            if (tag != null)
            {
                if (value != null)
                {
                    if (!_tags.ContainsKey(tag))
                    {
                        _tags.Add(tag, value);

                        // With build tracing on, each stored tag is also attached to the element's
                        // parameters as a debug tag and logged at trace level.
                        if (_document.Settings.IsBuildTrace)
                        {
                            if (data != null)
                            {
                                data.Params.AddDebugTag(tag, value);
                                LogHelper.Message.AddItem(LogLevel.Trace, LogFacility.Validator, String.Format(Seal.Properties.Resources.FormatBuildTagValue, data.Label, tag, value), data.Name);
                            }
                            else
                            {
                                LogHelper.Message.AddItem(LogLevel.Trace, LogFacility.Document, String.Format(Seal.Properties.Resources.FormatBuildDefaultTagValue, tag, value));
                            }
                                
                        }

                    }
                    else
                    {
                        // Duplicates are only logged; they do not go to the warning or error
                        // lists, so they do not change the result of GenerateTags.
                        if (data != null) LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.Validator, String.Format(Seal.Properties.Resources.FormatBuildTagDuplicate, data.Label, tag), data.Name);
                        else LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.Document, String.Format(Seal.Properties.Resources.FormatBuildTagDuplicate, "UNDEF", tag));
                    }
                        
                }
                else
                {
                    if (data != null) LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.Validator, String.Format(Seal.Properties.Resources.FormatBuildTagValue, data.Label, tag, "NULL"), data.Name);
                    else LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.Document, String.Format(Seal.Properties.Resources.FormatBuildTagValue, "UNDEF", tag, "NULL"));
                }
            }
            else
            {
                if (data != null)
                {
                    // A null tag is reported with "NULL" for both tag and value, whatever the
                    // value was.
                    LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.Validator, String.Format(Seal.Properties.Resources.FormatBuildTagValue, data.Label, "NULL", "NULL"), data.Name);
                }
                else LogHelper.Message.AddItem(LogLevel.Warning, LogFacility.Document, String.Format(Seal.Properties.Resources.FormatBuildTagValue, "UNDEF", "NULL", "NULL"));
            }
        }
    }
}

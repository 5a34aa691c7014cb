using System;

namespace BraroVan.ProjectModel.Application
{
    ///<summary>
    ///Manage NotifyFlags command referencing data
    ///</summary>
    public class ApplicationCustomStatusCommand
    {
        private string _param;
        private ApplicationCommand _command;
        
        /// <summary>
        /// Unique Id
        /// </summary>
        public int Id
        {
        	get
        	{
        		return _id;
        	}
        }
        /// <summary>
        /// -1 marks an id that was never taken from a command counter.
        /// </summary>
        private int _id = -1;
        
        /// <summary>
        /// Flags constructor
        /// </summary>
        /// <param name="cmd">Input command</param>
        /// <param name="param">parameter name to set</param>
        public ApplicationCustomStatusCommand(ApplicationCommand cmd, string param)
        {
            // Ids come from a counter on the command, so they are unique only among flags of that
            // command.
            _id = cmd.NotifyFlagsNextId++;
            _command = cmd;
            // When the command has no data the parameter name stays null, and every later read
            // returns 0 and every write is skipped.
            if (_command.Data != null)
            {
                this._param = param;
            }
        }
        
        /// <summary>
        /// Flags constructor indexed param
        /// </summary>
        /// <param name="cmd">Input command</param>
        /// <param name="param">parameter name to set</param>
        /// <param name="idx">Index of string parameter name</param>
        public ApplicationCustomStatusCommand(ApplicationCommand cmd, string param, int idx)
        {
            _id = cmd.NotifyFlagsNextId++;
            _command = cmd;
            if (_command.Data != null)
            {
                // The indexed form builds the parameter name from the base name and index through
                // DataHelper.StringParamName.
                this._param = DataHelper.StringParamName(param, idx);
            }
        }

        /// <summary>
        /// Flags value as hex string
        /// </summary>
        public string GetFlagsValue()
        {
            // Unlike GetFlags, this also checks that the parameter exists, so a missing parameter
            // yields the formatted zero instead of a lookup.
            if (_command != null && _command.Data != null && _param != null && _command.Data.Params.ContainsValue(_param))
            {
                return _command.Data.Params.GetValue(_param);
            }
            return DataHelper.ParamU32Hex(0);
        }

        /// <summary>
        /// Flags value
        /// </summary>
        public uint GetFlags()
        {
            if (_command != null && _command.Data != null && _param != null)
            {
                return _command.Data.Params.GetValueU32(_param);
            }
            return 0;
        }
        
        /// <summary>
        /// Set the flags value as hex string
        /// </summary>
        public void SetFlags(uint flags)
        {
            if (_command != null && _command.Data != null && _param != null)
            {
                // Written in hex form, while ResetDefaults below writes through SetValueU32.
                _command.Data.Params.SetValueU32Hex(_param, flags);
            }
        }

		/// <summary>
        /// Reset to default values
        /// </summary>
        public void ResetDefaults()
        {   
        	if (_command != null && _command.Data != null && _param != null)
            {
                _command.Data.Params.SetValueU32(_param, 0);
            }      
        }
        
		/// <summary>
        /// Signal the references is removed
        /// </summary>
        public void Remove()
        {   
        	// Clearing the name disables every accessor even if the command is attached again.
        	_param = null;		
			_command = null;
        }        
    }
}

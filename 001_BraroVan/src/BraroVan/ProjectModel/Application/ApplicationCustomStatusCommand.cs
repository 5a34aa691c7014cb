namespace BraroVan.ProjectModel.Application
{
    /// <summary>
    /// The notify flags of a custom status command, kept in one parameter of the command's data.
    /// </summary>
    public class ApplicationCustomStatusCommand
    {
        private string _param;
        private ApplicationCommand _command;

        /// <summary>
        /// -1 marks an id that was never taken.
        /// </summary>
        private int _id = -1;

        /// <summary>
        /// Flags constructor
        /// </summary>
        /// <param name="cmd">Input command</param>
        /// <param name="param">parameter name to set</param>
        public ApplicationCustomStatusCommand(ApplicationCommand cmd, string param)
        {
            // The manager adds each new custom command to its list right after building it, so
            // the ids run 0, 1, 2 ... in creation order, one per manager.
            _id = cmd.Manager.CustomStatusCommands.Count;
            _command = cmd;
            // When the command has no data the parameter name stays null, and every later read
            // returns 0 and every write is skipped.
            if (_command.Data != null)
            {
                _param = param;
            }
        }

        /// <summary>
        /// Flags constructor indexed param
        /// </summary>
        /// <param name="cmd">Input command</param>
        /// <param name="param">parameter name to set</param>
        /// <param name="idx">Index of the parameter name, for example "NAME" with 2 gives "NAME.2"</param>
        public ApplicationCustomStatusCommand(ApplicationCommand cmd, string param, int idx)
        {
            _id = cmd.Manager.CustomStatusCommands.Count;
            _command = cmd;
            if (_command.Data != null)
            {
                _param = param + "." + idx.ToString();
            }
        }

        /// <summary>
        /// Unique Id
        /// </summary>
        public int Id
        {
            get { return _id; }
        }

        /// <summary>
        /// Flags value as hex string
        /// </summary>
        public string GetFlagsValue()
        {
            // Unlike GetFlags, this also checks that the parameter has a value, so a missing value
            // yields the formatted zero.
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
            // Clearing the name disables every accessor.
            _param = null;
            _command = null;
        }
    }
}


/*
 * Wraps an ApplicationCommand and holds the program-state values that its code packs: a program
 * index, two digital output indices, and flag masks for setting and clearing run groups. ReadCode
 * unpacks the command's code into these fields through the RTU model's ActionHelper, and WriteCode
 * packs the fields back into the code. After Remove the command is detached, every method does
 * nothing, and IsAssignedToFast reads false.
 */
namespace BraroVan.ProjectModel.Application
{
    public class ApplicationProgramStateCommand
    {
        // RTUF-132: deve mantenre le informazioni di programmazione dei fast command
        public int PRGIndex = 0;
        public int DOUT1Index = 0;
        public int DOUT2Index = 0;
        public uint RunGroupSetFlags = 0;
        public uint RunGroupClrFlags = 0;

        private ApplicationCommand _command;

        public ApplicationProgramStateCommand(ApplicationCommand cmd)
        {
            _command = cmd;
        }

        /// <summary>
        /// Has no storage of its own and reads and writes the wrapped command's flag. Without a
        /// command it reads false, and a write is ignored.
        /// </summary>
        public bool IsAssignedToFast
        {
            get { return (_command != null && _command.IsAssignedToFast); }
            set
            {
                if (_command != null) _command.IsAssignedToFast = value;
            }
        }

        /// <summary>
        /// Zeroes only these fields and clears the fast flag on the command. The command's code
        /// changes only when WriteCode runs afterwards.
        /// </summary>
        public void ResetDefaults()
        {
            this.IsAssignedToFast = false;
            PRGIndex = 0;
            DOUT1Index = 0;
            DOUT2Index = 0;
            RunGroupSetFlags = 0;
            RunGroupClrFlags = 0;
        }

        /// <summary>
        /// The code is passed to SetProgramAction together with this object so that the helper can
        /// fill in the fields above.
        /// </summary>
        public void ReadCode()
        {
            if (_command != null)
            {
                uint code = _command.GetCode();

                // RTUF-163               
                _command.Manager.Project.RtuModel.ActionHelper.SetProgramAction(code, this);
            }
        }
      
        /// <summary>
        /// The inverse of ReadCode: GetProgramAction builds a code from the current fields, and
        /// that code replaces the command's code.
        /// </summary>
        public void WriteCode()
        {
            if (_command != null)
            {
                // RTUF-163
                uint code = _command.Manager.Project.RtuModel.ActionHelper.GetProgramAction(this);

                _command.SetCode(code);
            }
        }

        public void ReadFastParam()
        {
            if (_command != null) _command.ReadFastParam();
        }

        public void WriteFastParam()
        {
            if (_command != null) _command.WriteFastParam();
        }

        /// <summary>
        /// Only drops the reference. The command object is not changed.
        /// </summary>
        public void Remove()
        {
            _command = null;
        }
    }
}

using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Seal.Document.Application
{
    /// <summary>
    /// Description of the program controlled by PRG.DOUT.RGR bits fields
    /// </summary>
    public class ProgramFlagsCommand
    {
        public int PRGIndex;
        public int DOUT1Index;
        public int DOUT2Index;
        /// <summary>
        /// Set and clear masks for run groups, presumably one bit per run group index.
        /// </summary>
        public uint RunGroupSetFlags;
        public uint RunGroupClrFlags;
        
        private ControlCommand _command;
        
        /// <summary>
        /// True if the command in displayed in fast toolbar
        /// </summary>
        public bool IsAssignedToFast
        {
            get
            {
                // Reads false while no command is attached; setting it then has no effect.
                return _command != null && _command.IsFastVisible;
            }
            set
            {
                if (_command != null)
                {
                    _command.IsFastVisible = value;
                }
            }
        }
        
        /// <summary>
        /// Create a new instance of the class ProgramFlagsCommand
        /// </summary>
        public ProgramFlagsCommand(ControlCommand cmd)
        {
            _command = cmd;
        }
        
        /// <summary>
        /// Reset to default values
        /// </summary>
        public void ResetDefaults()
        {
            // Goes through the property so the attached command's fast toolbar flag is also
            // cleared.
            IsAssignedToFast = false;       
            PRGIndex = 0;
            DOUT1Index = 0;
            DOUT2Index = 0;
            RunGroupSetFlags = 0;
            RunGroupClrFlags = 0;
        }
        
        /// <summary>
        /// Read flags from manager control code
        /// </summary>
        public void ReadCode()
        {
            // The manager decodes the command's code into this object's fields; WriteCode is the
            // reverse direction.
            if (_command != null) _command.Manager.SetProgramStateCode(_command.GetCode(), this);
        }
        
        /// <summary>
        /// Write flags to manager control code
        /// </summary>
        public void WriteCode()
        {
            // The manager builds the code from the current field values, so the fields must be set
            // before this call.
            if (_command != null) _command.SetCode(_command.Manager.GetProgramStateCode(this));
        }
        
        /// <summary>
        /// Read parameter to command
        /// </summary>
        public void ReadFastParam()
        {
            if (_command != null) _command.ReadFastParam();
        }

        /// <summary>
        /// Write parameter to command
        /// </summary>
        public void WriteFastParam()
        {
            if (_command != null) _command.WriteFastParam();
        }
        
        public void Remove()
		{
			// After this every command call becomes a no-op and IsAssignedToFast reads false.
			_command = null;		
		}

    }     
}

using System;
using System.Windows.Forms;
using System.Text;

namespace Seal.Elements.Block
{
    /// <summary>
    /// A BlockPad describe a Pad of a Block.
    /// A Pad receives or sends Data to the Block.
    /// A Pad may have multiple DataType connected together (Read only).
    /// </summary>
    public class BlockPad 
    {
        private BlockModel _mngr;
        private int _id = -1;
        private string _name;
        private string _label;
        private string _description;
        
        private PadDirection _direction;
        private BlockPadCapabilities _caps;

        private TreeNode _outlinerTreeNode;

        /// <summary>
        /// Capability flags. If null, no capability at all.
        /// </summary>
        public uint CapFlags
        {
            // A pad without capabilities reports 0, so it matches no pad type under a bitwise AND.
            get { return (_caps == null) ? 0 : _caps.Flags; }
        }

        /// <summary>
        /// Id of the pad in the Block.
        /// </summary>
        public int Id
        {
            get { return _id; }
        }
        
        /// <summary>
        /// Name of the pad in the Block.
        /// </summary>
        public string Name
        {
            get{return _name;}
        }

        /// <summary>
        /// Name showed in the editor for the Pad.
        /// </summary>
        public string Label
        {
            get { return _label; }
        }

        /// <summary>
        /// Description showed in the editor for the Pad.
        /// </summary>
        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// Direction of the Pad.
        /// </summary>
        public PadDirection Direction
        {
            get { return _direction; }
        }

        /// <summary>
        /// Capabilities of the pad.
        /// </summary>
        public BlockPadCapabilities Capabilities
        {
            get { return _caps; }
        }

        /// <summary>
        /// Builds a BlockPad
        /// <param name="mngr">BlockModel to which the pad will be connected</param>
        /// <param name="name">Name of the pad in the Block.</param>
        /// <param name="label">Label (name) to be shown in the editor.</param>
        /// <param name="description">Description to be shown in the editor.</param>
        /// </summary>
        public BlockPad(BlockModel mngr, string name, string label, string description, PadDirection dir, BlockPadCapabilities caps)
        {
            // With a null model, every field keeps its default: null strings, a null capability
            // and a default direction.
            if (mngr != null)
            {
                _mngr = mngr;
                _direction = dir;
                _name = name;
                _label = label;
                _description = description;
                _caps = caps;        
            }
        }

        /// <summary>
        /// Builds a BlockPad
        /// <param name="mngr">BlockModel to which the pad will be connected</param>
        /// <param name="id">Id of the pad.</param>
        /// <param name="name">Name of the pad in the Block.</param>
        /// <param name="label">Label (name) to be shown in the editor.</param>
        /// <param name="description">Description to be shown in the editor.</param>
        /// </summary>

        public BlockPad(BlockModel mngr, int id, string name, string label, string description, PadDirection dir, BlockPadCapabilities caps)
        {
            if (mngr != null)
            {
                _mngr = mngr;
                _direction = dir;
                _name = name;
                _label = label;
                _description = description;
                _caps = caps;
                _id = id;
            }
        }

    
        /// <summary>
        /// Returns the Outliner TreeNode describing the pad.
        /// <returns>The Outliner TreeNode for this object</returns>
        /// </summary>
        public System.Windows.Forms.TreeNode GetOutlinerTreeNode()
        {
            if (_outlinerTreeNode == null)
            {
                // The node text is "PAD" followed by each non-null part, separated by dots. For
                // example, name "in" with label "Input" and capability label "Color" gives
                // "PAD.in.Input.Color".
                StringBuilder str = new StringBuilder("PAD");
                if (_name !=null)
                {
                    str.Append("." + _name);
                }
                if (_label != null)
                {
                    str.Append("." + _label);
                }
                if (_caps != null && _caps.Label!=null)
                {
                    str.Append("." + _caps.Label);
                }


                _outlinerTreeNode = new TreeNode(str.ToString());
                // Image index 4 of the tree's image list marks a pad.
                _outlinerTreeNode.SelectedImageIndex = 4;
                _outlinerTreeNode.ImageIndex = 4;
            }
            return _outlinerTreeNode;
        }

        
        /// <summary>
        /// Prepare for garbage collection
        /// </summary>
        public void Remove()
        {
            _mngr = null;
            _name = null;
            _label = null;
            _description = null;
            // The cached tree node is not cleared here, so GetOutlinerTreeNode still returns the
            // old node after Remove.
            _caps = null;
           
        }
    }
}

/*
 * Describes one pad of a block element: its name, label, description, direction, capability set
 * and an optional numeric id. It also lazily builds a tree node for an outliner view. Fields are
 * set only by a constructor and then read through properties, and Remove drops the manager,
 * strings and capabilities. If the manager passed in is null, every field keeps its default,
 * leaving null strings, id -1 and no capabilities.
 */
using System;
using System.Windows.Forms;

namespace BraroVan.ProjectModel.Blocks
{
    public class ElementPad
    {
        private ElementModelManager _mngr;
        private string _name;
        private string _label;
        private string _description;
        private PadDirection _direction;
        private PadCapabilities _caps;
        /// <summary>
        /// -1 marks a pad created without an explicit id, whether through the first constructor or
        /// with a null manager.
        /// </summary>
        private int _id = -1;

        /// <summary>
        /// Built once by GetOutlinerTreeNode and then reused, so Remove does not change its text.
        /// </summary>
        private TreeNode _outlinerNode;

        public ElementPad(ElementModelManager mngr, string name, string label, string description, PadDirection dir, PadCapabilities caps)
        {
            // Fields are assigned only when mngr is non-null; otherwise the pad keeps its default
            // values.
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

        public ElementPad(ElementModelManager mngr, int id, string name, string label, string description, PadDirection dir, PadCapabilities caps)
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

        #region Properties ==================================================================================================================

        public UInt32 CapFlags
        {
            get
            {
                // Without a capability object the flags read as 0, meaning no bits are set.
                if (_caps != null)
                {
                    return _caps.Flags;
                }

                return 0;
            }
        }

        public int Id
        {
            get
            {
                return _id;
            }
        }

        public String Name
        {
            get
            {
                return _name;
            }
        }

        public String Label
        {
            get
            {
                return _label;
            }
        }

        public String Description
        {
            get
            {
                return _description;
            }
        }

        public PadDirection Direction
        {
            get
            {
                return _direction;
            }
        }

        public PadCapabilities Capabilities
        {
            get
            {
                return _caps;
            }
        }

        #endregion ==========================================================================================================================

        public TreeNode GetOutlinerTreeNode()
        {
            // The text joins the non-null parts with dots after "pad". For example, name x, label
            // y and no capabilities give "pad.x.y".
            if (_outlinerNode == null)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder("pad");

                if (_name != null)
                {
                    sb.Append("." + _name);
                }
                if (_label != null)
                {
                    sb.Append("." + _label);
                }
                if (_caps != null)
                {
                    if (_caps.Label != null)
                    {
                        sb.Append("." + _caps.Label);
                    }
                }

                _outlinerNode = new TreeNode(sb.ToString());
            }
            return _outlinerNode;
        }

        public void Remove()
        {
            // After this, CapFlags returns 0 and the string properties return null. Id, Direction
            // and any outliner node already built are left as they were.
            _mngr = null;
            _name = null;
            _label = null;
            _description = null;
            _caps = null;
        }
    }
}

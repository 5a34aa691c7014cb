/*
 * Wraps one configuration data object, created by an IConfigCreator, as a shelf entry that can
 * appear once as a toolbar button or split-button menu item and opens the data's edit form when
 * clicked. It also saves and restores the data's parameters in an ITEM element carrying name and
 * label attributes and a PARAMS child.
 */
using System.Xml;
using System.Windows.Forms;
using System;

namespace BraroVan.ProjectModel.Configs
{
	public class ShelfItem
	{
		private ConfigModelManager  _model;
		private IConfigCreator		_creator;
		private IProjectData	    _data;
		private ToolStripItem       _ctrl;

		public ConfigModelManager Model
		{
			get { return _model;}
		}

		/// <summary>
		/// _model and _creator are set before CreateDataInstance runs, so the creator can already
		/// read Model from the item it is given.
		/// </summary>
		public ShelfItem( ConfigModelManager model, IConfigCreator creator )
		{
			_model   = model;
			_creator = creator;
			_data    = _creator.CreateDataInstance(this);
		}

		public string Name
		{
			get { return _data.Name; }
		}

		public string Label
		{
			get { return _data.Label; }
		}

		public string Description
		{
			get { return _data.ShortDescription; }
		}

		public IProjectData Data
		{
			get { return _data; }
		}

		public void AddToSplitButton( ToolStripSplitButton button, ImageList imagelist )
		{
			// _ctrl makes the two Add methods exclusive: once either has created a control, both
			// do nothing; the control's Tag points back to this item.
			if( button != null && _data  != null && _ctrl == null ){
				ToolStripMenuItem menuitem = new ToolStripMenuItem();

				menuitem.Text              = _data.Label;
				menuitem.ToolTipText       = _data.ShortDescription;
				menuitem.Image             = imagelist.Images["IMG." + _data.TypeName];
				
				button.DropDownItems.Add(menuitem);
				_ctrl = menuitem;
				_ctrl.Click += new EventHandler(button_Click);
				_ctrl.Tag   = this;
			}
		}

		public void AddToToolStrip( ToolStrip shelf, ImageList imagelist )
		{
			if( shelf != null && _data != null && _ctrl == null ){
				ToolStripButton button = new ToolStripButton();

				button.Text        = _data.Label;
				button.ToolTipText = _data.ShortDescription;
				button.Image       = imagelist.Images["IMG." + _data.TypeName];
				
				shelf.Items.Add( button );

				_ctrl = button;
				_ctrl.Click += new EventHandler(button_Click);
				_ctrl.Tag   = this;
			}
		}

		/// <summary>
		/// Applies only when the element's name attribute equals the data's Name, then reads the
		/// first PARAMS element found beneath it.
		/// </summary>
		public void ReadFromXml( XmlNode xml )
		{
			if( xml != null && _data != null ){
				XmlElement    xmlelemnt   = xml as XmlElement;
				XmlAttribute  xmlattribute;
				XmlNodeList   xmlnodelist;

				xmlattribute = xmlelemnt.Attributes["name"];

				if( xmlattribute != null && xmlattribute.Value != null && xmlattribute.Value == _data.Name ){
					xmlnodelist = xmlelemnt.GetElementsByTagName("PARAMS");
					
					if( xmlnodelist != null && xmlnodelist[0] != null ){
						_data.Params.ReadFromXml(xmlnodelist[0]);
					}
				}
			}
		}

		public void WriteToXml( XmlNode xml )
		{
			// Writes nothing unless Name and Label are set; otherwise appends an ITEM element with
			// name, label and a PARAMS child filled by the data's parameters.
			if( xml != null && _data != null && _data.Name != null && _data.Label != null ){
				XmlDocument    xmldoc      = xml.OwnerDocument;
				XmlElement     xmlelemnt   = xmldoc.CreateElement("ITEM");
				XmlNode        xmlnode     = xmlelemnt;
				XmlAttribute   xmlattribute;

				xmlattribute = xmldoc.CreateAttribute("name");
				xmlattribute.Value = _data.Name;
				xmlelemnt.Attributes.Append(xmlattribute);
				xmlattribute = xmldoc.CreateAttribute("label");
				xmlattribute.Value = _data.Label;
				xmlelemnt.Attributes.Append(xmlattribute);
				
				XmlElement   xmprmselem  = xmldoc.CreateElement("PARAMS");
				XmlNode      xmprmsnode  = xmprmselem;
				_data.Params.WriteToXml(xmprmsnode);
				xmlnode.AppendChild(xmprmsnode);
				xml.AppendChild(xmlnode);
			}
		}

		private void button_Click(object sender, EventArgs e)
		{
			if( _data != null ){
				_data.ShowEditForm();
			}
		}
	}
}

namespace BraroVan.RtuModel
{
    /// <summary>
    /// A class of RTU objects declared by the model (SYS, AIN, DIN, TMR ...). Building a class
    /// registers its objects with the manager: a size of 0 gives one unnumbered object named as the
    /// class, a size of n gives the objects name1..name(n) with indexes 1..n, for example DIN1 to
    /// DIN4, whose data names are "CFG.DIN.1" to "CFG.DIN.4".
    /// </summary>
    public class RtuClass
    {
        private bool _isStatic;
        private string _dataName;
        private string _name;
        private string _label;
        private string _description;

        public RtuClass(RtuModelManager mngr, bool isStatic, string dataname, string name, string label, string description, int size)
        {
            _isStatic = isStatic;
            _dataName = dataname;
            _name = name;
            _label = label;
            _description = description;

            if (size <= 0)
            {
                mngr.AddObject(new RtuObject(mngr, this, _name, 0));
            }
            else
            {
                for (int i = 1; i <= size; i++)
                {
                    mngr.AddObject(new RtuObject(mngr, this, _name + i.ToString(), i));
                }
            }
        }

        public string Name
        {
            get { return _name; }
        }

        public string Label
        {
            get { return _label; }
        }

        public string Description
        {
            get { return _description; }
        }

        /// <summary>
        /// True for classes added through AddStaticClass, false for AddReferenceClass.
        /// </summary>
        public bool IsStatic
        {
            get { return _isStatic; }
        }

        public string DataName
        {
            get { return _dataName; }
        }
    }
}

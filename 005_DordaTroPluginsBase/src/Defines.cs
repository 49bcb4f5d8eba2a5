/*
 * Represents a named setting (a "define") whose value is kept as a string and converted to a typed
 * value on demand, with change notification for property grids and data binding. Most setters
 * raise PropertyChanged only when the stored value actually differs. Name is normalized so it
 * holds only letters, digits and underscores. GetValue parses the stored string according to
 * ValueType, and SetValue formats a typed value back into that string. Assign and Clone copy every
 * field except the owner, and ProjectDefine adds a typed ProjectConfiguration owner plus the XML
 * storage node names.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using DordaTro.DataStorage;

namespace DordaTro.Plugins.Base
{
    public partial class Define : ICloneable, INotifyPropertyChanged
    {
        #region Constructors
        public Define() { _ListValues = new DordaTro.Common.StringList(); }
        /// <summary>
        /// The list must exist before Assign runs, because Assign clears it and then fills it.
        /// </summary>
        public Define(Define clone) { _ListValues = new DordaTro.Common.StringList(); Assign(clone); }
        #endregion

        #region INotifyPropertyChanged Members
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Protected Members
        /// <summary>
        /// The handler is copied to a local so that a subscriber detaching between the null check
        /// and the call cannot cause a null reference.
        /// </summary>
        protected virtual void FirePropertyChanged(string propName)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this,
              new PropertyChangedEventArgs(propName));
        }
        #endregion

        #region Protected Data Members
        protected object _Owner;
        protected string _Name;
        protected string _Value;
        protected bool _Dynamic;
        protected string _Category;
        protected DefineValueType _ValueType;
        protected string _Description;
        protected string _LookupCommand;
        protected DordaTro.Common.StringList _ListValues;
        #endregion

        #region Public Members
        /// <summary>
        /// The source must not be null. Fields are written directly, bypassing the setters, so no
        /// normalization or PropertyChanged happens here. The owner is not copied, so a copy stays
        /// unowned until SetOwner is called.
        /// </summary>
        public void Assign(Define value)
        {
            _Dynamic = value.Dynamic;
            _Name = value.Name;
            _Value = value.Value;
            _Category = value._Category;
            _ValueType = value.ValueType;
            _Description = value.Description;
            _LookupCommand = value.LookupCommand;
            _ListValues.Clear();
            // List items are copied into this instance's own list, so the two defines never share
            // a list.
            _ListValues.AddRange(value.ListValues);
        }

        /// <summary>
        /// Creates an instance of the runtime type, so a derived class needs a public parameterless
        /// constructor unless it overrides Clone.
        /// </summary>
        public virtual object Clone()
        {
            Define d = Activator.CreateInstance(this.GetType()) as Define;
            d.Assign(this);
            return d;
        }
        #endregion

        #region IOwnedType Members
        [Browsable(false)]
        public object Owner
        {
            get { return _Owner; }
        }

        /// <summary>
        /// Sets the owner without raising PropertyChanged.
        /// </summary>
        public void SetOwner(object value)
        {
            _Owner = value;
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Char.IsLetterOrDigit also accepts non-ASCII letters and digits, so names like "Größe"
        /// pass unchanged.
        /// </summary>
        static bool IsTokenChar(char value)
        {
            switch (value)
            {
                case '_':
                    return true;
                default:
                    if (Char.IsLetterOrDigit(value))
                        return true;
                    break;
            }
            return false;
        }

        /// <summary>
        /// Replaces each character that is not a letter, digit or underscore with an underscore,
        /// keeping the length. For example, "my var-1" becomes "my_var_1". A null name produces an
        /// empty string, because StringBuilder treats null as empty.
        /// </summary>
        public static string UpdateDefineName(string name)
        {
            StringBuilder sb = new StringBuilder(name);
            for (int i = sb.Length - 1; i >= 0; i--)
            {
                if (!IsTokenChar(sb[i]))
                    sb[i] = '_';
            }
            return sb.ToString();
        }
        #endregion

        //========  Properties =========
        #region Public Properties
        [XmlStorageProperty(Key = true)]
        [Description("Name of the Define")]
        [Category("Define")]
        public string Name
        {
            get { return _Name; }
            set 
            {
                string newName = UpdateDefineName(value);
                // The comparison uses the normalized name. Setting "a b" when the name is already
                // "a_b" raises no event.
                if (newName != _Name)
                {
                    _Name = newName;
                    FirePropertyChanged("Name");
                }
            }
        }

        [XmlStorageProperty()]
        [Description("Value of the Define. If define is dynamic, this property represents default value.")]
        [Category("Define")]
        public string Value
        {
            get { return _Value; }
            set { 
                // The text is not checked against ValueType here, so invalid text only fails later
                // in GetValue.
                if (_Value != value)
                {
                    _Value = value;
                    FirePropertyChanged("Value");
                }
            }
        }

        [Category("Properties")]
        [Description("Dynamic defines can be edited by user in special form before running project. Static defines are not shown in this special form.")]
        [XmlStorageProperty()]
        public bool Dynamic
        {
            get { return _Dynamic; }
            set {
                if (_Dynamic != value)
                {
                    _Dynamic = value;
                    FirePropertyChanged("Dynamic");
                }
            }
        }

        [XmlStorageProperty()]
        [Category("Properties")]
        [Description("Category of dynamic define.")]
        public string Category
        {
            get { return _Category; }
            set
            {
                if (_Category != value)
                {
                    _Category = value;
                    FirePropertyChanged("Category");
                }
            }
        }

        [DisplayName("Value type")]
        [Category("Properties")]
        [Description("Value type (string, integer, float, datetime) of the dynamic define.")]
        [XmlStorageProperty()]
        public DefineValueType ValueType
        {
            get { return _ValueType; }
            set
            {
                if (_ValueType != value)
                {
                    _ValueType = value;
                    FirePropertyChanged("ValueType");
                }
            }
        }

        [Category("Properties")]
        [Description("Description of the dynamic define.")]
        [Editor(typeof(DordaTro.Dialogs.MemoTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [XmlStorageProperty()]
        public string Description
        {
            get { return _Description; }
            set
            {
                if (_Description != value)
                {
                    _Description = value;
                    FirePropertyChanged("Description");
                }
            }
        }

        [Category("Properties")]
        [Description("Lookup SQL command for dynamic define. Used for value type Lookup.")]
        [Editor(typeof(LookupCommandEditor), typeof(UITypeEditor))]
        [DisplayName("Lookup command")]
        [XmlStorageProperty()]
        public string LookupCommand
        {
            get { return _LookupCommand; }
            set
            {
                if (_LookupCommand != value)
                {
                    _LookupCommand = value;
                    FirePropertyChanged("LookupCommand");
                }
            }
        }

        [Category("Properties")]
        [Description("List of values for dynamic define. Used for value type List.")]
        [Editor(typeof(DordaTro.Dialogs.MemoTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DisplayName("List values")]
        [XmlStorageProperty()]
        public DordaTro.Common.StringList ListValues
        {
            get { return _ListValues; }
            set
            {
                // The existing list instance is refilled rather than replaced, so references to
                // ListValues stay valid. Null just clears it, and no PropertyChanged is raised.
                _ListValues.Clear();
                if (value != null)
                    _ListValues.AddRange(value);
            }
        }
        #endregion
        //========  Methods =========
        #region Public Methods
        public object GetValue()
        {
            // String, Lookup and List return the raw stored string, which may be null. Integer,
            // Float and DateTime return a type default for null or empty text. Any other text is
            // passed through TrimString and parsed, and unparsable text throws a FormatException
            // from the parser.
            switch (ValueType)
            {
                case DefineValueType.String:
                case DefineValueType.Lookup:
                case DefineValueType.List:
                    return _Value;
                case DefineValueType.Integer:
                    if (!string.IsNullOrEmpty(_Value))
                        return int.Parse(DordaTro.Common.Utils.TrimString(_Value), CultureInfo.InvariantCulture);
                    return 0;
                case DefineValueType.Float:
                    if (!string.IsNullOrEmpty(_Value))
                        return double.Parse(DordaTro.Common.Utils.TrimString(_Value), CultureInfo.InvariantCulture);
                    return 0.0;
                case DefineValueType.DateTime:
                    if (!string.IsNullOrEmpty(_Value))
                        return DateTime.Parse(DordaTro.Common.Utils.TrimString(_Value));
                    return DateTime.MinValue;
                default:
                    // Only reached for a ValueType outside the listed cases.
                    throw new Exception("Invalid value type.");
            }
        }

        /// <summary>
        /// Null is stored as null for every value type. PropertyChanged for "Value" is raised even
        /// when the text is unchanged, unlike the Value setter.
        /// </summary>
        public void SetValue(object value)
        {
            if (value == null)
                _Value = null;
            else
                switch (ValueType)
                {
                    case DefineValueType.String:
                    case DefineValueType.Lookup:
                    case DefineValueType.List:
                        _Value = value.ToString();
                        break;
                    case DefineValueType.Integer:
                        // A boxed 42 becomes "42", and under the Float case 2.5 becomes "2.5",
                        // using invariant formatting.
                        _Value = Convert.ToString(value, CultureInfo.InvariantCulture);
                        break;
                    case DefineValueType.Float:
                        _Value = Convert.ToString(value, CultureInfo.InvariantCulture);
                        break;
                    case DefineValueType.DateTime:
                        // DateTime values are stored in the sortable "yyyy-MM-ddTHH:mm:ss"
                        // pattern. Other objects, such as strings, are converted as they stand.
                        if (value is DateTime)
                            _Value = ((DateTime)value).ToString("s");
                        else
                            _Value = Convert.ToString(value, CultureInfo.InvariantCulture);
                        break;
                    default:
                        throw new Exception("Invalid value type.");
                }
            FirePropertyChanged("Value");
        }
        #endregion
    }

        /// <summary>
        /// Stored under a Project root, with a Defines list node containing one Define node per
        /// item. Name is the key property.
        /// </summary>
        [XmlStorageType(RootNodeName = "Project", ListNodeName = "Defines", ItemNodeName = "Define")]
    public class ProjectDefine : Define, DordaTro.Common.IOwnedType<ProjectConfiguration>
    {
        public ProjectDefine()
        {
        }

        public ProjectDefine(Define clone)
            : base(clone)
        {
        }

        /// <summary>
        /// Hides the base read-only Owner with a typed getter and a setter. The getter returns null
        /// when the owner is not a ProjectConfiguration.
        /// </summary>
        [Browsable(false)]
        new public ProjectConfiguration Owner
        {
            get { return base.Owner as ProjectConfiguration; }
            set { SetOwner(value); }
        }

        public override object Clone()
        {
            // Uses the copy constructor, so the clone gets all values but no owner.
            return new ProjectDefine(this);
        }
    }
}

using System;
using System.ComponentModel;

namespace EltaDor.UI.Utility
{
    /// <summary>
    /// A bag of properties defined at run time. Values live in the descriptors added through
    /// AddProperties, not on this object. ExpandableObjectConverter lets a property grid open a
    /// PropertyDTO, held as another property's value, into its own rows.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class PropertyDTO : Component, ICustomTypeDescriptor
    {
        /// <summary>
        /// GetProperties hands out this same instance, so changes made through the returned
        /// collection show up in the bag.
        /// </summary>
        private readonly PropertyDescriptorCollection _propertyDescriptorCollection;

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyDTO"/> class.
        /// </summary>
        public PropertyDTO()
        {
            // Built from an array, so the collection is writable. A read-only collection would
            // make Add throw.
            _propertyDescriptorCollection = new PropertyDescriptorCollection(new PropertyDescriptor[] { });
        }

        #endregion

        #region Indexers

        /// <summary>
        /// Gets the <see cref="MenuItemPropertyDescriptor"/> with the specified index.
        /// </summary>
        public MenuItemPropertyDescriptor this[int index]
        {
            // Indexes follow the order of AddProperties calls. An index out of range throws.
            get { return (MenuItemPropertyDescriptor)_propertyDescriptorCollection[index]; }
        }

        /// <summary>
        /// Gets the <see cref="MenuItemPropertyDescriptor"/> with the specified name.
        /// </summary>
        public MenuItemPropertyDescriptor this[string name]
        {
            // The name match is case-sensitive and returns the first match. With duplicate names,
            // later entries are reachable only by index. An unknown name yields null.
            get { return (MenuItemPropertyDescriptor)_propertyDescriptorCollection[name]; }
        } 
        #endregion

        #region ICustomTypeDescriptor methods

        /// <summary>
        /// Returns the class name of this instance of a component.
        /// </summary>
        /// <returns>
        /// The class name of the object, or null if the class does not have a name.
        /// </returns>
        public string GetClassName()
        {
            // Passing true makes TypeDescriptor skip this object's ICustomTypeDescriptor. Without
            // it, the call would come back into this class and recurse. The same applies to the
            // other TypeDescriptor calls below.
            return TypeDescriptor.GetClassName(this, true);
        }

        /// <summary>
        /// Returns a collection of custom attributes for this instance of a component.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.ComponentModel.AttributeCollection" /> containing the attributes for this object.
        /// </returns>
        public AttributeCollection GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);

        }

        /// <summary>
        /// Returns the name of this instance of a component.
        /// </summary>
        /// <returns>
        /// The name of the object, or null if the object does not have a name.
        /// </returns>
        public string GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        /// <summary>
        /// Returns a type converter for this instance of a component.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.ComponentModel.TypeConverter" /> that is the converter for this object, or null if there is no <see cref="T:System.ComponentModel.TypeConverter" /> for this object.
        /// </returns>
        public TypeConverter GetConverter()
        {
            // The TypeConverter attribute on the class is still read, so this returns the
            // expandable converter.
            return TypeDescriptor.GetConverter(this, true);

        }

        /// <summary>
        /// Returns the default event for this instance of a component.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.ComponentModel.EventDescriptor" /> that represents the default event for this object, or null if this object does not have events.
        /// </returns>
        public EventDescriptor GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        /// <summary>
        /// Returns the default property for this instance of a component.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.ComponentModel.PropertyDescriptor" /> that represents the default property for this object, or null if this object does not have properties.
        /// </returns>
        public PropertyDescriptor GetDefaultProperty()
        {
            PropertyDescriptorCollection properties = GetAllProperties();
            // The first property added is the default. An empty bag gives null.
            return properties.Count > 0 ? properties[0] : null;
        }

        /// <summary>
        /// Returns an editor of the specified type for this instance of a component.
        /// </summary>
        /// <param name="editorBaseType">A <see cref="T:System.Type" /> that represents the editor for this object.</param>
        /// <returns>An <see cref="T:System.Object" /> of the specified type that is the editor for this object, or null if the editor cannot be found.</returns>
        public object GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        /// <summary>
        /// Returns the events for this instance of a component using the specified attribute array as a filter.
        /// </summary>
        /// <param name="attributes">An array of type <see cref="T:System.Attribute" /> that is used as a filter.</param>
        /// <returns>
        /// An <see cref="T:System.ComponentModel.EventDescriptorCollection" /> that represents the filtered events for this component instance.
        /// </returns>
        public EventDescriptorCollection GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        /// <summary>
        /// Returns the events for this instance of a component.
        /// </summary>
        /// <returns>
        /// An <see cref="T:System.ComponentModel.EventDescriptorCollection" /> that represents the events for this component instance.
        /// </returns>
        public EventDescriptorCollection GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);

        }

        /// <summary>
        /// Returns the properties for this instance of a component using the attribute array as a filter.
        /// </summary>
        /// <param name="attributes">An array of type <see cref="T:System.Attribute" /> used as a filter.</param>
        /// <returns>
        /// A <see cref="T:System.ComponentModel.PropertyDescriptorCollection" /> that represents the filtered properties for this component instance.
        /// </returns>
        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            // The attribute filter is not applied. Every added property is returned, whatever
            // attributes the caller passes.
            return GetAllProperties();
        }

        /// <summary>
        /// Returns the properties for this instance of a component.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.ComponentModel.PropertyDescriptorCollection" /> that represents the properties for this component instance.
        /// </returns>
        public PropertyDescriptorCollection GetProperties()
        {
            return GetAllProperties();
        }

        /// <summary>
        /// Returns an object that contains the property described by the specified property descriptor.
        /// </summary>
        /// <param name="pd">A <see cref="T:System.ComponentModel.PropertyDescriptor" /> that represents the property whose owner is to be found.</param>
        /// <returns>
        /// An <see cref="T:System.Object" /> that represents the owner of the specified property.
        /// </returns>
        public object GetPropertyOwner(PropertyDescriptor pd)
        {
            // Grids pass this owner back as the component to GetValue and SetValue. The
            // descriptors ignore it.
            return this;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Adds the properties.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        /// <param name="propType">Type of the property.</param>
        /// <param name="propertyDescription">The property description.</param>
        /// <param name="isReadOnly">if set to <c>true</c> [is read only].</param>
        /// <param name="attrs">The attrs.</param>
        /// <param name="tag">The tag.</param>
        public void AddProperties(string propertyName, object propertyValue, Type propType, string propertyDescription,
                                  bool isReadOnly, Attribute[] attrs, string tag)
        {
            // Names are not checked for duplicates, and each call adds a new descriptor. The base
            // constructor rejects a null or empty name.
            MenuItemPropertyDescriptor property = new MenuItemPropertyDescriptor(propertyName, propertyValue, propType, propertyDescription, isReadOnly, attrs, tag);

            _propertyDescriptorCollection.Add(property);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Gets all properties.
        /// </summary>
        private PropertyDescriptorCollection GetAllProperties()
        {
            return _propertyDescriptorCollection;
        }

        #endregion
    }

    /// <summary>
    /// Holds its own value instead of reading it from a component, so each descriptor belongs to
    /// one bag. Sharing one descriptor between bags would share its value.
    /// </summary>
    public class MenuItemPropertyDescriptor : PropertyDescriptor
    {
        #region Fields
        private string _propertyName;
        private object _propertyValue;
        private readonly Type _propType;
        private readonly string _propertyDescription;
        private readonly bool _isReadOnly;
        private readonly Attribute[] _attribute;
        private string _tag;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the <see cref="MenuItemPropertyDescriptor"/> class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="propertyValue">The property value.</param>
        /// <param name="propType">Type of the property.</param>
        /// <param name="propertyDescription">The property description.</param>
        /// <param name="isReadOnly">if set to <c>true</c> [is read only].</param>
        /// <param name="attrs">The attrs.</param>
        /// <param name="tag">The tag.</param>
        public MenuItemPropertyDescriptor(string propertyName, object propertyValue, Type propType,
                                          string propertyDescription, bool isReadOnly, Attribute[] attrs, string tag)
            : base(propertyName, attrs)
        {
            _propertyName = propertyName;
            _propertyValue = propertyValue;
            _propType = propType;
            _propertyDescription = propertyDescription;
            _isReadOnly = isReadOnly;
            _attribute = attrs;
            _tag = tag;
        }
        #endregion

        #region PropertyDescriptor abstract methods

        /// <summary>
        /// When overridden in a derived class, returns whether resetting an object changes its value.
        /// </summary>
        /// <param name="component">The component to test for reset capability.</param>
        /// <returns>
        /// true if resetting the component changes its value; otherwise, false.
        /// </returns>
        public override bool CanResetValue(object component)
        {
            // Returning false keeps the grid's reset command disabled, so ResetValue runs only
            // when called directly.
            return false;
        }

        /// <summary>
        /// When overridden in a derived class, gets the type of the component this property is bound to.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Type"/> that represents the type of component this property is bound to. When the <see cref="M:System.ComponentModel.PropertyDescriptor.GetValue(System.Object)"/> or <see cref="M:System.ComponentModel.PropertyDescriptor.SetValue(System.Object,System.Object)"/> methods are invoked, the object specified might be an instance of this type.
        /// </returns>
        public override Type ComponentType
        {
            get
            {
                // Not bound to any component type. GetValue and SetValue accept whatever component
                // is passed, including null.
                return null;
            }
        }

        /// <summary>
        /// When overridden in a derived class, gets the current value of the property on a component.
        /// </summary>
        /// <param name="component">The component with the property for which to retrieve the value.</param>
        /// <returns>
        /// The value of a property for a given component.
        /// </returns>
        public override object GetValue(object component)
        {
            // The component argument is ignored; the value stored in this descriptor is returned.
            return _propertyValue;
        }

        /// <summary>
        /// When overridden in a derived class, gets a value indicating whether this property is read-only.
        /// </summary>
        /// <returns>
        /// true if the property is read-only; otherwise, false.
        /// </returns>
        public override bool IsReadOnly
        {
            get { return _isReadOnly; }
        }

        /// <summary>
        /// When overridden in a derived class, gets the type of the property.
        /// </summary>
        /// <returns>
        /// A <see cref="T:System.Type"/> that represents the type of the property.
        /// </returns>
        public override Type PropertyType
        {
            get { return _propType; }
        }

        /// <summary>
        /// When overridden in a derived class, resets the value for this property of the component to the default value.
        /// </summary>
        /// <param name="component">The component with the property value that is to be reset to the default value.</param>
        public override void ResetValue(object component)
        {
            // Clears the value to null rather than restoring the value given to the constructor.
            _propertyValue = null;
        }

        /// <summary>
        /// When overridden in a derived class, sets the value of the component to a different value.
        /// </summary>
        /// <param name="component">The component with the property value that is to be set.</param>
        /// <param name="value">The new value.</param>
        public override void SetValue(object component, object value)
        {
            // The value is stored without checking it against PropertyType or IsReadOnly. A
            // read-only property stays unchanged only when callers check IsReadOnly first.
            _propertyValue = value;
        }

        /// <summary>
        /// Determines a value indicating whether the value of this property needs to be persisted. 
        /// </summary>
        /// <param name="component">The component with the property to be examined for persistence.</param>
        /// <returns>
        /// true if the property should be persisted; otherwise, false.
        /// </returns>
        public override bool ShouldSerializeValue(object component)
        {
            // Returning false means the grid never shows the value as changed, and designer
            // serialization skips it.
            return false;
        }

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        public override string Description
        {
            // Shown in the grid's description pane below the property list.
            get { return _propertyDescription; }
        }

        /// <summary>
        /// Gets the tag.
        /// </summary>
        /// <value>The tag.</value>
        public string Tag
        {
            // Caller-defined text carried with the property. It is not one of the bag's
            // properties, so the grid does not display it.
            get { return _tag; }
        }
        #endregion
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Com.Torsatra.ServiceManager.BaseUI;
using Com.Torsatra.ServiceManager.BaseUI.Property;
using Com.Torsatra.ServiceManager.BizLogic;
using Com.Torsatra.ServiceManager.Helpers;

namespace Com.Torsatra.ServiceManager.UIComponents.BaseUIC.LayoutEditorsControl
{
    /// <summary>
    /// The object that an editors layout shows and edits, with the server it came from and the
    /// descriptor of how its properties are shown (may be null). Its properties are those that
    /// TypeDescriptor gives for it, read and written through their descriptors.
    /// </summary>
    public class BaseLayoutEditorsModel
    {
        private readonly IObjectPropertiesDescriptor objectPropertiesDescriptor;

        public BaseLayoutEditorsModel(IServer server, object originalObject, IObjectPropertiesDescriptor objectPropertiesDescriptor = null)
        {
            Server = server;
            OriginalObject = originalObject;
            this.objectPropertiesDescriptor = objectPropertiesDescriptor;
        }

        public IServer Server { get; }

        public object OriginalObject { get; set; }

        public IObjectPropertiesDescriptor GetObjectPropertiesDescriptor()
        {
            return objectPropertiesDescriptor;
        }

        public virtual IEnumerable<DescWrapper> GetPropertyWrappers()
        {
            return TypeDescriptor.GetProperties(OriginalObject).Cast<PropertyDescriptor>().Select(property => new DescWrapper(property));
        }

        public virtual object GetValue(DescWrapper property)
        {
            return property.GetValue(OriginalObject);
        }

        public virtual void SetValue(DescWrapper property, object value)
        {
            property.SetValue(OriginalObject, value);
        }

        public virtual bool IsReadOnlyProperty(DescWrapper property)
        {
            return property.IsReadOnly;
        }

        /// <summary>
        /// The input rule of the property's edit mask, as the shown object gives it; none when the
        /// property has no mask or the object gives no rules.
        /// </summary>
        public virtual ValidityData GetValidityData(DescWrapper property)
        {
            return property.HasEditMask ? (OriginalObject as BizLogic.Interfaces.IValidity)?.GetValidityData(property.EditMask) : null;
        }

        /// <summary>
        /// Throws when the object is not of the shown object's type, whose editors the layout holds.
        /// </summary>
        public void CheckSameObjectType(object obj)
        {
            if (obj == null || obj.GetType() != OriginalObject?.GetType())
            {
                throw new ArgumentException($"Expected an object of type {OriginalObject?.GetType()}, got {obj?.GetType()}.", nameof(obj));
            }
        }

        public bool IsContextHelp()
        {
            return (OriginalObject as IContextHelp)?.WebDocPage != null;
        }

        public void OpenHelp()
        {
            ((IContextHelp)OriginalObject).WebDocPage.Open(new WebDocPageUrl(Server.Url));
        }
    }
}

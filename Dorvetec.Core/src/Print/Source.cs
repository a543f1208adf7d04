/*
 * Provides the data-binding parts of the print layer: a BindingSource whose schema comes from a
 * row type, and a property descriptor that exposes a TextField's Content as a string under a
 * chosen name.
 */
namespace Dorvetec.Print
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Dorvetec.ServiceProvider;
	
    public class Source : BindingSource
    {
		Type type;
		
		[AttributeProvider(typeof(IListSource))]
		public Type RowType
		{
			get { return type; }
			// Assigning a Type also makes it the DataSource, so the binding source can describe
			// that type's properties even when there are no rows.
			set { type = value; this.DataSource = value; }
		}
		
		public Source()
		{
		}
		
		public override PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
		{
			return base.GetItemProperties (listAccessors);
		}
    }
	
	public class FieldDescriptor : PropertyDescriptor
	{
		/// <summary>
		/// The given name becomes the property name that binding code sees. No attributes are
		/// attached.
		/// </summary>
		public FieldDescriptor(string name) : base(name, new Attribute[] {}) {}
        
		public override bool CanResetValue(object component){return true;}
		public override Type ComponentType { get { return typeof(TextField);}}
        
		public override object GetValue(object component)
		{
			// Casts the component to TextField, so any other component type throws
			// InvalidCastException.
			TextField tf = (TextField)component;
			return tf.Content;
		}
        
		public override bool IsReadOnly{get{return true;}}
		public override Type PropertyType{get{return typeof(string);}}
		public override void ResetValue(object component){}
        
		public override void SetValue(object component, object value)
		{
			TextField tf = (TextField)component;
			// Stores value.ToString(), so the number 5 is stored as "5".
			tf.Content = value.ToString();
		}
        
		public override bool ShouldSerializeValue(object component){return false;}
	}
}

/*
 * Lets the property grid edit Certificate properties in a modal dialog. GetEditStyle asks for
 * modal editing when an instance is selected. EditValue shows a CertificateObjectForm seeded with
 * the current value through the designer's editor service, then returns the form's
 * CertificateObject as the new value.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace nsoftware.IPWorksEDI
{
	public class CertificateUITypeEditor : UITypeEditor
	{
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			CertificateObjectForm certForm = new CertificateObjectForm(value);
			certForm.Text = "Certificate Property Editor";
			IWindowsFormsEditorService wfes =
				(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
			// ShowDialog blocks until the form closes, so the value read next reflects what the
			// user chose.
			wfes.ShowDialog(certForm);

			return certForm.CertificateObject;
		}

		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			if (context != null)
				if (context.Instance != null)
					return UITypeEditorEditStyle.Modal;
   
			return base.GetEditStyle(context);
		}
	}
}

/*
 * Gives the About property its designer editor. Whenever a component instance is being edited it
 * asks for a modal editing style, and the edit step hands back the value it was given, unchanged.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

namespace nsoftware.IPWorksEDI
{
  public class AboutAs2receiverTypeEditor : UITypeEditor
  {
    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
    {
      if (context != null)
        if (context.Instance != null)
          return UITypeEditorEditStyle.Modal;
      return base.GetEditStyle(context);
    }

    public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
    {
      return value;
    }
  }
}

using System;
using System.ComponentModel;
using System.Drawing.Design;

namespace nsoftware.core {
  /// <summary>
  /// Base of the About property editors: a modal button in the designer. The product's About box
  /// is not part of this build, so editing shows nothing and keeps the value.
  /// </summary>
  public class ipe80gd : UITypeEditor {
    internal ipe80gd() { }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
      if (context != null && context.Instance != null) return UITypeEditorEditStyle.Modal;
      return base.GetEditStyle(context);
    }

    internal object a(int productId, ITypeDescriptorContext context, IServiceProvider provider, object value) {
      return value;
    }
  }
}

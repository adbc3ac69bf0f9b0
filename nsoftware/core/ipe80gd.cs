using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace nsoftware.core {
  /// <summary>
  /// Base of the About property editors: a modal button in the designer. The About box is missing
  /// from the first commit; the plainest one stands in for it below: it shows the component's type
  /// and the About text it is handed, and editing keeps the value.
  /// </summary>
  public class ipe80gd : UITypeEditor {
    internal ipe80gd() { }

    public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context) {
      if (context != null && context.Instance != null) return UITypeEditorEditStyle.Modal;
      return base.GetEditStyle(context);
    }

    internal object a(int productId, ITypeDescriptorContext context, IServiceProvider provider, object value) {
      IWindowsFormsEditorService wfes = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
      using (AboutBox box = new AboutBox(context.Instance.GetType().Name, Convert.ToString(value)))
        wfes.ShowDialog(box);
      return value;
    }
  }

  /// <summary>The About box: the component's type as its title, its About text and an OK button.</summary>
  internal class AboutBox : Form {
    internal AboutBox(string component, string about) {
      Text = "About " + component;
      FormBorderStyle = FormBorderStyle.FixedDialog;
      MinimizeBox = MaximizeBox = ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      ClientSize = new System.Drawing.Size(320, 90);
      Label text = new Label { Name = "About", Text = about, AutoSize = true, Location = new System.Drawing.Point(12, 15) };
      Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new System.Drawing.Point(233, 55) };
      Controls.AddRange(new Control[] { text, ok });
      AcceptButton = CancelButton = ok;
    }
  }
}

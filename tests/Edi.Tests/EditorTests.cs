// Stands in for the form designer that hosts the property editors: EditorHost is the editor
// service and the type descriptor context a property grid hands an editor.
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using nsoftware.IPWorksEDI;
using Xunit;

// One test per editor path: the About editors on the shared base show the About box with the
// component's About text; As2receiver's keeps the value without a box; the certificate editor hands
// back a new Certificate of the fields edited in its form.
public class EditorTests {
  private sealed class EditorHost : ITypeDescriptorContext, IWindowsFormsEditorService {
    public object Instance { get; set; }
    public PropertyDescriptor PropertyDescriptor { get; set; }
    public Action<Form> Answer = form => ((Button)form.AcceptButton).PerformClick();
    public string Shown;

    public object GetService(Type t) { return t == typeof(IWindowsFormsEditorService) ? this : null; }
    // Shows the form as a grid does, notes what it shows, and answers it as a person would.
    public DialogResult ShowDialog(Form form) {
      form.Shown += (s, e) => {
        Shown = form.Text + ": " + string.Join(" | ", form.Controls.Cast<Control>().Where(c => c is Label || c is TextBox || c is ComboBox).Select(c => c.Text));
        Answer(form);
      };
      return form.ShowDialog();
    }
    public void CloseDropDown() { }
    public void DropDownControl(Control control) { }
    public IContainer Container { get { return null; } }
    public bool OnComponentChanging() { return true; }
    public void OnComponentChanged() { }
  }

  private static object Edit(EditorHost host, Component component, string property, object value) {
    host.Instance = component;
    host.PropertyDescriptor = TypeDescriptor.GetProperties(component)[property];
    UITypeEditor editor = (UITypeEditor)host.PropertyDescriptor.GetEditor(typeof(UITypeEditor));
    Assert.Equal(UITypeEditorEditStyle.Modal, editor.GetEditStyle(host));
    return editor.EditValue(host, host, value);
  }

  [Fact]
  public void AboutEditorsShowTheAboutBox() {
    Component[] components = { new As1receiver(), new As1sender(), new As2sender(), new As3receiver(), new As3sender(),
      new Ftps(), new Gisbreceiver(), new Gisbsender(), new Oftpclient(), new Profilemgr(), new Rnifreceiver() };
    foreach (Component c in components) {
      EditorHost host = new EditorHost();
      object about = TypeDescriptor.GetProperties(c)["About"].GetValue(c);
      Assert.Same(about, Edit(host, c, "About", about));
      Assert.Equal("About " + c.GetType().Name + ": " + about, host.Shown);
      c.Dispose();
    }
  }

  [Fact]
  public void As2receiverAboutEditorKeepsTheValue() {
    EditorHost host = new EditorHost();
    using (As2receiver c = new As2receiver()) {
      Assert.Same(c.About, Edit(host, c, "About", c.About));
      Assert.Null(host.Shown);
    }
  }

  [Fact]
  public void CertificateEditorReturnsTheEditedCertificate() {
    Certificate old = new Certificate(CertStoreTypes.cstUser, "MY", "", "CN=Old");
    EditorHost host = new EditorHost {
      Answer = form => {
        ((ComboBox)form.Controls["StoreType"]).SelectedItem = "cstPFXFile";
        form.Controls["Store"].Text = "certs/partner.pfx";
        form.Controls["StorePassword"].Text = "secret";
        form.Controls["Subject"].Text = "CN=Partner";
        ((Button)form.AcceptButton).PerformClick();
      }
    };
    using (As2sender c = new As2sender()) {
      Certificate cert = (Certificate)Edit(host, c, "ReceiptSignerCert", old);
      Assert.Equal("Certificate Property Editor: Store type | cstUser | Store | MY | Store password |  | Subject | CN=Old", host.Shown);
      Assert.NotSame(old, cert);
      Assert.Equal(CertStoreTypes.cstPFXFile, cert.StoreType);
      Assert.Equal("certs/partner.pfx", cert.Store);
      Assert.Equal("secret", cert.StorePassword);
      Assert.Equal("CN=Partner", cert.Subject);

      host.Answer = form => ((Button)form.CancelButton).PerformClick();
      Assert.Same(old, Edit(host, c, "ReceiptSignerCert", old));
    }
  }
}

using System;
using System.Drawing;
using System.Windows.Forms;

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// The certificate form, missing from the first commit, in its plainest form: it edits the fields a
  /// Certificate is built from (store type, store, store password, subject), shown as the certificate
  /// it is handed holds them. OK puts a new Certificate of the edited fields in CertificateObject;
  /// Cancel leaves the one it was handed.
  /// </summary>
  internal class CertificateObjectForm : System.Windows.Forms.Form {
    public object CertificateObject;
    private readonly ComboBox storeType = new ComboBox { Name = "StoreType", DropDownStyle = ComboBoxStyle.DropDownList };
    private readonly TextBox store = new TextBox { Name = "Store" };
    private readonly TextBox storePassword = new TextBox { Name = "StorePassword", PasswordChar = '*' };
    private readonly TextBox subject = new TextBox { Name = "Subject" };

    public CertificateObjectForm(object a0) {
      CertificateObject = a0;
      Certificate cert = a0 as Certificate;
      storeType.Items.AddRange(Enum.GetNames(typeof(CertStoreTypes)));
      storeType.SelectedItem = (cert != null ? cert.StoreType : CertStoreTypes.cstUser).ToString();
      store.Text = cert != null ? cert.Store : "MY";
      storePassword.Text = cert != null ? cert.StorePassword : "";
      subject.Text = cert != null ? cert.Subject : "";

      FormBorderStyle = FormBorderStyle.FixedDialog;
      MinimizeBox = MaximizeBox = ShowInTaskbar = false;
      StartPosition = FormStartPosition.CenterParent;
      ClientSize = new Size(360, 160);
      Control[] fields = { storeType, store, storePassword, subject };
      string[] labels = { "Store type", "Store", "Store password", "Subject" };
      for (int i = 0; i < fields.Length; i++) {
        Controls.Add(new Label { Text = labels[i], Location = new Point(12, 15 + 28 * i), AutoSize = true });
        fields[i].Location = new Point(120, 12 + 28 * i);
        fields[i].Width = 228;
        Controls.Add(fields[i]);
      }
      Button ok = new Button { Name = "OK", Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 125) };
      Button cancel = new Button { Name = "Cancel", Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 125) };
      ok.Click += (s, e) => CertificateObject = new Certificate(
        (CertStoreTypes)Enum.Parse(typeof(CertStoreTypes), (string)storeType.SelectedItem), store.Text, storePassword.Text, subject.Text);
      Controls.AddRange(new Control[] { ok, cancel });
      AcceptButton = ok;
      CancelButton = cancel;
    }

    protected internal CertificateObjectForm() : this(null) { }
  }
}

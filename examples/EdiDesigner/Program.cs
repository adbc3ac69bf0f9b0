using System;
using System.Linq;
using System.Windows.Forms;
using nsoftware.IPWorksEDI;

// A PropertyGrid holding an As2sender: the "..." button of About opens the About box, that of
// ReceiptSignerCert the certificate form. With --check the program presses each "..." button
// itself, answers each dialog after two seconds (the certificate form with a store and subject),
// prints what the component then holds and exits. The component refuses the new certificate, as
// the engine that opens certificate stores is missing from this build; the grid drops the error.
internal static class Program {
  [STAThread]
  private static void Main(string[] args) {
    As2sender component = new As2sender();
    PropertyGrid grid = new PropertyGrid { Dock = DockStyle.Fill, SelectedObject = component };
    Form form = new Form { Text = "EDI designer", Width = 480, Height = 600 };
    form.Controls.Add(grid);
    if (args.Contains("--check")) form.Shown += (s, e) => Check(form, grid);
    Application.Run(form);
  }

  private static void Check(Form main, PropertyGrid grid) {
    Timer answer = new Timer { Interval = 2000, Enabled = true };
    answer.Tick += (s, e) => {
      Form dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != main);
      if (dialog == null) return;
      Console.WriteLine("open: " + dialog.Text + " [" + string.Join(" | ", Texts(dialog)) + "]");
      Control store = dialog.Controls["Store"], subject = dialog.Controls["Subject"];
      if (store != null) { store.Text = "certs/partner.pfx"; subject.Text = "CN=Partner"; }
      ((Button)dialog.AcceptButton).PerformClick();
    };
    foreach (string name in new[] { "About", "ReceiptSignerCert" }) {
      GridItem root = grid.SelectedGridItem;
      while (root.Parent != null) root = root.Parent;
      GridItem item = root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>())
        .First(i => i.PropertyDescriptor.Name == name);
      grid.SelectedGridItem = item;
      Descendants(grid).OfType<Button>().First(b => b.Visible).PerformClick();
      Console.WriteLine(name + " now: " + (item.PropertyDescriptor.GetValue(grid.SelectedObject) ?? "(none)"));
    }
    main.Close();
  }

  private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c) {
    return c.Controls.Cast<Control>().SelectMany(d => new[] { d }.Concat(Descendants(d)));
  }

  private static System.Collections.Generic.IEnumerable<string> Texts(Control c) {
    return Descendants(c).Where(d => d is Label || d is TextBox || d is ComboBox).Select(d => d.Text);
  }
}

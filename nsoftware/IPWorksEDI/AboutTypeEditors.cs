/*
 * Gives each of nine components its own About editor. Each class overrides EditValue and hands the
 * design-time context, the service provider and the current value to the inherited a method,
 * together with one fixed integer per class, and returns whatever a returns. The classes differ
 * only in that integer, so another component's editor would be the same one-line override with its
 * own number. ComVisible(false) keeps each class out of COM.
 */
using System;
using System.ComponentModel;
using nsoftware.core;

namespace nsoftware.IPWorksEDI {
  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutAs1receiverTypeEditor : ipe80gd {
    /// <summary>
    /// 96 is the same number As1receiverExtraValues passes to LicenseKeys.GetRuntimeKey. The
    /// As1sender, As2sender and As3receiver editors share 95, 91 and 94 with their providers in the
    /// same way.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(96, context, provider, value); }
  }

  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutAs1senderTypeEditor : ipe80gd {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(95, context, provider, value); }
  }

  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutAs2senderTypeEditor : ipe80gd {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(91, context, provider, value); }
  }

  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutAs3receiverTypeEditor : ipe80gd {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(94, context, provider, value); }
  }

  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutAs3senderTypeEditor : ipe80gd {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(93, context, provider, value); }
  }

  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutGisbsenderTypeEditor : ipe80gd {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(97, context, provider, value); }
  }

  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutOftpclientTypeEditor : ipe80gd {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(88, context, provider, value); }
  }

  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutProfilemgrTypeEditor : ipe80gd {
    /// <summary>
    /// The nine numbers are all distinct, between 88 and 99 with gaps. A repeated number would make
    /// two editors pass the same value to a.
    /// </summary>
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(99, context, provider, value); }
  }

  [System.Runtime.InteropServices.ComVisible(false)]
  public class AboutRnifreceiverTypeEditor : ipe80gd {
    public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, Object value) { return this.a(90, context, provider, value); }
  }
}

/*
 * Defines the argument objects that As2receiver fills before it raises OnError,
 * OnSSLServerAuthentication and OnSSLStatus. Each value lives in a public underscored field that
 * the component writes, and handlers read it through a read-only property.
 */
namespace nsoftware.IPWorksEDI.As2receiverwrapper {
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.ComponentModel;
using System.Web;
using System.Runtime.CompilerServices;
using nsoftware.IPWorksEDI;



public class As2receiverErrorEventArgs : EventArgs {

  public string _Description;
  public string Description {
    get { return _Description; }
  }

  public int _ErrorCode;
  public int ErrorCode {
    get { return _ErrorCode; }
  }

}

public class As2receiverSSLServerAuthenticationEventArgs : EventArgs {

  public byte[] _CertEncodedB;
  public byte[] CertEncodedB {
    get { return _CertEncodedB; }
  }

  public string _CertEncoded;
  public string CertEncoded {
    get { return _CertEncoded; }
  }

  public string _CertSubject;
  public string CertSubject {
    get { return _CertSubject; }
  }

  public string _CertIssuer;
  public string CertIssuer {
    get { return _CertIssuer; }
  }

  public string _Status;
  public string Status {
    get { return _Status; }
  }

  /// <summary>
  /// Accept is the only value with a setter. It starts with the value the engine passed in, and
  /// whatever a handler leaves here is copied back to the engine.
  /// </summary>
  public bool _Accept;
  public bool Accept {
    get { return _Accept; }
    set { _Accept = value; }
  }

}

public class As2receiverSSLStatusEventArgs : EventArgs {

  public string _Message;
  public string Message {
    get { return _Message; }
  }

}

}

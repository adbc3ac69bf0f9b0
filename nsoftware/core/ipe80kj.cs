using System;

namespace nsoftware.core {

internal class ipe80kj : ipe80jb {
  private string notificationText = "";
  private string readableText = "";
  private string messageId = "";
  private string originalMessageId = "";
  private string mimeContentType = "";
  private byte[] messageBody = ipe80iz.a;
  private bool signed = false;
  private string signatureProtocol = "";

  public ipe80kj() {
  }

  public ipe80kj(string contentType, byte[] msg) {
    //get headers, if any contain Content-Type: message/disposition-notification
    //parse, service useful headers
    mimeContentType = contentType;
    messageBody = msg;
    ipe80ef parser = new ipe80ef(null, new object());
    parser.f(mimeContentType); parser.a(messageBody); parser.q(); mimeContentType = parser.b();
    signed = !(mimeContentType.ToLower().IndexOf("multipart/signed") == -1);
    if (signed){
      // The offset 10 is the length of the text protocol=". The protocol value runs from there to
      // the next quote. If no closing quote is found, IndexOf returns -1, which is below the
      // start, so error 501 is raised.
      int protocolStart = mimeContentType.ToLower().IndexOf("protocol=\"");
      if (protocolStart == -1){
        signatureProtocol = "";
      } else {
        int protocolEnd = mimeContentType.IndexOf("\"", protocolStart + 10);
        if (protocolEnd < protocolStart){
         throw new ipe80e5(501, "Unable to parse MIME headers.");
        }
        signatureProtocol = ipe80ic.a(mimeContentType, protocolStart + 10, protocolEnd);
      }
      // After this reparse, the loops below scan the parts inside the signed content instead of
      // the outer signed wrapper.
      ipe80in bodyPart = parser.f(0);
      parser.f(bodyPart.w()); parser.a(bodyPart.t());
      parser.q();
    }//If this is multipart/signed take the MIME body part only without the signature
    // Only the first matching part of each type is kept. If none matches, the field stays empty.
    for (int i = 0; i < parser.a().c(); ++i){
      if (parser.f(i).p().ToLower().StartsWith("text/")){
        readableText = ipe80ic.b(parser.f(i).t());
        break;
      }
    }
    for ( int i = 0; i < parser.a().c(); ++i) {
        if (parser.f(i).p().ToLower().Equals("message/disposition-notification")){
            notificationText = ipe80ic.b(parser.f(i).t());
            break;
        }
    }
    nsoftware.core.j2cs.ipe80f headers = new nsoftware.core.j2cs.ipe80f();
    ipe80jm.d(headers, notificationText);
    string originalId = ipe80jm.a(headers, "Original-Message-ID");
    // Surrounding angle brackets are removed, so "<abc>" gives "abc". A value that does not start
    // with "<" is kept as it is.
    int start = 0;
    int end = originalId.Length;
    if (originalId.StartsWith("<")){
      start++;
    }
    if (originalId.StartsWith("<")){
      end--;
    }
    originalMessageId = ipe80ic.a(originalId, start, end);
  }

  public ipe80kj(string contentType, byte[] msg, string notify,
    string original, string mid) {
    mimeContentType = contentType;
    messageBody = msg;
    notificationText = notify;
    readableText = original;
    messageId = mid;
  }

  public string c() {
    return mimeContentType;
  }

  public byte[] b() {
    return messageBody;
  }

  public string e() {
    return notificationText;
  }

  public string f() {
    return readableText;
  }

  public string h() {
    return originalMessageId;
  }

  public string a() {
    return messageId;
  }

  public bool d() {
    return signed;
  }

  public string g() {
    return signatureProtocol;
  }
}
}

/*
 * Runs the client side of an OFTP session over the connection supplied by the base type. It builds
 * fixed-width command packets, sends file data in segments limited by a credit window, and splits
 * inbound bytes into commands or received file data. The public entry points for starting a
 * session, sending a file, receiving files and cancelling all route through performAction.
 * performAction runs a step sequence while holding a lock on the base object's w, then rethrows
 * any error stored in t. Replies are dispatched on the character at index 4 of base.e, which fa
 * fills once a complete non-data packet has arrived. The version, credit and buffer size agreed in
 * the start-session exchange shape every later packet.
 */
using System;

namespace nsoftware.core {

internal class ipe80j5 : ipe80d8 {
  //Member variables
  private int currentAction = 0;
  private int packetNumber = 1;
  /// <summary>
  /// Size of the send and receive window: the number of data packets sent before cy() is called,
  /// and the number of segments received before a 'C' packet is returned. processStartSession may
  /// lower it to the server's value.
  /// </summary>
  private int credit = 5;
  /// <summary>
  /// Exchange buffer size offered in the start-session packet. It is replaced by the server's value
  /// and limits each outgoing data packet to bufferSize bytes after the four-byte header.
  /// </summary>
  private int bufferSize = 16384;
  /// <summary>
  /// Internal version index 0 to 3. buildAndSendCommand maps it to wire values 1, 2, 4 and 5, and
  /// processStartSession maps those wire values back.
  /// </summary>
  private int version = 2;
  private long bytesReceived = 0;
  private bool append = false;
  /// <summary>
  /// Set before each change of direction and polled by ak. It is cleared by fa when a 'T' packet
  /// completes a file, by case 19 when no file is offered, and by the '5' and 'F' replies.
  /// </summary>
  private bool awaitingServer = false;
  private bool fileReceived  = false;
  /// <summary>
  /// Set when receiveData throws while fa is processing a data packet. Case 20 then sends the
  /// negative answer (command 16) instead of the end-to-end response.
  /// </summary>
  private bool receiveFailed = false;
  private string clientSsid  = "";
  private string clientPassword  = "";
  private string serverSsid  = "";
  private string serverPassword  = "";
  private string clientSfid  = "";
  private string serverSfid  = "";
  private string virtualFileName  = "";
  private string virtualFileDate  = "";
  private string virtualFileTime  = "";
  private string downloadDirectory  = ".\\";
  /// <summary>
  /// A single-element array holding the target path of the file being received. It is passed whole
  /// to the transfer-start event and later read back from slot 0.
  /// </summary>
  private string[] localFiles = new string[1];
  private string userData  = "";
  private ipe80ho inputBuffer  = new ipe80ho();
  private ipe80ak dataBuffer = new ipe80ak();
  private ipe80ak sentData = new ipe80ak();
  private string localFile  = "";
  private string virtualFile  = "";
  private long fileTimestamp = 0;
  private int segmentsReceived = 0;
  /// <summary>
  /// Total length of the packet now being assembled in inputBuffer, read from bytes 1 to 3 of its
  /// header. Zero means the header has not been read yet.
  /// </summary>
  private int packetLength = 0;
  private int totalSent  = 0;
  private nsoftware.core.j2cs.ipe80m outputFile = null;
  private ipe80jc owner = null;

  /// <summary>
  /// owner is set only when the component is an ipe80jc. When it is null, the event methods at the
  /// end of the class forward nothing.
  /// </summary>
  public ipe80j5(object component, object context) : base(component, context) {
    if (component is ipe80jc) owner = (ipe80jc) component;
    cb("*");
    j(3305);
    aw();
  }

  // OFTP arg: protocol version
  public int an() {
    return version;
  }
  public void c(int value) {
    version = value;
  }

  // OFTP arg: working dir
  public string ah() {
    return downloadDirectory;
  }
  /// <summary>
  /// An empty path falls back to ipe80ca.e. A path without a trailing separator gets the platform
  /// separator appended, so on a backslash platform "in" becomes "in\".
  /// </summary>
  public void f(string path) {
    if (path.Length == 0) downloadDirectory = ipe80ca.e;
    else if (path.EndsWith("\\") || path.EndsWith("/")) {
      downloadDirectory = path;
    } else {
      downloadDirectory = path + (forwardSlashPaths ? "/" : "\\");
    }
  }

  // OFTP arg: SSID
  public string av() {
    return clientSsid;
  }
  public void d(string ssid) {
    clientSsid = ssid;
  }

  // OFTP arg: password
  public string ai() {
    return clientPassword;
  }
  public void h(string password) {
    clientPassword = password;
  }

  // OFTP arg: peer
  public string aq() {
    return serverSsid;
  }
  public void a(string ssid) {
    serverSsid = ssid;
  }

  // OFTP arg: peer password
  public string ap() {
    return serverPassword;
  }
  public void b(string password) {
    serverPassword = password;
  }

  // OFTP arg: append
  public bool ag() {
    return append;
  }
  public void c(bool value) {
    append = value;
  }

  /// <summary>
  /// fileTimestamp is read as DateTime ticks. Versions 2 and 3 use an eight-digit date and versions
  /// 0 and 1 a six-digit date. Any failure, including an out-of-range tick count, is reported as
  /// error 680.
  /// </summary>
  private string formatFileDate() {
    try {
      nsoftware.core.j2cs.ipe80a formatter = new nsoftware.core.j2cs.ipe80a();
      System.DateTime date = new System.DateTime(fileTimestamp);
      if (version == 2 || version == 3) {
        formatter.b("yyyyMMdd");
      } else if (version == 0 || version == 1) {
        formatter.b("yyMMdd");
      }
      return formatter.a(date);
    } catch (System.Exception) {
      throw new ipe80e5(680, "Invalid date timetamp.");
    }
  }

  private string formatFileTime() {
    try {
      nsoftware.core.j2cs.ipe80a formatter = new nsoftware.core.j2cs.ipe80a();
      System.DateTime date = new System.DateTime(fileTimestamp);
      if (version == 2 || version == 3) {
        formatter.b("HHmmssSSSS");
      } else if (version == 0 || version == 1) {
        formatter.b("HHmmss");
      }
      return formatter.a(date);
    } catch (System.Exception) {
      throw new ipe80e5(680, "Invalid date timetamp.");
    }
  }

  /// <summary>
  /// Reverses the formats used for outgoing files. The long pattern is used only when version is 2
  /// or 3 and date plus time total 18 characters (8 for the date, 10 for the time). Anything else
  /// is parsed as the 12-character short form.
  /// </summary>
  private string parseVirtualFileTimestamp() {
    try {
      nsoftware.core.j2cs.ipe80a formatter = null;
      if ((version == 2 || version == 3) && ((virtualFileDate + virtualFileTime).Length == 18)) {
        formatter = new nsoftware.core.j2cs.ipe80a("yyyyMMddHHmmssSSSS");
        System.DateTime date = formatter.a(virtualFileDate + virtualFileTime);
        return date.ToString();
      } else {
        formatter = new nsoftware.core.j2cs.ipe80a("yyMMddHHmmss");
        System.DateTime date = formatter.a(virtualFileDate + virtualFileTime);
        return date.ToString();
      }
    } catch (System.Exception) {
      throw new ipe80e5(680, "Invalid date timetamp.");
    }
  }

  // OFTP arg: client SFID
  public string aj() {
    return clientSfid;
  }
  public void e(string sfid) {
    clientSfid = sfid;
  }

  // OFTP arg: server SFID
  public string ao() {
    return serverSfid;
  }
  public void g(string sfid) {
    serverSfid = sfid;
  }

  // Sends a file.
  public void a(string fileName, string virtualName) {
    // Opens a session first when bi() is false, so a file can be sent without a prior call to al.
    if (!bi()) {
      d(2);
    }
    localFile = fileName;
    // An empty virtual name falls back to d() of the local file. The timestamp is taken from the
    // file only when oj is null, meaning no input stream was supplied.
    virtualFile = virtualName.Length == 0 ? new nsoftware.core.j2cs.ipe80n(fileName).d() : virtualName;
    if (oj == null) {
      fileTimestamp = new nsoftware.core.j2cs.ipe80n(fileName).n();
    }
    d(18);//The client sends a start file command
  }

  // Starts an OFTP session.
  public void al() {
    d(2);
  }

  // Cancels a file transfer.
  public void af() {
    // Sends the end-session packet (command 13) and then calls bf(), but only while bi() is true.
    if (bi()) {
      sendCommand(13);
      bf();
    }
  }

  // Changes direction and receives the files sent by the server.
  public void ak() {
    if (!bi()) {
      d(2);
    }
    // Each round hands the turn to the server and pumps dz() until awaitingServer is cleared. If a
    // file arrived during that round, it is confirmed with action 20 and the loop asks for the
    // next file. A round in which no file arrives ends the loop.
    while (true) {
      awaitingServer = true;
      d(19); //hands the turn to the server
      w(true);
      while (awaitingServer) {
        dz();
      }
      w(false);

      if (fileReceived) {
        d(20);//confirms the received file
      } else {
        break;
      }
      fileReceived = false;
    }
  }

  // Resets the current file settings.
  public void aw() {
    localFile = "";
    virtualFile = "";
    fileTimestamp = 0;
  }

  /// <summary>
  /// Action 0 only calls di() under the lock, skipping the bj() and b4() calls that wrap every
  /// other action.
  /// </summary>
  public override void e9() {
    performAction(0);
  }

  protected internal override string fi(ipe80gz value) {
    return base.fi(value);
  }

  // Perform protocol or connection-specific action designated by parameter.
  public void d(int action) {
    performAction(action);
  }

  /*
   * action = 2			Start session
   * action = 18			Send file
   * action = 19			Change direction and receive
   * action = 20			Confirm received file
   */
  private void performAction(int action) {
    // currentAction is restored in the finally block below, so a nested call leaves the outer
    // action in place.
    int previousAction = currentAction;
    lock (((ipe80ca)this).w) {
    if (action == 0) {
      di();
      return;
    }
    bj();
    currentAction = action;

    try {
      switch (action) {
      //Session establishment
      case 2: {
        // The state returned by c7() is put back with w() even if opening the connection or cy()
        // throws.
        bool previousState = c7();
        try {
          if (!bi()) {
            f(true);
          }
          cy();
        } finally {
          w(previousState);
        }
        //Client sends start session cmd
        sendCommand(4);
        cy();
        handleResponse();
        break;
      }
      //Send files
      case 18: {
        // StartFile
        sendCommand(5);
        cy();
        handleResponse();
        sendFileData();
        cy();
        handleResponse();
        break;
      }
      //Check files
      case 19: {
        // ChangeDirection
        sendCommand(14);
        cy();
        handleResponse();
        // If the server answers the change of direction with something other than 'R' while bi()
        // is true, a start-file-accepted packet (command 6) is sent. Otherwise there is no file to
        // receive, and the waiting loop in ak is released.
        if (bi() && base.e[4] != 'R') {
          sendCommand(6);
        } else {
          awaitingServer = false;
        }
        break;
      }
      //Finish
      case 20: {
        sendCommand(11);
        cy();
        handleResponse();
        if (receiveFailed) {
          sendCommand(16);
        } else {
          sendCommand(15);
        }
        cy();
        handleResponse();
        break;
      }
      }
    } catch (ipe80e5 exc) {
      dv(exc);
    }

    try {
    if (((ipe80ca)this).t != null) {
      if (((ipe80ca)this).t.b() == 201) {
        try {
          c(false, true);
        } catch (ipe80e5) {}
      }
      throw ((ipe80ca)this).t;
    }
    } finally {
      currentAction = previousAction;
      b4();
    }
    }
  }

  /*
   * Called on receipt of command.
   */
  private void handleResponse() {
    // Index 4 of base.e is the command character that follows the four-byte header. Unlisted
    // characters are ignored.
    switch (base.e[4]) {
    case '2'://StartFile accepted
      processStartFileAccepted();
      break;
    case '3'://StartFile rejected
      break;
    case '4'://EndFile accepted
      processEndFileAccepted();
      break;
    case '5'://EndFile rejected
      awaitingServer = false;
      bf();
      checkSessionEnd();
      break;
    case 'C'://Credit
      break;
    case 'D'://File data
      receiveData();
      break;
    case 'E'://End to end response
      // After an end-to-end response the client answers with 'P' (command 17), then waits for and
      // handles the next reply recursively.
      processEndToEndResponse();
      sendCommand(17);
      cy();
      handleResponse();
      break;
    case 'F'://EndSession
      awaitingServer = false;
      bf();
      checkSessionEnd();
      break;
    case 'G':
      break;
    case 'H'://StartFile
      // The receive counters are reset for every incoming file, so credit counting and byte totals
      // start again at zero.
      processStartFile();
      segmentsReceived = 0;
      bytesReceived = 0;
      receiveFailed = false;
      break;
    case 'I'://Ready message
      break;
    case 'X'://StartSession
      processStartSession();
      break;
    case 'R'://ChangeDirection
      break;
    case 'P':
      break;
    case 'Q':
      break;
    default:
      break; //Unknown
    }
  }

  private void sendFileData() {
    sentData.c();
    totalSent = 0;
    // The transfer-start event is raised before the input stream is opened. An event handler may
    // therefore see the file name even when opening the file fails afterwards.
    a(0, new string[]{""}, virtualFile, new System.DateTime(fileTimestamp).ToString());
    nsoftware.core.j2cs.ipe80h input = oj;
    try {
      if (input == null)//don't have an input stream from MR pipeline
      input = new nsoftware.core.j2cs.ipe80i(localFile);
      // Each packet carries subrecords of one header byte plus at most 63 data bytes. With
      // bufferSize 16384, the inner loop can run (16383 / 64) + 1 = 256 times. After 255 full
      // subrecords segpos is 16320, so the last chunk is capped at 16382 - 16320 = 62 bytes. That
      // leaves segpos at 16383, and the packet length segpos + 1 equals bufferSize.
      byte[] segment = new byte[bufferSize - 1];
      int segnum = 1;
      int ers = 0;
      int actualalloc = 63;
      bool fin = false;
      while (input != null && !fin) {
        int segpos = 0;
        for (int i0 = 0; i0 < (bufferSize - 1) / (actualalloc + 1) + 1; ++i0) {
          byte[] chunk = new byte[(actualalloc < (bufferSize - 2) - segpos ? actualalloc : (bufferSize - 2) - segpos)];
          // A read of zero or fewer bytes ends the file. The segment filled so far is still sent
          // below before the outer loop stops.
          if ((ers = input.fe(chunk)) <= 0) {
            fin = true;
            break;
          }
          segment[segpos] = makeSubrecordHeader(false, false, ers);
          ++segpos;
          nsoftware.core.j2cs.ipe80j.a(chunk, 0, segment, segpos, ers);
          sentData.c(chunk, 0, ers);
          segpos += ers;//Increment the slot location for the next buffer
          totalSent += ers;//Total bytes sent in this transmission.
          ers = 0;
        }
        ipe80ho packet = new ipe80ho(new byte[segpos + 5]);
        packet.a((segpos + 1));//Segment length
        packet.a("D");//PI
        packet.a(segment, 0, segpos);
        fb(0, totalSent, ipe80ca.c);
        c(packet.atm);//Call method for sending a constructed buffer data.

        // After every credit packets, for example packets 5, 10 and so on when credit is 5, cy()
        // is called before more data is sent.
        if (segnum == credit) {
          cy();//Time to change directions!
          segnum = 1;
        } else {
          segnum++;
        }
      }//Loop
    } catch (System.Exception) {
      throw new ipe80e5(679, "Error sending files specified.");
    } finally {
      // The input stream is closed only when oa is true. A close failure is ignored so that it
      // does not replace an earlier error.
      if (oa)
        try {
          input.fg();
        } catch (System.IO.IOException) {}
      input = null;
    }

    a(0, (long)totalSent);
    sendCommand(10);//EndFile
  }

  /// <summary>
  /// Bit 7 marks the end of a record, bit 6 marks compression, and the low six bits hold the
  /// length. A 63-byte plain chunk gives 63. A length of 64 would wrap to 0, so callers keep chunks
  /// at 63 bytes or less.
  /// </summary>
  private byte makeSubrecordHeader(bool endOfRecord, bool compressed, int length) {
    int header = 0;
    header += endOfRecord ? 128 : 0;
    header += compressed ? 64 : 0;
    header += length & 63;
    return (byte) header;
  }

  private void sendCommand(int command) {
    // lb is built from the packet number before buildAndSendCommand increments it, and only when d
    // is nonzero.
    lb = ((ipe80e7) this).d != 0L ? new ipe80bw(packetNumber) : null;
    buildAndSendCommand(command, lb);
  }

  private void buildAndSendCommand(int command, ipe80bw info) {
    //Called before an outbound packet is sent
    packetNumber++;
    ipe80ho packet = null;
    try {
      // The count written first equals the bytes after the four-byte header, and each buffer is
      // that count plus four. For example, version 0 end-session is "F" plus "00", giving 3 in a
      // 7-byte buffer. Any failure, including a 202 thrown by padding, is rethrown as error 678.
      // An unlisted command number leaves packet null, so the send below fails and also surfaces
      // as 678.
      switch (command) {
      case 4://ssid
        packet = new ipe80ho(new byte[65]);
        packet.a(61);
        packet.a("X");
        switch (version) {
        case 0:
          packet.a("" + 1);
          break;
        case 1:
          packet.a("" + 2);
          break;
        case 2:
          packet.a("" + 4);
          break;
        case 3:
          packet.a("" + 5);
          break;
        }
        packet.a(padString(clientSsid, 25, "Client SSID code"));
        packet.a(padString(clientPassword, 8, "Client Password"));
        packet.a(padNumber(bufferSize, 5, "Data Exchange Buffer Size"));
        packet.a("B");
        packet.a("N");
        packet.a("N");
        packet.a("N");
        packet.a(padNumber(credit, 3, "Credit"));
        if (version != 3) {
          packet.a(padString("", 5, "Reserved"));
        } else {
          packet.a("N"); packet.a(padString("", 4, "Reserved"));
        }
        packet.a(padString(userData, 8, "User Data"));
        packet.a(ipe80ca.k);
        break;
      case 5://request virtual file transfer
        if (version != 3) {
          packet = new ipe80ho(new byte[132]);
          packet.a(128);
        } else {
          packet = new ipe80ho(new byte[169]);
          packet.a(165);
        }
        packet.a("H");
        packet.a(padString(virtualFile, 26, "Virtual Filename"));
        if (version == 2 || version == 3) {
          packet.a(padString("", 3, "Reserved"));
        } else if (version == 0 || version == 1) {
          packet.a(padString("", 9, "Reserved"));
        }
        packet.a(formatFileDate());
        packet.a(formatFileTime());
        packet.a(padString("", 8, "User Data"));
        packet.a(padString(serverSfid, 25, "Server SFID Code"));
        packet.a(padString(clientSfid, 25, "Client SFID Code"));
        packet.a("U");
        packet.a(padNumber(0, 5, "Maximum Record Size"));
        if (version != 3) {
          // FileLength is sent in units of 1024 bytes and rounded up by always adding one. For
          // example, 2048 bytes gives 3 and an empty file gives 1.
          packet.a(padNumber((int)(new nsoftware.core.j2cs.ipe80n(localFile).m() / 1024) + 1, 7, "FileLength"));
          packet.a(padNumber(0, 9, "Restart Position"));
        } else {
          packet.a(padNumber((int)(new nsoftware.core.j2cs.ipe80n(localFile).m() / 1024)+ 1, 13, "FileLength"));
          packet.a(padNumber((int)(new nsoftware.core.j2cs.ipe80n(localFile).m() / 1024)+ 1, 13, "FileLength"));
          packet.a(padNumber(0, 17, "Restart Position"));
          packet.a("00"); packet.a("00"); packet.a("0"); packet.a("0"); packet.a("N");
          packet.a(padNumber(0, 3, "Virtual File Description Length"));
          packet.a(padString("", 0, "Virtual File Description"));
        }
        break;
      case 14://isready
        packet = new ipe80ho(new byte[5]);
        packet.a(1);
        packet.a("R");
        break;
      case 9://close connection
        packet = new ipe80ho(new byte[7]);
        packet.a(3);
        packet.a("C");
        packet.a(padString("", 2, "Reserved"));
        break;
      case 6://start file accepted
        if (version != 3) {
          packet = new ipe80ho(new byte[14]);
          packet.a(10);
          packet.a("2");
          packet.a(padNumber(0, 9, ""));
        } else {
          packet = new ipe80ho(new byte[22]);
          packet.a(18);
          packet.a("2");
          packet.a(padNumber(0, 17, ""));
        }
        break;
      case 7://start file rejected
        packet = new ipe80ho(new byte[8]);
        packet.a(4);
        packet.a("3");
        packet.a("99");// unspecified error
        packet.a("Y");
        break;
      case 16://received file failed
      case 12://end file rejected
        packet = new ipe80ho(new byte[7]);
        packet.a(3);
        packet.a("5");
        packet.a(padNumber(99, 2, ""));
        break;
      case 11://end file accepted
        packet = new ipe80ho(new byte[6]);
        packet.a(2);
        packet.a("4");
        packet.a("Y");
        break;
      case 10://end file
        if (version != 3) {
          packet = new ipe80ho(new byte[26]);
          packet.a(22);
          packet.a("T");
          packet.a(padNumber(0, 9, ""));
          packet.a(padNumber(totalSent, 12, "Total Sent"));
        } else {
          packet = new ipe80ho(new byte[39]);
          packet.a(35);
          packet.a("T");
          packet.a(padNumber(0, 17, ""));
          packet.a(padNumber(totalSent, 17, "Total Sent"));
        }
        break;
        case 17://ready to receive
        packet = new ipe80ho(new byte[5]);
        packet.a(1);
        packet.a("P");
        break;
      case 13://end session
        if (version == 3) {
          packet = new ipe80ho(new byte[11]);
          packet.a(7);
          packet.a("F");
          packet.a("00");
          packet.a(padNumber(0, 3, ""));
          packet.a(ipe80ca.k);
        } else if (version == 0) {
          packet = new ipe80ho(new byte[7]);
          packet.a(3);
          packet.a("F");
          packet.a("00");
        } else {
          packet = new ipe80ho(new byte[8]);
          packet.a(4);
          packet.a("F");
          packet.a("00");
          packet.a(ipe80ca.k);
        }
        break;
        case 15://end to end response
          packet = new ipe80ho(new byte[110]);
          packet.a(106);
          packet.a("E");
          packet.a(padString(virtualFileName, 26, "Virtual File Name"));
          // The reserved width follows the stored date and time: 3 characters when they total 18
          // (the long form), otherwise 9. This keeps the packet at the fixed size of 106.
          if ((version == 2 || version == 3) && ((virtualFileDate + virtualFileTime).Length == 18)) {
            packet.a(padString("", 3, "Reserved"));
          } else {
            packet.a(padString("", 9, "Reserved"));
          }
          packet.a(padString(virtualFileDate, virtualFileDate.Length == 8 ? 8 : 6, "Virtual File Date"));
          packet.a(padString(virtualFileTime, virtualFileTime.Length == 10 ? 10 : 6, "Virtual File Time"));
          packet.a(padString("", 8, "User Data"));
          packet.a(padString(serverSfid, 25, "Server SFID Code"));
          packet.a(padString(clientSfid, 25, "Client SFID Code"));
          break;
      }
      d(packet.atm);
    } catch (System.Exception exc) {
      throw new ipe80e5(678, "Error building packet to send: " + ipe80e5.c(exc));
    }
  }

  /// <summary>
  /// Left-pads with zeros, so 5 at width 3 becomes "005". A value with more characters than count,
  /// counting a minus sign, raises error 202.
  /// </summary>
  private string padNumber(int number, int count, string label) {
    string result = "" + number;
    if (result.Length > count) {
      throw new ipe80e5(202, label + " value is too large.");
    }
    while (result.Length < count) {
      result = ("0" + result);
    }
    return result;
  }

  /// <summary>
  /// Right-pads with spaces to exactly count characters. Longer input raises error 202 instead of
  /// being truncated.
  /// </summary>
  private string padString(string _str, int count, string label) {
    string result = "" + _str;
    if (result.Length > count) {
      throw new ipe80e5(202, label + " is too long.  Must be no larger than " + count + " characters.");
    }
    while (result.Length < count) {
      result += " ";
    }
    return result;
  }

  private void processStartSession() {
    // Reads the wire version at offset 5. A value other than 1, 2, 4 or 5 leaves version
    // unchanged.
    switch (int.Parse(ipe80ic.a(base.e, 5, 6).Trim())) {
    case 1:
      version = 0;
      break;
    case 2:
      version = 1;
      break;
    case 4:
      version = 2;
      break;
    case 5:
      version = 3;
      break;
    }
    string ssid = ipe80ic.a(base.e, 6, 31).Trim();
    // The SSID and password returned by the server must match the values set through a() and b().
    // Surrounding spaces are trimmed first.
    if (!serverSsid.Equals(ssid)) {
      throw new ipe80e5(672, "Server supplied an invalid SSID code.");
    }
    string password = ipe80ic.a(base.e, 31, 39).Trim();
    if (!serverPassword.Equals(password)) {
      throw new ipe80e5(674, "Server supplied an invalid password.");
    }
    bufferSize = int.Parse(ipe80ic.a(base.e, 39, 44).Trim());
    int serverCredit = int.Parse(ipe80ic.a(base.e, 48, 51));
    // The server may lower the credit but not raise it. With a client credit of 5, a server value
    // of 3 sets credit to 3, while 7 raises error 671.
    if (credit < serverCredit) {
      throw new ipe80e5(671, "OFTP protocol error.");
    }
    credit = serverCredit;
  }

  private void processStartFile() {
    // The field offsets depend on version. Date and time sit at 34 and 42 for versions 2 and 3,
    // and at 40 and 46 for versions 0 and 1.
    virtualFileName = ipe80ic.a(base.e, 5, 31).Trim();
    if (version == 2 || version == 3) {
      virtualFileDate = ipe80ic.a(base.e, 34, 42).Trim();
      virtualFileTime = ipe80ic.a(base.e, 42, 52).Trim();
    } else {
      virtualFileDate = ipe80ic.a(base.e, 40, 46).Trim();
      virtualFileTime = ipe80ic.a(base.e, 46, 52).Trim();
    }

    string fileUserData = ipe80ic.a(base.e, 52, 60).Trim();
    string destination = ipe80ic.a(base.e, 60, 85).Trim();
    // The SFIDs are checked crosswise: the destination must equal this client's SFID and the
    // originator must equal the server SFID.
    if (!clientSfid.Equals(destination)) {
      throw new ipe80e5(676, "Server returned an invalid client SFID code.");
    }

    string originator = ipe80ic.a(base.e, 85, 110).Trim();
    if (!serverSfid.Equals(originator)) {
      throw new ipe80e5(673, "Server supplied an invalid SFID code.");
    }

    string recordFormat = ipe80ic.a(base.e, 110, 111).Trim();
    string maxRecordSize = ipe80ic.a(base.e, 111, 116).Trim();
    string fileSize = ipe80ic.a(base.e, 116, 123).Trim();
    string remaining = ipe80ic.a(base.e, 123).Trim();
    // The local target is the download directory plus the cleaned virtual name. It falls back to
    // ipe80ca.e only when downloadDirectory is empty.
    localFiles[0] = downloadDirectory.Length > 0 ? downloadDirectory + am() : ipe80ca.e;
  }

  /// <summary>
  /// Keeps only letters, digits and the listed punctuation, so "A/B C.txt" becomes "ABC.txt". A
  /// name with none of these yields an empty string.
  /// </summary>
  public string am() {
    string result = "";
    for (int i = 0; i < virtualFileName.Length; ++i) {
       char ch = virtualFileName[i];
       if ((ch == '.') || (ch == '_') || (ch == '-') || (ch == '%') || (ch == '$') || (ch == '#') || (ch == '@') || (ch == ',') || (ch == ';')) {
         result = result + ch;
       } else if (char.IsLetterOrDigit(ch)) {
         result = result + ch;
       }
    }//for
    return result;
  }

  private void processStartFileAccepted() {
    string answer = ipe80ic.a(base.e, 5).Trim();
  }

  private void processEndFileAccepted() {
    string answer = ipe80ic.a(base.e, 5).Trim();
    // On a "Y" answer the client sends command 14 and handles the server's next reply before
    // returning.
    if (answer.Equals("Y")) {
      sendCommand(14); //is ready to receive a file.
      cy();
      handleResponse();
    }
  }

  private void processEndToEndResponse() {
    if (version == 3) {
      string fileName = ipe80ic.a(base.e, 5, 31).Trim();
      virtualFileDate = ipe80ic.a(base.e, 34, 42).Trim();
      virtualFileTime = ipe80ic.a(base.e, 42, 52).Trim();
      string responseUserData = ipe80ic.a(base.e, 52, 60).Trim();
      string destination = ipe80ic.a(base.e, 60, 85).Trim();
      string originator = ipe80ic.a(base.e, 85, 110).Trim();
      // Versions other than 3 are not parsed at all. The hash length is a two-byte big-endian
      // value at offset 110, so bytes 0x00 and 0x14 give 20. The signature length follows directly
      // after the hash.
      byte[] lengthBytes = ipe80ic.d(ipe80ic.a(base.e, 110, 112));
      int hashLength = 0;
      hashLength += (lengthBytes[0] & 255) << 8;
      hashLength += lengthBytes[1] & 255;
      string fileHash = ipe80ic.a(base.e, 112, 112 + hashLength);
      lengthBytes = ipe80ic.d(ipe80ic.a(base.e, 112 + hashLength, 112 + hashLength + 2));
      int signatureLength = 0;
      signatureLength += (lengthBytes[0] & 255) << 8;
      signatureLength += lengthBytes[1] & 255;
      string signature = ipe80ic.a(base.e, 112 + hashLength + 2, 112 + hashLength + 2 + signatureLength);
    }
  }

  private void checkSessionEnd() {
    if (version == 3) {
      // In version 3, the reason code at offset 5 is followed by a three-digit text length and
      // then the reason text. Codes 3, 4 and 9 map to errors 675, 677 and 201, and the other
      // listed codes map to 671. Unlisted codes fall through and only release the waiting loop.
      int reason = int.Parse(ipe80ic.a(base.e, 5, 7).Trim());
      int textLength = int.Parse(ipe80ic.a(base.e, 7, 10));
      string reasonText = ipe80ic.a(base.e, 10, 10 + textLength).Trim();
      switch (reason) {
      case 3://Illegal start station.
        throw new ipe80e5(675, reasonText);
      case 4://Security violation.
        throw new ipe80e5(677, reasonText);
      case 9://Session timeout - idle.
        throw new ipe80e5(201, reasonText);
      case 1:
      case 2:
      case 5:
      case 6:
      case 7:
      case 8:
      case 10:
      case 99://Protocol violation - other
        throw new ipe80e5(671, reasonText);
      default:
          break;
      }
    } else {
      switch (int.Parse(ipe80ic.a(base.e, 5, 7).Trim())) {
      case 3://Illegal start station.
        throw new ipe80e5(675, "Invalid client SSID code.");
      case 4://Security violation.
        throw new ipe80e5(677, "Invalid client password.");
      case 9://Session timeout - idle.
        throw new ipe80e5(201, "Timeout.");
      case 1:
      case 2:
      case 5:
      case 6:
      case 7:
      case 8:
      case 10:
      case 99://Protocol violation - other
        throw new ipe80e5(671, "Unspecified OFTP protocol error.");
      }
    }
    awaitingServer = false;
  }

  /// <summary>
  /// Returns the low six bits of the header byte, which is the data length of one subrecord, from 0
  /// to 63.
  /// </summary>
  private static int subrecordLength(byte[] header) {
    short first = (short)(header[0] & 255);
    return (byte) (first & 63);
  }

  private void receiveData() {
    // The transfer-start event is raised when no output is open and one of these holds: append is
    // set, the target path is empty, or h() on the target is false. If none of these holds, error
    // 681 is raised.
    if (outputFile == null && (append || !(localFiles[0].Length > 0) || !new nsoftware.core.j2cs.ipe80n(localFiles[0]).h())) {
      a(1, localFiles, virtualFileName, parseVirtualFileTimestamp());
    } else if (outputFile != null) { }
    else throw new ipe80e5(681, "Local file exists and overwrite is set to false.");


    segmentsReceived++;
    // Subrecords start after the four-byte header and the 'D' character. Each one is a header byte
    // followed by the number of data bytes it states.
    int pos = 5;
    byte[] bytes = dataBuffer.f();
    dataBuffer.c();
    while (pos < bytes.Length) {
        int length = subrecordLength(ipe80ic.h(bytes, pos, 1));
      pos++;
      writeReceivedData(bytes, pos, length);
      pos += length;
    }
    // After credit segments, a 'C' packet of 3 bytes ('C' plus two spaces) is sent directly and
    // the count restarts.
    if (segmentsReceived >= credit) {//If the client has reached its window, send credit
      try {
        ipe80ho packet = new ipe80ho(new byte[7]);
        packet.a(3);
        packet.a("C");
        packet.a(padString("", 2, "Reserved"));
        c(packet.atm);
        segmentsReceived = 0;
      } catch (System.Exception) {
        throw new ipe80e5(678, "Error sending packet.");
      }
    }
  }

  /// <summary>
  /// Closing the output and reporting bytesReceived happen before the lock object w is passed to
  /// ipe80fr.a. A failure in any of these steps becomes error 679.
  /// </summary>
  private void finishReceiving() {
    try {
      if (outputFile != null)
        outputFile.fg();
      outputFile = null;
      a(1, bytesReceived);
      ipe80fr.a(((ipe80ca)this).w);
    } catch (System.Exception) {
      throw new ipe80e5(679, "Error reading files specified.");
    }
  }

  /// <summary>
  /// The data event fires before the write. The output file is opened lazily on the first data, and
  /// only when a target path is set. With an empty path the bytes are reported but not written.
  /// </summary>
  private void writeReceivedData(byte[] data, int offset, int length) {
    try {
      bytesReceived += length;
      a(1, bytesReceived, data, offset, length);
      if (outputFile == null && localFiles[0].Length > 0) {
        outputFile = new nsoftware.core.j2cs.ipe80m(localFiles[0]);
      }
      if (outputFile != null) {
        outputFile.eu(data, offset, length);
      }

    } catch (System.Exception) {
      throw new ipe80e5(679, "Error reading files specified.");
    }
  }

  public override void fa(byte[] data, bool putBack) {
    inputBuffer.a(data);

    if (putBack) {
      inputBuffer.a(dg());
    }

    //Find length of a complete packet if possible.
    if (packetLength == 0 && inputBuffer.b() > 3) {
      packetLength = ipe80ic.e(inputBuffer.c(), 1, 3);
    }

    //Check for a data ('D') or end of file ('T') command
    if ((inputBuffer.b() > 4) && ((inputBuffer.b(4) == 'D') || (inputBuffer.b(4) == 'T')))
    {
      // Each complete 'D' packet is moved into dataBuffer, and the leftover bytes go back into
      // inputBuffer. A failure while handling one packet only sets receiveFailed, so the remaining
      // data is still drained.
      while ((inputBuffer.b() > 4) && (inputBuffer.b() >= packetLength) && (inputBuffer.b(4) == 'D')) {
        byte[] buffered = inputBuffer.c();
        inputBuffer.a();
        dataBuffer.a(buffered, 0, packetLength);
        inputBuffer.a(buffered, packetLength, buffered.Length - packetLength);
        try {
          receiveData();
        } catch (System.Exception) {
          receiveFailed = true;
        }

        if (inputBuffer.b() > 3) {
          packetLength = ipe80ic.e(inputBuffer.c(), 1, 3); //segment size
        } else {
          packetLength = 0;
        }
      }//while
      // The 'T' packet ends the file only when it is exactly what is left in the buffer. The
      // buffer is then cleared.
      if ((packetLength > 0) && (inputBuffer.b() == packetLength) && (inputBuffer.b(4) == 'T'))//finish
      {
        finishReceiving();//Finish receiving file
        fileReceived = true;
        awaitingServer = false;
        inputBuffer.a();
        packetLength = 0;
      }
    } else if (inputBuffer.b() == packetLength) {
      base.e = ipe80ic.a(inputBuffer.c());
      inputBuffer.a();
      packetLength = 0;
      w(false);
    } else if ((packetLength > 0) && (inputBuffer.b() > packetLength)) {
      ipe80ho packet = new ipe80ho();
      packet.a(inputBuffer.c(), 0, packetLength);
      packetLength = ipe80ic.e(packet.c(), 1, 3);
      if (packet.b() == packetLength) {
        base.e = ipe80ic.a(packet.c());
        inputBuffer.a(0, packetLength);//FIFO
        packetLength = 0;
        w(false);

      }
    }
    ipe80fr.a(((ipe80ca)this).w);
  }

  public virtual void a(int direction, string[] localPaths, string fileName, string fileTime) {
    // All three event methods forward to the owner only when no error is stored in t, so no events
    // follow a failure.
    if (((ipe80ca)this).t == null && owner != null) {
      owner.a(direction, localPaths, fileName, fileTime);
    }
  }
  public override void fb(int direction, long bytes, byte[] data) {
    if (((ipe80ca)this).t == null && owner != null) {
      owner.a(direction, bytes, data);
    }
  }
  public virtual void a(int direction, long bytes) {
    if (((ipe80ca)this).t == null && owner != null) {
      owner.a(direction, bytes);
    }
  }
  private static bool forwardSlashPaths = '/' == nsoftware.core.j2cs.ipe80n.a();
}
}

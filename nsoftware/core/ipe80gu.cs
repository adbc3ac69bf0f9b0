/*
 * Sends and stores AS3 messages, delegating most work to one ipe80fs helper (mAs3Helper) created
 * in the constructor, while mBodyFormatter writes the temporary and log files. The Do... callbacks
 * reach the parent only when it is an ipe80jf and are dropped otherwise. Several calls, such as
 * GetMDNFileSize and AddMDNToLog, first change the helper's in-data file, so their order relative
 * to other helper calls matters.
 */
using System;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal partial class ipe80gu : ipe80g8, ipe80h4, ipe80b4 {
    private ipe80fs mAs3Helper = null;
    private ipe80jf mEDIUberHelper = null;
    private bool mThreaded = false;
    private bool mQueuedForProcessing = false;

    /// <summary>
    /// Configures with "1.0", then sets the helper's in-buffer size to 2, its receive sequence to 3
    /// and its thread count from mThreadCount; any exception from these three steps is ignored.
    /// </summary>
    public ipe80gu(object parent, object owner) : base(new ipe80e8(), owner) {
      Config("1.0");
      mAs3Helper = new ipe80fs(this,owner);
      try {
						mAs3Helper.SetInBufferSize(2);
						((ipe80f2) mAs3Helper).SetReceiveThrumSequence(3);
                        SetThreadCount(((ipe80e7)this).mThreadCount);
      } catch (Exception e) {}

      // For any other parent mEDIUberHelper stays null, which turns every Do... forwarder into a
      // no-op.
      if (parent is ipe80jf) {
        mEDIUberHelper = (ipe80jf)parent;
      }
    } // constructor


	protected internal override string impGetMessage(ipe80gz msg) {
    return mAs3Helper.impGetMessage(msg);
	} // impGetMessage

	/// <summary>
	/// Assigns the AS3 header label names before delegating to base.impInit.
	/// </summary>
	protected internal override void impInit() {
		  fromLabel = "AS3-From";
		  toLabel = "AS3-To";
		  versionLabel = "AS3-Version";
      base.impInit();
    } // impInit

	/// <summary>
	/// Needs a non-empty file name, or it throws 901. The in-data file is deleted unless
	/// receive-thrum is enabled. This object becomes a body part only when messageBodyFormat is set
	/// and the formatter isn't overridden; with no format, the parts are cleared. The saved
	/// ".as3-mdn" file is read into memory and removed unless the formatter is overridden, and its
	/// bytes become the new body part; a read failure is reported as 902.
	/// </summary>
	public void SetMessageDataFile(string mdnFile) {
		if (mdnFile.Equals("")) {
			throw new ipe80e5(901, "You must specify a filename.");
		}

		mAs3Helper.SetInDataFile(mdnFile);
		if (!mAs3Helper.IsReceiveThrumEnabled()) {
			mAs3Helper.DeleteInDataFile();
		}

		if (!messageBodyFormat.Equals("")) {
			if (!mBodyFormatter.IsOverriden()) {
				mBodyFormatter.AddBodyPart(this);
			}
		} else {
			mBodyFormatter.ClearBodyParts();
		}
		String fileName = mBodyFormatter.Save(".as3-mdn");
		mAs3Helper.SetOutDataFile(fileName);
		mAs3Helper.UseOutDataFile();

		byte[] bytes = null;
		nsoftware.core.j2cs.ipe80i fis = null;
		try {
            nsoftware.core.j2cs.ipe80n file = new nsoftware.core.j2cs.ipe80n(fileName);
            fis = new nsoftware.core.j2cs.ipe80i(file);
            bytes = new byte[(int)file.GetLength()];
			fis.Read(bytes, 0, bytes.Length);

			if (!mBodyFormatter.IsOverriden()) {
				 (new nsoftware.core.j2cs.ipe80n(fileName)).Delete();
			}
		} catch (System.IO.IOException ioe) {
			throw new ipe80e5(902, "Could not read temporary file.");
		} finally {
			try {
				if (fis != null) {
					fis.Close();
				}
			} catch (System.IO.IOException ioe) {}
		}

		CreateBodyPart(new ipe80kj("", bytes));
	}

	/// <summary>
	/// Encodes the body, writes header text, separator and body into a temporary ".as3" file, then
	/// has the helper save it to fileName. Any ipe80e5 raised here, including 904 from the write,
	/// is logged with an "[AS3Sender] ERROR" line and rethrown. Unless the formatter is overridden
	/// it is also saved as ".log" and ".err" files. An empty fileName throws 903 before this
	/// handling starts.
	/// </summary>
	public void SaveMessageToFile(string fileName) {
		if (fileName.Equals("")) {
			throw new ipe80e5(903, "You must specify the remote filename.");
		}

		try {
			EncodeMessageBody();

			if (!mAs3Helper.IsReceiveThrumEnabled()) {
				DeleteInDataFile();
			}

			String fileName2 = mBodyFormatter.Save(".as3");
			nsoftware.core.j2cs.ipe80m fos = null;
			try {
				fos = new nsoftware.core.j2cs.ipe80m(fileName2);
				fos.Write(ipe80ic.ToBytes(headerText));
				fos.Write(ipe80ca.HeaderBodySeparator);
				fos.Write(bodyText);
				fos.Close();
			} catch (System.IO.IOException ioe) {
				throw new ipe80e5(904, "Could not write temporary file.");
			}

			// When SaveToFile runs, the out-data file is the temporary copy and the in-data file
			// is the caller's target name.
			mAs3Helper.SetOutDataFile(fileName2);
			mAs3Helper.SetInDataFile(fileName);
			mAs3Helper.SaveToFile();

			if (!mBodyFormatter.IsOverriden()) {
				 (new nsoftware.core.j2cs.ipe80n(fileName2)).Delete();
			}
		} catch (ipe80e5 ex) {
			log = log + "[AS3Sender] ERROR: " + ex.GetDescription() + "\r\n";
			if (!mBodyFormatter.IsOverriden()) {
				mBodyFormatter.Save(".log", "\r\n\r\nFAILURE: " + ex.GetDescription());
				mBodyFormatter.Save(".err", "FAILURE: " + ex.GetDescription());
			}
			throw ex;
		}
	}

        public void SetPostHeaders(string headers) {
            Config(headers);
        }
        public string GetPostHeaders() {
            return GetAllHeaders();
        }
        public void SetPostData(string data) {
            SetMessageBody(data);
        }
        /// <summary>
        /// The request-error, response-header and later Do... methods pass their arguments straight
        /// to mEDIUberHelper when one exists.
        /// </summary>
        public void DoRequestError(string data, int responseCode, string responseDescription) {
          if (mEDIUberHelper != null) {
            mEDIUberHelper.a(data, responseCode, responseDescription);
          }
        }
        public override void DoResponseHeader(int httpVersion, string header) {
          if (mEDIUberHelper != null) {
            mEDIUberHelper.a(httpVersion, header);
          }
        }
	public string GetLog() {
		return impGetLog();
	}
	public string GetStatusCode() {
		return impGetStatusCode();
	}
	public void SetConfig(string config) {
		impConfig(config);
	}

	// as3
	public void SetMDNFile(string fileName) {
		mAs3Helper.SetMDNInDataFile(fileName);
	}
	/// <summary>
	/// Switches the helper's in-data file to fileName before asking for the size, and that setting
	/// stays in place for later calls.
	/// </summary>
	public long GetMDNFileSize(string fileName) {
		mAs3Helper.SetInDataFile(fileName);
		return mAs3Helper.GetMDNInDataFileSize();
	}
	public string GetMDNFileName(string urlPathName) {
		mAs3Helper.SetInDataFile(urlPathName);
		return mAs3Helper.GetMDNInDataFile();
	}
	public string GetMDNFile() {
		return mAs3Helper.GetMDNInDataFile2();
	}
	public string GetMDNLog() {
		return mAs3Helper.GetMDNLog();
	}
	public void SetMDNData(string data) {
		mAs3Helper.SetMDNInData(data);
	}
	public void AddMDNToLog(string fileName) {
		mAs3Helper.SetInDataFile(fileName);
		mAs3Helper.AddMDNToLog();
	}
	public void AddMDNToMessageLog(string fileName) {
		mAs3Helper.SetInDataFile(fileName);
		mAs3Helper.AddMDNToMessageLog();
	}

	/// <summary>
	/// With mThreaded set, this only raises mQueuedForProcessing; otherwise the helper processes
	/// the message at once.
	/// </summary>
	public void ProcessInboundMessage() {
		if (mThreaded) {
			mQueuedForProcessing = true;
		} else {
			mAs3Helper.ProcessInboundMessage();
		}
	}
	public void DispatchMDNSentNotification() {
		mAs3Helper.DispatchMDNSent();
	}
	public void Store(string messageId) {
		mAs3Helper.Store(messageId);
	}
	public void DeleteInDataFile() {
		mAs3Helper.DeleteInDataFile();
	}
	/// <summary>
	/// Reports whether receive-thrum is enabled on the helper.
	/// </summary>
	public bool GetMDNPosted() {
		return mAs3Helper.IsReceiveThrumEnabled();
	}
	public void SetSaveMessage(bool value) {
		mAs3Helper.SetSaveMessage(value);
	}
	public string GetMDNText() {
		return mAs3Helper.GetMDNText();
	}
	public void SetMessageId(string value) {
		mAs3Helper.SetMessageId(value);
	}
	public string GetAS3Data() {
		return mAs3Helper.GetInData();
	}
	public void SetMDNId(string value) {
		mAs3Helper.SetMDNId(value);
	}
	public string GetMessageId() {
		return mAs3Helper.GetMessageId();
	}
	public void SetOutAS3Data(string value) {
		mAs3Helper.SetOutAS3Data(value);
	}
	public int GetReceiveThrumSequence() {
		return mAs3Helper.GetReceiveThrumSequence();
	}
	public void SetSendThrumSequence(int seq) {
		((ipe80f2) mAs3Helper).SetSendThrumSequence(seq);
	}
	/// <summary>
	/// Virtual overrides can run before mAs3Helper is assigned, for example if called during base
	/// construction, so they skip the helper while it is null.
	/// </summary>
	public override void SetThreadCount(int c) {
		if (mAs3Helper != null) {
			mAs3Helper.SetThreadCount(c);
		}
	}

	/// <summary>
	/// Applies the setting to the base first, then to the helper when one exists.
	/// </summary>
	public override void SetSecure(bool value) {
      base.SetSecure(value);
		if (mAs3Helper != null) {
			mAs3Helper.SetSecure(value);
		}
	}
	public void DoMDNNotify(string msgId, string from, bool result, long previousState, string desc) {
		if (mEDIUberHelper != null) {
			mEDIUberHelper.a(msgId, from, result, previousState, desc);
		}
	}
	public void DoCertError(int errorCode) {
		if (mEDIUberHelper != null) {
			mEDIUberHelper.a(errorCode);
		}
	}
	public void DoPacketIn(int errorCode, string description) {
		if (mEDIUberHelper != null) {
			mEDIUberHelper.b(errorCode, description);
		}
	}
	public void DoPacketInEnd(int errorCode) {
		if (mEDIUberHelper != null) {
			mEDIUberHelper.b(errorCode);
		}
	}
	public void DoStartTransactionMDNReceived(int doNotUse, long seq, int count, byte[] MDNData) {
		if (mEDIUberHelper != null) {
			mEDIUberHelper.a(doNotUse, seq, count, MDNData);
		}
	}
	public void DoChangedStatusMDNSent(string info) {
		if (mEDIUberHelper != null) {
			mEDIUberHelper.a(info);
		}
	}
	public void DoRetrieveIn(byte[] dataOut, string contentType, string contentTransferEncoding, string contentDisposition, bool[] retrieveInReturn) {
		if (mEDIUberHelper != null) {
			mEDIUberHelper.a(dataOut, contentType, contentTransferEncoding, contentDisposition, retrieveInReturn);
		}
	}

	public void SetDecryptionProcessor(ipe80hs processor) {
		if (mAs3Helper != null) {
			mAs3Helper.SetDecryptionProcessor(processor);
		}
	}
	/// <summary>
	/// Returns null when there is no helper.
	/// </summary>
	public ipe80hs GetDecryptionProcessor() {
		return (mAs3Helper != null) ? mAs3Helper.GetDecryptionProcessor() : null;
	}

	public void SetThrowAS3SignatureException(bool doThrow) {
		if (mAs3Helper != null) {
			mAs3Helper.SetThrowAS3SignatureException(doThrow);
		}
	}

	public bool SupportsMDN() {
		return mAs3Helper.SupportsMDN();
	}
	public void SetMurlClientAuthentication(ipe80jr murl) {
		((ipe80f2) mAs3Helper).SetMurlClientAuthentication(murl);
	}
	public ipe80jr GetMurlClientAuthentication() {
		return mAs3Helper.GetMurlClientAuthentication();
	}
	public void SetMurlResend(ipe80jr murl) {
		mAs3Helper.SetMurlResend(murl);
	}
	public ipe80jr GetMurlResend() {
		return mAs3Helper.GetMurlResend();
    }
	public int GetSendThrumSequence() {
		return mAs3Helper.GetSendThrumSequence();
	}
	public void SetReceiveThrumSequence(int seq) {
		((ipe80f2) mAs3Helper).SetReceiveThrumSequence(seq);
	}
  }
}

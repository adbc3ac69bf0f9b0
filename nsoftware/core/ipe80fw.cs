/*
 * Open expands the message's directory template, creates that directory and reserves a unique
 * timestamped ".log" file. It keeps that file's path without ".log" in mLogDir, and the Write
 * overloads use it as a prefix for each file name they write. While mLogDir is empty the instance
 * counts as closed and every Write returns without doing anything; Close empties it again.
 */
using System;
using nsoftware.core.j2cs;

namespace nsoftware.core {
  internal partial class ipe80fw
  {

		/// <summary>
		/// Static, so Open calls from every instance in the process serialize the existence check
		/// and the file creation and cannot pick the same name.
		/// </summary>
		private static object mLogLock = new object();
		public static string logTimeStampFormat = "yyyy-MM-dd-HH-mm-ss-fff";

		public static string DefaultLogTimeStampFormat()
		{
			return ipe80bd.FormatNow(logTimeStampFormat);
		}

		public static string DefaultLogFormat()
		{
			return ipe80bd.FormatNow("");
		}

		private string mLogExtension = "";
		private string mLogDir = "";

		public ipe80fw() {
		}

		public ipe80fw(string extension) {
			mLogExtension = extension;
		}

		public void Close() {
			mLogDir = "";
		}

		public bool IsOpen() {
			return mLogDir.Equals("") ? false : true;
		}

		public string GetCurrentLogDir() {
			return mLogDir;
		}

		public void Write(string fileName, string data) {
			if (mLogDir.Equals("")) return;

			Write(fileName, ipe80ic.ToBytes(data));
		}

		protected internal void Write(string fileName, byte[] data) {
			if (mLogDir.Equals("") || (data == null) || (data.Length == 0)) return;

			Write(fileName, data, 0, data.Length);
		}

		/// <summary>
		/// Returns silently on an empty prefix, null data, an offset past the end or a non-positive
		/// length. Otherwise it clamps the length: 10 bytes with offset 8 and length 5 write 2
		/// bytes. Write failures are rethrown as code 701, and errors from closing are ignored.
		/// </summary>
		protected internal void Write(string fileName, byte[] data, int offset, int length) {
			if (mLogDir.Equals("") || (data == null) || offset >= data.Length || length <= 0) return;

			length = System.Math.Min(data.Length-offset, length);

			nsoftware.core.j2cs.ipe80m fos = null;
			try {
				fos = new nsoftware.core.j2cs.ipe80m(mLogDir + fileName, true);
				fos.Write(data, offset, length);
			} catch (Exception e) {
				string S = "Unable to write log file " + mLogDir + ": " + ipe80e5.GetMessage(e);
				throw new ipe80e5(701, S);
			} finally {
				if (fos != null) {
					try {
						fos.Close();
					} catch (Exception e) {}
				}
			}
		}

		public void Open(ipe80bo outMessage) {
			string outDir = GetFinalOutgoingLogDir(outMessage);
			try {
				outDir = new nsoftware.core.j2cs.ipe80n(outDir).GetAbsolutePath();
				if (!outDir.EndsWith("" + nsoftware.core.j2cs.ipe80n.Separator())) {
					outDir = outDir + nsoftware.core.j2cs.ipe80n.Separator();
				}
				nsoftware.core.j2cs.ipe80n logDirFile = new nsoftware.core.j2cs.ipe80n(outDir);
				logDirFile.Mkdirs();
			} catch (Exception e) {
				String S = "Cannot create log directory \"" + outDir + "\": " + ipe80e5.GetMessage(e);
				throw new ipe80e5(701, S);
			}

			// fileSpec is the directory plus the current timestamp plus the extension; ".log" is
			// added only when probing and creating the file, not to what mLogDir keeps.
			String fileSpec = outDir + DefaultLogTimeStampFormat() + mLogExtension;

			object _lock;
			System.Threading.Monitor.Enter(_lock = mLogLock);
			try {
				nsoftware.core.j2cs.ipe80n testFile = new nsoftware.core.j2cs.ipe80n(fileSpec + ".log");
				if (testFile.Exists()) {
					int i;
                      // Tries suffixes -2 through -2000. If name.log and name-2.log both exist, i
                      // stops at 3 and mLogDir ends in -3; if all of them exist, i ends at 2001,
                      // testFile still exists, and 701 is thrown.
                      for (i = 2; i <= 2000; ++i) {
                    testFile = new nsoftware.core.j2cs.ipe80n(fileSpec + "-" + i + ".log");
						if (!testFile.Exists()) break;
					}

					if (testFile.Exists()) {
						String S = "Cannot create log file in directory \"" + outDir + "\": too many duplicate logs detected.";
						throw new ipe80e5(701, S);
					}
					fileSpec = fileSpec + "-" + i;
				}

				try { testFile.CreateNewFile(); } catch (System.IO.IOException ioe) {
					String S = "Cannot create log file in directory \"" + outDir + "\": " + ipe80e5.GetMessage(ioe);
					throw new ipe80e5(701, S);
				}
			} finally {
				System.Threading.Monitor.Exit(_lock);
			}
			mLogDir = fileSpec;
		}

		/// <summary>
		/// With a log already open, appends logDir to the open prefix; otherwise it builds a
		/// timestamped name in the system temp directory.
		/// </summary>
		public string GetFinalOutgoingLogDir(string logDir) {
			if (!mLogDir.Equals("")) {
				return mLogDir + logDir;
			}

			return System.IO.Path.Combine(System.IO.Path.GetTempPath(), DefaultLogTimeStampFormat() + logDir);
		}

		/// <summary>
		/// Expands %macro% tokens in outMessage.ec(). Timestamp, Date (both case-insensitive) and
		/// date:FORMAT become the current time in the matching format, so "logs/%Date%" becomes
		/// "logs/" plus today's date as yyyy-MM-dd. Any other name is offered to outMessage.em and
		/// is kept literally as %name% if that returns false; the result goes to outMessage.ed
		/// before it is returned.
		/// </summary>
		private string GetFinalOutgoingLogDir(ipe80bo outMessage) {
			nsoftware.core.j2cs.ipe80e logDir = new nsoftware.core.j2cs.ipe80e();
			nsoftware.core.j2cs.ipe80e field = new nsoftware.core.j2cs.ipe80e();

			bool macroMode = false;
			string S = outMessage.ec();
			char[] logDirFormat = S.ToCharArray();
			for (int i = 0; i < logDirFormat.Length; i++) {
				char chr = logDirFormat[i];
				if (macroMode) {
					if ('%' == chr) {
						macroMode = false;
						String fieldValue = field.Value();
						field.SetLength(0);
						if (ipe80ic.EqualsIgnoreCase(fieldValue, "Timestamp")) {
							logDir.Append(DefaultLogTimeStampFormat());
						}
						else if(ipe80ic.EqualsIgnoreCase(fieldValue, "Date")) {
							logDir.Append(ipe80bd.FormatNow("yyyy-MM-dd"));
						} else if (fieldValue.ToLower().StartsWith("date:")) {
							string dateFormat = ipe80ic.Substring(fieldValue, 5);
							logDir.Append(ipe80bd.FormatNow(dateFormat));
						}	else {
							if (!outMessage.em(logDir, fieldValue))
								logDir.Append("%" + fieldValue + "%");
						}
					} else {
						field.Append(chr);
					}
				} else {
					if ('%' == chr) {
						macroMode = true;
					} else {
						logDir.Append(chr);
					}
				}
			}
			// An unclosed macro such as "a%b" is copied without its percent sign, giving "ab".
			if (field.Length() > 0) {
				logDir.Append(field.Value());
			}
			S = logDir.Value();
			outMessage.ed(S);
			return S;
		}
	}
}

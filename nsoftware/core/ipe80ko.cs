/*
 * Models a delivery header as nine ipe80jl buffers. GenerateHeader writes them as indented tags
 * with CRLF line ends, and ResetModel reads them back from a loaded header through the path-based
 * SetValue and GetValue of ipe80ek. Each setter marks the header for regeneration. Both domains
 * accept only "DUNS" when read and are forced to it when written.
 */
using System;

namespace nsoftware.core {
	internal class ipe80ko : ipe80ek {
		private ipe80jl deliveryApproval = new ipe80jl();
		private ipe80jl messageDateTime = new ipe80jl();
		private ipe80jl messageReceiverDomain = new ipe80jl();
		private ipe80jl messageReceiverDomainID = new ipe80jl();
		private ipe80jl messageReceiverLocationID = new ipe80jl();
		private ipe80jl messageSenderDomain = new ipe80jl();
		private ipe80jl messageSenderDomainID = new ipe80jl();
		private ipe80jl messageSenderLocationID = new ipe80jl();
		private ipe80jl messageTracker = new ipe80jl();

		public ipe80ko(object owner) : base (owner, "Delivery") {
			SetDefaultValues();
		}

		/// <summary>
		/// Secure transport defaults to "Yes" and both domains to "DUNS", with the other fields
		/// empty; an ipe80e5 from any setter is swallowed, and SetInitialized still runs.
		/// </summary>
		protected internal void SetDefaultValues() {
			try {
				SetSecureTransport(true);
				SetMessageDateTime(ipe80ca.EmptyString);
				SetMessageReceiverDomain("DUNS");
				SetMessageReceiverDomainID(ipe80ca.EmptyString);
				SetMessageReceiverLocationID(ipe80ca.EmptyString);
				SetMessageSenderDomain("DUNS");
				SetMessageSenderDomainID(ipe80ca.EmptyString);
				SetMessageSenderLocationID(ipe80ca.EmptyString);
				SetTrackingID(ipe80ca.EmptyString);
			} catch(ipe80e5 e) {
			} finally {
				SetInitialized();
			}
		}

		protected internal override string GenerateHeader() {
			ipe80jl sb = new ipe80jl();
			// Both domains are overwritten with "DUNS" before writing, so no other value set
			// through the domain setters reaches the output.
			SetValue(messageReceiverDomain, "DUNS");
			SetValue(messageSenderDomain, "DUNS");
			WriteBeginTag(sb, "DeliveryHeader", 0, true);
			WriteValue(sb, "isSecureTransportRequired", "AffirmationIndicator", deliveryApproval, 2);
			// At level 1 this produces two spaces, <messageDateTime> and CRLF; then four spaces,
			// <DateTimeStamp>value</DateTimeStamp> and CRLF; then two spaces, </messageDateTime>
			// and CRLF.
			WriteValue(sb, "messageDateTime", "DateTimeStamp", messageDateTime, 1);
			WriteMessageReceiverSenderElements("messageReceiverIdentification", sb, messageReceiverDomain, messageReceiverDomainID, messageReceiverLocationID);
			WriteMessageReceiverSenderElements("messageSenderIdentification", sb, messageSenderDomain, messageSenderDomainID, messageSenderLocationID);
			WriteValue(sb, "messageTrackingID", "InstanceIdentifier", messageTracker, 1);
			// At level 0 the closing tag gets no trailing CRLF, because WriteEndTag adds one only
			// above level zero.
			WriteEndTag(sb, "DeliveryHeader", 0);
			return sb.Value();
		}

		/// <summary>
		/// The domain and locationID elements are left out when their buffers are empty, but
		/// GlobalBusinessIdentifier is always written, even when empty.
		/// </summary>
		private void WriteMessageReceiverSenderElements(String tagname, ipe80jl sb, ipe80jl domain, ipe80jl domainID, ipe80jl locationID) {
			WriteBeginTag(sb, tagname, 1, true);
            WriteBeginTag(sb, "PartnerIdentification", 2, true);
			if (domain.Length() > 0) WriteValue(sb, "domain", "FreeFormText", domain, 3);
			WriteValue(sb, "GlobalBusinessIdentifier", domainID, 3);
			if (locationID.Length() > 0) WriteValue(sb, "locationID", "Value", locationID, 3);
			WriteEndTag(sb, "PartnerIdentification", 2);
			WriteEndTag(sb, tagname, 1);
		}

		/// <summary>
		/// A missing required field throws 3007 with "Delivery header is missing the required
		/// field", and a domain other than "DUNS" throws 3008. Keep the calls in this order, since
		/// the relative paths such as ".." and "../.." passed between reads depend on the lookups
		/// made before them.
		/// </summary>
		protected internal override void ResetModel() {
			GetValue(deliveryApproval, "/DeliveryHeader/isSecureTransportRequired/AffirmationIndicator", true);
			GetValue(messageDateTime, "/DeliveryHeader/messageDateTime/DateTimeStamp", "../..", true);
			ResetMessageReceiverSenderModel("messageReceiverIdentification", messageReceiverDomain, messageReceiverDomainID, messageReceiverLocationID);
			if (!messageReceiverDomain.ValueEquals("DUNS")) {
				throw new ipe80e5(3008, "Unknown value for message receiver domain.");
			}
			ResetMessageReceiverSenderModel("messageSenderIdentification", messageSenderDomain, messageSenderDomainID, messageSenderLocationID);
			if (!messageSenderDomain.ValueEquals("DUNS")) {
				throw new ipe80e5(3008, "Unknown value for message sender domain.");
			}
			GetValue(messageTracker, "/DeliveryHeader/messageTrackingID/InstanceIdentifier", true);
		}

		/// <summary>
		/// Descends into prefix/PartnerIdentification. A missing domain element falls back to
		/// "DUNS" instead of failing, GlobalBusinessIdentifier is required and locationID is
		/// optional, and the closing "../.." steps back out before the next section is read.
		/// </summary>
		private void ResetMessageReceiverSenderModel(string prefix, ipe80jl domain, ipe80jl domainID, ipe80jl locationID) {
			SetValue(prefix + "/PartnerIdentification", true);
			if (SetValue("domain", false))
				GetValue(domain, "FreeFormText/", "../..", true);
			else
				domain.Replace("DUNS");
			GetValue(domainID, "GlobalBusinessIdentifier", "..",	true);
            if (SetValue("locationID", false))
				GetValue(locationID, "Value/", "../..", true);
		    SetValue("../..", true);
		}

		/// <summary>
		/// True only when the stored text starts with "Yes"; an empty buffer gives false.
		/// </summary>
		public bool GetSecureTransport() {
			return GetBoolean(deliveryApproval);
		}

		public string GetMessageDateTime() {
			return messageDateTime.Value();
		}

		public string GetMessageReceiverDomainID() {
			return messageReceiverDomainID.Value();
		}

		public string GetMessageReceiverLocationID() {
			return messageReceiverLocationID.Value();
		}

		public string GetMessageSenderDomainID() {
			return messageSenderDomainID.Value();
		}

		public string GetMessageSenderLocationID() {
			return messageSenderLocationID.Value();
		}

		public string GetMessageTracker() {
			return messageTracker.Value();
		}

		public void SetSecureTransport(bool S) {
			SetBoolean(deliveryApproval, S);
		}

		public void SetMessageDateTime(string S) {
			SetValue(messageDateTime, S);
		}

		public void SetMessageReceiverDomainID(string S) {
			SetValue(messageReceiverDomainID, S);
		}

		public void SetMessageReceiverDomain(string S) {
			SetValue(messageReceiverDomain, S);
		}

		public void SetMessageReceiverLocationID(string S) {
			SetValue(messageReceiverLocationID, S);
		}

		public void SetMessageSenderDomainID(string S) {
			SetValue(messageSenderDomainID, S);
		}

		public void SetMessageSenderDomain(string S) {
			SetValue(messageSenderDomain, S);
		}

		public void SetMessageSenderLocationID(string S) {
			SetValue(messageSenderLocationID, S);
		}

		public void SetTrackingID(string S) {
			SetValue(messageTracker, S);
		}
	} // AS3Header
}

namespace nsoftware.IPWorksEDI {
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Web;
	using System.Windows.Forms;
	using nsoftware.core;
	/// <summary>
	///   The RNIFReceiver component is used to receive RosettaNet Implementation Framework (RNIF) messages.
	/// </summary>
	/// <remarks>
	///   The RNIFReceiver component is used to receive RosettaNet PIP messages.
	///   <para>
	///	 RosettaNet is an organization that develops technical business-process standards vertical to the electronics and high-technology supply chains. RNIF is the
	///	 RosettaNet Implementation Framework, which is used in defining and implementing PIPs (Partner Interface Process). PIPs are XML based messages which
	///	 provide a way of communicating business transaction data and transaction-management capabilities to businesses and their business systems.
	///   </para>
	/// </remarks>
	[DefaultEvent("OnToService")]
	[LicenseProvider(typeof(RnifreceiverExtraValues))]
	public class Rnifreceiver : System.ComponentModel.Component, IIPWorksEDIRnifreceiver
	{
		/// <summary>
		/// The same key object must be passed to LockContext and UnlockContext. It is static so
		/// that every instance locks and unlocks the license context with one shared key.
		/// </summary>
		private static readonly object licenseManagerLock = new object();
		
		/// <summary>
		/// The wrapped implementation. Every property and method below delegates to it, and Dispose
		/// releases it.
		/// </summary>
		internal IPEDIRnifreceiver obj;

		private String rtk;
		private License lob = null;

		private Control invoker = null;
		
		#region Internals

		/// <summary>
		/// HttpContext.Current is read in its own method so that GetHttpContext can catch any
		/// failure from touching System.Web in one place.
		/// </summary>
		private static Object GetHttpContextBase()
		{
			return HttpContext.Current;
		}

		/// <summary>
		/// Any exception is reported as null, so the constructor treats it the same as having no
		/// current web request.
		/// </summary>
		private static Object GetHttpContext()
		{
			try 
			{ 
				return GetHttpContextBase(); 
			} 
			catch (Exception)
			{ 
				return null; 
			}
		}
		#endregion
		
		/// <summary>
		/// Used when the component is created outside a designer container; passing null skips
		/// container registration.
		/// </summary>
		public Rnifreceiver() : this(null)
		{
		}

		/// <summary>
		/// Once true, the public methods skip the per-call check through FC. It is set in the
		/// constructor only when the runtime is already licensed. Otherwise it is set by the first
		/// method call whose check returns without throwing.
		/// </summary>
		private bool rtk_pass = false;

		/// <summary>
		/// Order matters here. First the component is registered with the container, then the
		/// wrapped object is created and given its defaults, and only then is the license
		/// validated.
		/// </summary>
		public Rnifreceiver(System.ComponentModel.IContainer container)
		{
	
			if(container != null)
			{
				container.Add(this);
			}

	
			try
			{
				// An IPWorksEDIException from creating or initialising the wrapped object is
				// swallowed here, so construction still continues to the license check.
				obj = new IPEDIRnifreceiver(this, this);

				// These defaults match the DefaultValue attributes on the matching properties. The
				// designer compares against those attributes when deciding what to serialize, so a
				// value changed here without changing the attribute would be written into designer
				// code.
				obj.set_ActionCode("");
				obj.set_ActionMessage(false);
				obj.set_ActionMessageStandardName("");
				obj.set_ActionMessageStandardVersion("");
				obj.set_BusinessActivity("");
				obj.set_DeliveryHeaderXML("");
				// This is the only non-empty string default, matching DefaultValue("3DES") on
				// EncryptingAlgorithm.
				obj.set_EncryptingAlgorithm("3DES");
				obj.set_FromRole("");
				obj.set_FromService("");
				// GlobalUsageCode is stored as an int. The property casts it to
				// RnifreceiverGlobalUsageCodes.
				obj.set_GlobalUsageCode(0);
				obj.set_MessageDateTime("");
				obj.set_MessageReceiverId("");
				obj.set_MessageReceiverLocation("");
				obj.set_MessageSenderId("");
				obj.set_MessageSenderLocation("");
				obj.set_MessageTrackingId("");
				obj.set_OriginalActionCode("");
				obj.set_OriginalMessageStandardName("");
				obj.set_OriginalMessageStandardVersion("");
				obj.set_OriginalMessageTrackingId("");
				obj.set_PartnerId("");
				obj.set_PartnerKnown(false);
				obj.set_PartnerLocation("");
				obj.set_PartnerPIPBindingId("");
				obj.set_PartnerURL("");
				obj.set_PIPCode("");
				obj.set_PIPInstanceId("");
				obj.set_PIPVersion("");
				obj.set_PreambleHeaderXML("");
				obj.set_ReplyMessage(false);
				obj.set_SecureTransportRequired(false);
				obj.set_ServiceContent("");
				obj.set_ServiceHeaderXML("");
				obj.set_SignalCode("");
				obj.set_SignalMessage(false);
				obj.set_SignalVersion("");
				obj.set_StandardName("");
				obj.set_StandardVersion("");
				obj.set_ToRole("");
				obj.set_ToService("");
			}
			catch (IPWorksEDIException)
			{
				
			}


			// There are three paths. If the runtime is already licensed, there is no validation at
			// all. At runtime inside a web request, the process-wide license context is
			// temporarily swapped and any validation failure is ignored. In every other case the
			// standard LicenseManager.Validate is used, which throws a LicenseException when no
			// valid license is granted.
			if (IPEDIComponent.RuntimeLicensed()) {
				rtk_pass = true;
			} else	if (GetHttpContext() != null && System.ComponentModel.LicenseManager.CurrentContext.UsageMode.Equals(System.ComponentModel.LicenseUsageMode.Runtime)) {        
				Type licType;
				// LicenseManager.CurrentContext is shared by the whole process. Holding a monitor
				// on the LicenseManager type serializes this swap across threads, so two instances
				// built at once cannot restore each other's context.
				System.Threading.Monitor.Enter(licType = typeof(System.ComponentModel.LicenseManager));
				try {
					// The caller's context is kept so that it can be put back in the finally block
					// below.
					System.ComponentModel.LicenseContext licCtx = System.ComponentModel.LicenseManager.CurrentContext;
					try {
						System.ComponentModel.LicenseManager.CurrentContext = new RuntimeLicenseContext();
						// While locked, LicenseManager rejects any other attempt to replace
						// CurrentContext until UnlockContext is called with the same key.
						System.ComponentModel.LicenseManager.LockContext(licenseManagerLock);
						// The returned license is not kept on this path, so lob stays null and
						// MyDispose has nothing to release for it.
						System.ComponentModel.LicenseManager.Validate(typeof(Rnifreceiver), this);
					} 
					catch (Exception) {}
					finally {
						// UnlockContext must come before the restore. Setting CurrentContext while
						// the context is locked throws InvalidOperationException, which would
						// leave the swapped context in place for the rest of the process.
						System.ComponentModel.LicenseManager.UnlockContext(licenseManagerLock);
						System.ComponentModel.LicenseManager.CurrentContext = licCtx;
					}
				} finally { System.Threading.Monitor.Exit(licType); }
			} // if (GetHttpContext() ..
			else {
				// The granted license is kept so that MyDispose can release it. A LicenseException
				// here propagates out of the constructor.
				lob = System.ComponentModel.LicenseManager.Validate(typeof(Rnifreceiver), this);
			}
		}

		/// <summary>
		/// Releases the license first and then the wrapped object. Clearing lob means a second call
		/// never disposes the same license twice, but obj.Dispose runs on every call.
		/// </summary>
		private void MyDispose()
		{
			if (lob != null) {lob.Dispose(); lob = null;}
			obj.Dispose();
		}
		#region Runtime License

		/// <summary>Runtime license key (derived automatically from the development license).</summary>
		[Category("RNIFReceiver")]
		[Description("Runtime license key (derived automatically from the development license).")]
		[Browsable(false)]
		[DefaultValue("")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public string RuntimeLicense 
		{
			// The key is computed once and then cached. A non-empty value, whether set by the
			// caller or computed earlier, is returned without calling FC again.
			get { 
				if (rtk != null && rtk.Length > 0) return rtk;
				try {      
					int chk = 0;
					// Any failure while computing the key is swallowed and leaves rtk unchanged,
					// so the getter itself never throws.
					rtk = IPWorksEDI.FC(90, typeof(Rnifreceiver), ref chk); 
				}
				catch (Exception) {
				}
				// The getter never returns null; an uncomputed or cleared key reads as "".
				return rtk == null ? "" : rtk;
			}
			// A null or empty value is ignored and the previous key is kept. "-" is a reset: it is
			// non-empty, so it is first stored and then cleared to null, and the next get
			// recomputes the key. For example, setting "-" and then reading the property calls FC
			// again.
			set { 
				if (value != null && value.Length > 0)
					rtk = value;         
				if (value == "-")
					rtk = null;          
			}
		}
		#endregion
		#region IPWorksEDI Implementation

		// Destructors
		/// <summary>
		///   Destroys the RNIFReceiver instance
		/// </summary>
		protected override void Dispose(bool disposing) 
		{
			// MyDispose runs inside try so that base.Dispose still runs, and the component still
			// leaves its container, even when releasing the wrapped object throws.
			try 
			{
				this.MyDispose();			
			}
			finally 
			{
				base.Dispose(disposing);
			}
		}


		// Accessors
		[DefaultValue("IP*Works! EDI V8 - www.nsoftware.com")]
		[Description("Information about the component. Click to visit the product web page.")]
		[EditorAttribute(typeof(nsoftware.IPWorksEDI.AboutRnifreceiverTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[ParenthesizePropertyName(true)]
		public string About
		{
			// The setter is intentionally a no-op, so designer or serializer assignments to About
			// are accepted and then discarded.
			get { return @"IP*Works! EDI V8 [Build 3531]"; }
			set { }
		}


		/// <summary>
		///   If set to a valid Control, all event calls are synchronized through it.
		/// </summary>
		///
		/// <remarks>
		///   This property must be set to a valid Control object when calling any method of this class from a thread other
		///   than the original thread the object was created on.  That is, when calls to the object are scheduled and
		///   executed on a thread other than the original thread.  Failure to set InvokeThrough when calling methods from
		///   another thread will result in undefined behavior and may cause runtime exceptions under high loads.
		/// </remarks>
		[Description("If set to a valid Control, all event calls are synchronized through it.")]
		[Browsable(true)]
		[DefaultValue(null)]
		public Control InvokeThrough
		{
			// The control is only stored here. Any marshalling of event calls through it happens
			// outside this class.
			get { return invoker; }
			set { invoker = value; }
		}

		/// <summary>
		/// Gets or sets an object that can be used to synchronize access to this component.
		/// </summary>
		[Description("Gets or sets an object that can be used to synchronize access to this component.")]
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object SyncRoot
		{
			// Both get and set go straight to the wrapped object, so this wrapper holds no lock
			// object of its own.
			get { return obj.Sync; }
			set { obj.Sync = value; }
		}


		/// <summary>
		///   A collection of files attached to the current RNIF message.
		/// </summary>
		[Description("A collection of files attached to the current RNIF message.")]
		[Browsable(false)]
		[Category("RNIFReceiver")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RNIFAttachmentList Attachments
		{
			get {
				// A new list wrapper is built on every get. Hold the returned list rather than
				// reading the property repeatedly inside a loop.
				return new RNIFAttachmentList(obj.GetAttachments(), false);
			}
		}


		/// <summary>
		///   The encryption certificate.
		/// </summary>
		[Description("The encryption certificate.")]
		[Category("RNIFReceiver")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(true)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		public Certificate Certificate
		{
			get {			
				// The getter is not wrapped in try, so any exception from the wrapped object
				// reaches the caller untranslated.
				IPWorksEDI.IIPEDICertificate cert_instance = obj.GetCertificate();
				// A missing certificate reads as null, not as an empty Certificate. Each non-null
				// read builds a new wrapper, so two reads are never the same reference.
				return (cert_instance != null) ? new Certificate(cert_instance) : null;
			}
			set {
				// null is passed through as null so that the stored certificate can be cleared.
				// Errors from the wrapped object surface as IPWorksEDIRnifreceiverException.
				try { obj.SetCertificate(value == null ? null : value.Unwrap()); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}
		/// <summary>
		/// The designer finds this method by its name pattern. The certificate is serialized only
		/// when one is set. Each call goes through the getter and builds a throwaway wrapper.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeCertificate() 
		{
			return Certificate != null;
		}



		/// <summary>
		///   Specifies quality of service constraints for this message.
		/// </summary>
		[Description("Specifies quality of service constraints for this message.")]
		[Browsable(false)]
		[Category("RNIFReceiver")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public QOSSpecificationList QOSSpecifications
		{
			get {
				// Like Attachments, a new list wrapper is built on every get.
				return new QOSSpecificationList(obj.GetQOSSpecifications(), false);
			}
		}


		/// <summary>
		///   The encryption certificate of the recipient.
		/// </summary>
		[Description("The encryption certificate of the recipient.")]
		[Category("RNIFReceiver")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(true)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		public Certificate RecipientCert
		{
			get {			
				IPWorksEDI.IIPEDICertificate cert_instance = obj.GetRecipientCert();
				return (cert_instance != null) ? new Certificate(cert_instance) : null;
			}
			set {
				try { obj.SetRecipientCert(value == null ? null : value.Unwrap()); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}
		/// <summary>
		/// The designer finds this method by name. RecipientCert is serialized only when it is
		/// non-null.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeRecipientCert() 
		{
			return RecipientCert != null;
		}



		/// <summary>
		///   Your trading partner's signing certificate.
		/// </summary>
		[Description("Your trading partner's signing certificate.")]
		[Category("RNIFReceiver")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[Editor(typeof(CertificateUITypeEditor), typeof(UITypeEditor))]
		public Certificate SignerCert
		{
			get {			
				IPWorksEDI.IIPEDICertificate cert_instance = obj.GetSignerCert();
				return (cert_instance != null) ? new Certificate(cert_instance) : null;
			}
			set {
				try { obj.SetSignerCert(value == null ? null : value.Unwrap()); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}
		/// <summary>
		/// SignerCert is marked Hidden for serialization, yet this method still exists for the
		/// designer's name lookup.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		private bool ShouldSerializeSignerCert() 
		{
			return SignerCert != null;
		}


		/// <summary>
		///   The code for this action.
		/// </summary>
		/// <remarks>
		///   The code of the action.  This property only appears if ActionMessage is true.
		/// </remarks>
		[Description("The code for this action.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string ActionCode
		{
			get { 
				// The property getters call straight through with no exception translation. Only
				// the setters convert IPWorksEDIException into IPWorksEDIRnifreceiverException.
				return obj.get_ActionCode();
			}
			set { 
				// The value is handed on unchanged. Any check on it, null included, happens in the
				// wrapped object.
				try { obj.set_ActionCode(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   Whether or not this message is an action message.
		/// </summary>
		/// <remarks>
		///   If true, the action message fields can be accessed.
		/// </remarks>
		[Description("Whether or not this message is an action message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue(false)]
		public bool ActionMessage
		{
			get {
				return obj.get_ActionMessage();
			}
			set { 
				try { obj.set_ActionMessage(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The name of the standard used to create this action.
		/// </summary>
		/// <remarks>
		///   Name of the standard used to create this action.  This value will be populated only if ActionMessage is true.
		/// </remarks>
		[Description("The name of the standard used to create this action.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string ActionMessageStandardName
		{
			get { 
				return obj.get_ActionMessageStandardName();
			}
			set { 
				try { obj.set_ActionMessageStandardName(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The version of the standard used to create this action.
		/// </summary>
		/// <remarks>
		///   Version of the standard used to create this action.  This value will be populated only if ActionMessage is true.
		/// </remarks>
		[Description("The version of the standard used to create this action.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string ActionMessageStandardVersion
		{
			get { 
				return obj.get_ActionMessageStandardVersion();
			}
			set { 
				try { obj.set_ActionMessageStandardVersion(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// This property denotes the type of business activity.
		/// </summary>
		[Description("This property denotes the type of business activity.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string BusinessActivity
		{
			get { 
				return obj.get_BusinessActivity();
			}
			set { 
				try { obj.set_BusinessActivity(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The complete XML data from the Delivery Header
		/// </summary>
		/// <remarks>
		///   This property holds the complete XML data from the Delivery Header.
		/// </remarks>
		[Description("The complete XML data from the Delivery Header")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string DeliveryHeaderXML
		{
			get { 
				return obj.get_DeliveryHeaderXML();
			}
			set { 
				try { obj.set_DeliveryHeaderXML(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The algorithm used to encrypt the EDI data.
		/// </summary>
		[Description("The algorithm used to encrypt the EDI data.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("3DES")]
		public string EncryptingAlgorithm
		{
			get { 
				return obj.get_EncryptingAlgorithm();
			}
			set { 
				try { obj.set_EncryptingAlgorithm(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The encryption type for RNIF 2.0.
		/// </summary>
		[Description("The encryption type for RNIF 2.0.")]
		[Category("RNIFReceiver")]
		[Browsable(false)]
		[DefaultValue(RnifreceiverEncryptionTypes.etNoEncryption)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RnifreceiverEncryptionTypes EncryptionType
		{
			get {
				// The stored int is cast without a range check. A value outside
				// RnifreceiverEncryptionTypes comes back as an undefined enum value, not as an
				// error.
				return (RnifreceiverEncryptionTypes)obj.get_EncryptionType();
			}
			set { 
				// The enum is sent as its underlying int, so the member values of
				// RnifreceiverEncryptionTypes must stay in step with what the wrapped object
				// expects.
				try { obj.set_EncryptionType((int)value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// The business role of the entity that originated this message.
		/// </summary>
		[Description("The business role of the entity that originated this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string FromRole
		{
			get { 
				return obj.get_FromRole();
			}
			set { 
				try { obj.set_FromRole(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// The service that originated this message.
		/// </summary>
		[Description("The service that originated this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string FromService
		{
			get { 
				return obj.get_FromService();
			}
			set { 
				try { obj.set_FromService(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   A universal code describing basic usage for this message.
		/// </summary>
		[Description("A universal code describing basic usage for this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue(RnifreceiverGlobalUsageCodes.gucTest)]
		public RnifreceiverGlobalUsageCodes GlobalUsageCode
		{
			get {
				// The same unchecked int-to-enum cast applies here as for EncryptionType.
				return (RnifreceiverGlobalUsageCodes)obj.get_GlobalUsageCode();
			}
			set { 
				try { obj.set_GlobalUsageCode((int)value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}

		/// <summary>
		/// The time at which this message was sent.
		/// </summary>
		[Description("The time at which this message was sent.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string MessageDateTime
		{
			get { 
				return obj.get_MessageDateTime();
			}
			set { 
				try { obj.set_MessageDateTime(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Identity of the entity receiving this message.
		/// </summary>
		[Description("Identity of the entity receiving this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string MessageReceiverId
		{
			get { 
				return obj.get_MessageReceiverId();
			}
			set { 
				try { obj.set_MessageReceiverId(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Location of the entity receiving this message.
		/// </summary>
		[Description("Location of the entity receiving this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string MessageReceiverLocation
		{
			get { 
				return obj.get_MessageReceiverLocation();
			}
			set { 
				try { obj.set_MessageReceiverLocation(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Identity of the entity that sent this message.
		/// </summary>
		[Description("Identity of the entity that sent this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string MessageSenderId
		{
			get { 
				return obj.get_MessageSenderId();
			}
			set { 
				try { obj.set_MessageSenderId(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Location of the entity that sent this message.
		/// </summary>
		[Description("Location of the entity that sent this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string MessageSenderLocation
		{
			get { 
				return obj.get_MessageSenderLocation();
			}
			set { 
				try { obj.set_MessageSenderLocation(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Unique value that identifies this message.
		/// </summary>
		/// <remarks>	
		///   Tracking ID that uniquely identifies this message.
		/// </remarks>
		[Description("Unique value that identifies this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string MessageTrackingId
		{
			get { 
				return obj.get_MessageTrackingId();
			}
			set { 
				try { obj.set_MessageTrackingId(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// The action code of the original message.
		/// </summary>
		/// <remarks>	
		/// The OriginalActionCode property is used to set the action being responded to.
		/// </remarks>
		[Description("The action code of the original message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string OriginalActionCode
		{
			get { 
				return obj.get_OriginalActionCode();
			}
			set { 
				try { obj.set_OriginalActionCode(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The name of the standard used to create the original message.
		/// </summary>
		/// <remarks>
		///   Name of the standard used to create the original message.
		/// </remarks>
		[Description("The name of the standard used to create the original message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string OriginalMessageStandardName
		{
			get { 
				return obj.get_OriginalMessageStandardName();
			}
			set { 
				try { obj.set_OriginalMessageStandardName(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The version of the standard used to create the original message.
		/// </summary>
		/// <remarks>
		///   Version of the standard used to create the original message.
		/// </remarks>
		[Description("The version of the standard used to create the original message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string OriginalMessageStandardVersion
		{
			get { 
				return obj.get_OriginalMessageStandardVersion();
			}
			set { 
				try { obj.set_OriginalMessageStandardVersion(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Tracking identifier for the original message.
		/// </summary>
		/// <remarks>	
		///   The tracking ID of the original message.
		/// </remarks>
		[Description("Tracking identifier for the original message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string OriginalMessageTrackingId
		{
			get { 
				return obj.get_OriginalMessageTrackingId();
			}
			set { 
				try { obj.set_OriginalMessageTrackingId(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Identity of the partner.
		/// </summary>
		/// <remarks>	
		///   Identity of the partner.
		/// </remarks>
		[Description("Identity of the partner.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string PartnerId
		{
			get { 
				return obj.get_PartnerId();
			}
			set { 
				try { obj.set_PartnerId(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Whether or not the partner is known.
		/// </summary>
		/// <remarks>	
		///   Whether or not the partner is known.
		/// </remarks>
		[Description("Whether or not the partner is known.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue(false)]
		public bool PartnerKnown
		{
			get { 
				return obj.get_PartnerKnown();
			}
			set { 
				try { obj.set_PartnerKnown(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Location of the partner.
		/// </summary>
		/// <remarks>	
		///   Location of the partner.
		/// </remarks>
		[Description("Location of the partner.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string PartnerLocation
		{
			get { 
				return obj.get_PartnerLocation();
			}
			set { 
				try { obj.set_PartnerLocation(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The partner-defined PIP payload binding ID.
		/// </summary>
		/// <remarks>
		///   The partner-defined PIP payload binding ID specifies the version of the PIP payload (PIP Service Content) that the partner will process.
		/// </remarks>
		[Description("The partner-defined PIP payload binding ID.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string PartnerPIPBindingId
		{
			get { 
				return obj.get_PartnerPIPBindingId();
			}
			set { 
				try { obj.set_PartnerPIPBindingId(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// A URL to which replies must be sent if the partner is unknown.
		/// </summary>
		/// <remarks>	
		///   A URL to which replies must be sent if the partner is unknown.
		/// </remarks>
		[Description("A URL to which replies must be sent if the partner is unknown.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string PartnerURL
		{
			get { 
				return obj.get_PartnerURL();
			}
			set { 
				try { obj.set_PartnerURL(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// RosettaNet PIP code of this message.
		/// </summary>
		/// <remarks>	
		///   RosettaNet PIP code of this message.
		/// </remarks>
		[Description("RosettaNet PIP code of this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string PIPCode
		{
			get { 
				return obj.get_PIPCode();
			}
			set { 
				try { obj.set_PIPCode(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The ID of this PIP instance.
		/// </summary>
		/// <remarks>
		///   The ID of this PIP instance.
		/// </remarks>
		[Description("The ID of this PIP instance.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string PIPInstanceId
		{
			get { 
				return obj.get_PIPInstanceId();
			}
			set { 
				try { obj.set_PIPInstanceId(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// RosettaNet PIP version of this message.
		/// </summary>
		/// <remarks>	
		///   RosettaNet PIP version of this message.
		/// </remarks>
		[Description("RosettaNet PIP version of this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string PIPVersion
		{
			get { 
				return obj.get_PIPVersion();
			}
			set { 
				try { obj.set_PIPVersion(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The complete XML data from the Preamble Header.
		/// </summary>
		/// <remarks>
		///   This property holds the complete XML data from the Preamble Header.
		/// </remarks>
		[Description("The complete XML data from the Preamble Header.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string PreambleHeaderXML
		{
			get { 
				return obj.get_PreambleHeaderXML();
			}
			set { 
				try { obj.set_PreambleHeaderXML(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Whether or not this message is a reply to another message.
		/// </summary>
		/// <remarks>	
		///   Whether or not this message is a PIP (Partner Interface Process) reply to another PIP message.
		/// </remarks>
		[Description("Whether or not this message is a reply to another message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue(false)]
		public bool ReplyMessage
		{
			get {
				return obj.get_ReplyMessage();
			}
			set { 
				try { obj.set_ReplyMessage(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Requested response type. Available only in RNIF 2.0.
		/// </summary>
		/// <remarks>	
		///   This property contains the type of response expected for this message.
		/// </remarks>
		[Description("Requested response type. Available only in RNIF 2.0.")]
		[Category("RNIFReceiver")]
		[Browsable(false)]
		[DefaultValue(RnifreceiverResponseTypes.rtSync)]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RnifreceiverResponseTypes ResponseType
		{
			// There is no setter. The value is read-only through this class, and the attributes
			// hide it from the designer and from serialization.
			get { 
				return (RnifreceiverResponseTypes)obj.get_ResponseType();
			}
		}


		/// <summary>
		/// The RNIF Standard Version used to generate this message.
		/// </summary>
		[Description("The RNIF Standard Version used to generate this message.")]
		[Category("RNIFReceiver")]
		[Browsable(false)]
		[DefaultValue(RnifreceiverRNIFVersions.v1)]
		[ReadOnly(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RnifreceiverRNIFVersions RNIFVersion
		{
			get {
				// This property is read-only like ResponseType. The int from the wrapped object is
				// cast to RnifreceiverRNIFVersions without a range check.
				return (RnifreceiverRNIFVersions)obj.get_RNIFVersion();
			}
		}


		/// <summary>
		/// Indicates that security is required when forwarding this message.
		/// </summary>
		/// <remarks>	
		///   Indicates that secure transport is required during message forwarding.  This setting is only relevant when PartnerKnown is false.
		/// </remarks>
		[Description("Indicates that security is required when forwarding this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue(false)]
		public bool SecureTransportRequired
		{
			get {
				return obj.get_SecureTransportRequired();
			}
			set { 
				try { obj.set_SecureTransportRequired(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// The PIP message data.
		/// </summary>
		/// <remarks>	
		///   The PIP message data.
		/// </remarks>
		[Description("The PIP message data.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string ServiceContent
		{
			get { 
				return obj.get_ServiceContent();
			}
			set { 
				try { obj.set_ServiceContent(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The complete XML data from the Service Header.
		/// </summary>
		/// <remarks>
		///   This property holds the complete XML data from the Service Header.
		/// </remarks>
		[Description("The complete XML data from the Service Header.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string ServiceHeaderXML
		{
			get { 
				return obj.get_ServiceHeaderXML();
			}
			set { 
				try { obj.set_ServiceHeaderXML(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// The code for this signal.
		/// </summary>
		/// <remarks>	
		///   The code of the signal.  This property only appears if SignalMessage is true.
		/// </remarks>
		[Description("The code for this signal.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string SignalCode
		{
			get { 
				return obj.get_SignalCode();
			}
			set { 
				try { obj.set_SignalCode(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// Whether or not this message is a signal.
		/// </summary>
		/// <remarks>	
		///   Whether or not this message is a signal.  Only signal messages can contain a SignalCode.
		/// </remarks>
		[Description("Whether or not this message is a signal.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue(false)]
		public bool SignalMessage
		{
			get {
				return obj.get_SignalMessage();
			}
			set { 
				try { obj.set_SignalMessage(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// The version of this signal.
		/// </summary>
		/// <remarks>	
		///   The version of the signal.  This property only appears if SignalMessage is true.
		/// </remarks>
		[Description("The version of this signal.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string SignalVersion
		{
			get { 
				return obj.get_SignalVersion();
			}
			set { 
				try { obj.set_SignalVersion(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The name of the standard used to create this message.
		/// </summary>
		/// <remarks>
		///   Name of the standard used to create this message.
		/// </remarks>
		[Description("The name of the standard used to create this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string StandardName
		{
			get { 
				return obj.get_StandardName();
			}
			set { 
				try { obj.set_StandardName(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		///   The version of the standard used to create this message.
		/// </summary>
		/// <remarks>
		///   Version of the standard used to create this message.
		/// </remarks>
		[Description("The version of the standard used to create this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string StandardVersion
		{
			get { 
				return obj.get_StandardVersion();
			}
			set { 
				try { obj.set_StandardVersion(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// The role of the entity receiving this message.
		/// </summary>
		[Description("The role of the entity receiving this message.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string ToRole
		{
			get { 
				return obj.get_ToRole();
			}
			set { 
				try { obj.set_ToRole(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}


		/// <summary>
		/// The service for which this message is bound.
		/// </summary>
		[Description("The service for which this message is bound.")]
		[Category("RNIFReceiver")]
		[Browsable(true)]
		[DefaultValue("")]
		public string ToService
		{
			get { 
				return obj.get_ToService();
			}
			set { 
				try { obj.set_ToService(value); }
				catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex); }
			}
		}

	
		/// <summary>
		/// Configures advanced component settings.
		/// </summary>
		public string Config(string configurationString)
		{
			// This check is the same in every public method. It runs only until one call gets past
			// it. If FC throws, rtk_pass stays false and the check runs again on the next call.
			// That exception comes from outside the try block, so it is not converted to
			// IPWorksEDIRnifreceiverException.
			if (!rtk_pass)
			{
				// The cached key is passed as it stands; it may be null here if RuntimeLicense was
				// never read or set.
				IPWorksEDI.FC(90, typeof(Rnifreceiver), rtk);
				rtk_pass = true;
			}
			// The configuration string and the returned value are passed through unchanged. Only
			// IPWorksEDIException is translated.
			try { return obj.Config(configurationString);}
			catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex);}
		}

		public void ParseHeaders()
		{
			if (!rtk_pass)
			{
				IPWorksEDI.FC(90, typeof(Rnifreceiver), rtk);
				rtk_pass = true;
			}
			// This method runs the same one-time check as Config before delegating to the wrapped
			// object.
			try { obj.ParseHeaders();}
			catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex);}
		}

		/// <summary>
		/// Parses the RNIF Envelope of the request.
		/// </summary>
		/// <remarks>
		///   Parses the RNIF Envelope from the POST data.
		/// </remarks>
		public void ParseRequest()
		{
			if (!rtk_pass)
			{
				IPWorksEDI.FC(90, typeof(Rnifreceiver), rtk);
				rtk_pass = true;
			}
			// ParseRequest has no reading step of its own here. If ReadRequest is used, it has to
			// be called before this method.
			try { obj.ParseRequest();}
			catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex);}
		}

		/// <summary>
		/// Reads all data from the client.
		/// </summary>
		/// <remarks>
		///   This method reads all the input data in preparation for the parsing.
		///   This method should only be called if ParseRequest() will follow since it will leave the request in an invalid state otherwise.
		/// </remarks>
		public void ReadRequest()
		{
			if (!rtk_pass)
			{
				IPWorksEDI.FC(90, typeof(Rnifreceiver), rtk);
				rtk_pass = true;
			}
			// The remarks above warn that the request is left in an invalid state unless
			// ParseRequest follows, so this call must always be paired with it.
			try { obj.ReadRequest();}
			catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex);}
		}

		/// <summary>
		///   Retrieves the current value of a given HTTP header.
		/// </summary>
		public string RequestHeader(string header)
		{
			if (!rtk_pass)
			{
				IPWorksEDI.FC(90, typeof(Rnifreceiver), rtk);
				rtk_pass = true;
			}
			// The header name is passed through unchanged.
			try { return obj.RequestHeader(header);}
			catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex);}
		}

		/// <summary>
		/// Resets the component to its intial settings.
		/// </summary>
		public void Reset()
		{
			if (!rtk_pass)
			{
				IPWorksEDI.FC(90, typeof(Rnifreceiver), rtk);
				rtk_pass = true;
			}
			// Reset acts only on the wrapped object. rtk_pass, the cached key, InvokeThrough and
			// the license are left as they are.
			try { obj.Reset();}
			catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex);}
		}

		/// <summary>
		/// Wraps the RosettaNet message and sends it back to the partner.
		/// </summary>
		public void SendResponse()
		{
			if (!rtk_pass)
			{
				IPWorksEDI.FC(90, typeof(Rnifreceiver), rtk);
				rtk_pass = true;
			}
			// The response is built from the wrapped object's current property values. Set the
			// outgoing fields before this call, because nothing here copies or checks them.
			try { obj.SendResponse();}
			catch (IPWorksEDIException ex) { throw new IPWorksEDIRnifreceiverException(ex);}
		}

		#endregion
	}
}

using System;
using nsoftware.IPWorksEDI;
namespace nsoftware.core {
	/// <summary>
	/// The ipe80eo class holds one header entry.
	/// </summary>
	/// <remarks>
	///     It contains a header name, value, and some other information that specifies how the header is to be used.
	/// </remarks>
	internal class ipe80eo {
		/******************************Instance Members*******************************/
		private string ihTag;

		private string ehTag;

		private string name;

		private string prefixType;

		private bool analyzed;

		private string value;

		/// <summary>
		/// Creates a new ipe80eo object.
		/// </summary>
		public ipe80eo() : this("","","","","",false) {
		}

		/// <summary>
		/// Creates a new ipe80eo object.
		/// </summary>
		public ipe80eo(string name, string value) : this(name, value, "","","",false) {
		}

		/// <summary>
		/// Creates a new ipe80eo object.
		/// </summary>
		public ipe80eo(string name, string value, string ehTag, string ihTag, string prefixType, bool analyzed) {
			this.name = name;
			this.value = value;
			this.ehTag = ehTag;
			this.ihTag = ihTag;
			this.prefixType = prefixType;
			this.analyzed = analyzed;
		}

		/// <summary>
		/// Returns the value of Name field.
		/// </summary>
		public string f() {
		    return name;
		}

		/// <summary>
		/// Returns the value of Value field.
		/// </summary>
		public string a() {
		    return value;
		}

		/// <summary>
		/// Returns the value of EHTag field.
		/// </summary>
		public string b() {
		    return ehTag;
		}

		/// <summary>
		/// Returns the value of IHTag field.
		/// </summary>
		public string g() {
		    return ihTag;
		}

		/// <summary>
		/// Returns the value of PrefixType field.
		/// </summary>
		public string d() {
		    return prefixType;
		}

		/// <summary>
		/// Returns the value of Analyzed field.
		/// </summary>
		public bool e() {
		    return analyzed;
		}
		/// <summary>
		/// Sets the value of the Name field.
		/// </summary>
		public void b(string name) {
			this.name = name;
		}
		/// <summary>
		/// Sets the value of the Value field.
		/// </summary>
		public void a(string value) {
			this.value = value;
		}
		/// <summary>
		/// Checks this object for equality with the given object.
		/// </summary>
		/// <param name="o"> The object to which to compare.</param>
		/// <returns> True if the objects are equal; otherwise false.</returns>
		public override bool Equals(object o) {
			bool flag;
			// Comparing to a plain string matches on the header name alone, so a list of entries
			// can be searched by name; this throws if name is null.
			flag = o is string;
			if (flag) {
				return name.Equals(o);
			} else {
				flag = o is ipe80eo;
				if (flag) {
					ipe80eo other = (ipe80eo) o;
					// Two entries are equal when their names match, even if their values, tags or
					// flags differ.
					return name.Equals(other.name);
				} else {
				    // Any other type falls back to reference equality.
				    return base.Equals(o);
				}
			}
		}

		/// <summary>
		/// Returns a hash code for the object.
		/// </summary>
		/// <returns> The hash code.</returns>
		public override int GetHashCode() {
		    // The hash is per instance, so two entries with the same name can hash differently;
		    // hashed collections will not find an entry by name.
		    return base.GetHashCode();
		}

		/// <summary>
		/// Converts this object to a string.
		/// </summary>
		/// <returns> The string representation.</returns>
		public override string ToString() {
			// Produces "name=value", for example "Subject=Test".
			return name+"="+value;
		}

		/// <summary>
		/// Returns a clone of this object.
		/// </summary>
		public object c() {
			// This is a shallow copy, and the fields are all strings or a bool, so the clone
			// shares no mutable state with the original.
			return MemberwiseClone();
		}
	}
}

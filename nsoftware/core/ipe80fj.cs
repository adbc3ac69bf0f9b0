/*
 * Holds a two-field Preamble model, a standard name and a version identifier, and renders it as a
 * nested header block. The constructor seeds both fields through their setters. ResetModel binds
 * each field to its path under /Preamble. GenerateHeader writes an opening Preamble tag, one child
 * per field at depth 1, then the closing tag.
 */
using System;
using nsoftware.core;
using nsoftware.core.j2cs;

namespace nsoftware.core {
    internal class ipe80fj : ipe80ek {
        private ipe80jl standardName = new ipe80jl();
        private ipe80jl versionIdentifier = new ipe80jl();

        public ipe80fj(Object owner) : base(owner, "Preamble") {
            this.b();
        }

        /// <summary>
        /// Seeds both fields with ipe80ca.e. An ipe80e5 from either setter is swallowed, and
        /// base.a8 runs whether or not the setters succeed.
        /// </summary>
        protected internal void b() {
            try {
                try {
                    this.b(ipe80ca.e);
                    this.a(ipe80ca.e);
                }
                catch (ipe80e5) {
                }
            }
            finally {
                base.a8();
            }
        }

        protected internal override string GenerateHeader() {
            ipe80jl builder = new ipe80jl();
            this.a(builder,"Preamble",0,true);
            this.a(builder,"standardName","GlobalAdministeringAuthorityCode",this.standardName,1);
            this.a(builder,"standardVersion","VersionIdentifier",this.versionIdentifier,1);
            this.a(builder,"Preamble",0);
            return builder.b();
        }

        protected internal override void ResetModel() {
            this.a(this.standardName,"/Preamble/standardName/GlobalAdministeringAuthorityCode",true);
            this.a(this.versionIdentifier,"/Preamble/standardVersion/VersionIdentifier",true);
        }

        public string c() {
            return this.standardName.b();
        }

        public string a() {
            return this.versionIdentifier.b();
        }

        public void b(string value) {
            this.a(this.standardName,value);
        }

        public void a(string value) {
            this.a(this.versionIdentifier,value);
        }
    }
}

using System;

namespace nsoftware.core {
class ipe80il : ICloneable {

    private string oid = "";
    private byte[] value = new byte[0];

    public ipe80il(string oid, byte[] value) {
        this.oid = oid;
        this.value = value;
    }


    // method to return the oid
    public string b() {
        return oid;
    }

    // method to return the original data
    public byte[] a() {
        return value;
    }
    public object Clone() {
        // The copy shares the same value array as the original.
        return this.MemberwiseClone();
    }
}

}

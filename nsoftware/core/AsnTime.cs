/*
 * ASN.1 time value kept as text. SetNow picks UTCTime (tag 23) for the 13-character yyMMddHHmmssZ
 * form and GeneralizedTime (tag 24) for the four-digit-year form.
 */
using System;

namespace nsoftware.core {
  internal class AsnTime : AsnObject {
    internal string Value = "";

    public AsnTime() {
      tag = 23;
    }

    public void SetNow() {
      Value = FormatNow();
      // 12 digits plus Z make 13 characters, as in 491231235959Z; the long form has 15.
      if (Value.Length == 13) {
        tag = 23;
      }
      else {
        tag = 24;
      }
    }

    private static string FormatNow() {
      string shortForm = DateTime.UtcNow.ToString("yyMMddHHmmss",
                                                  System.Globalization.DateTimeFormatInfo.InvariantInfo) + "Z";
      string longForm = DateTime.UtcNow.ToString("yyyyMMddHHmmss",
                                                 System.Globalization.DateTimeFormatInfo.InvariantInfo) + "Z";
      // Years before 2050 use the two-digit-year form.
      if (DateTime.UtcNow.Year < 2050) {
        return shortForm;
      }
      else {
        return longForm;
      }
    }

    public override void Encode(AsnBuffer buffer) {
      buffer.WriteBytes(ByteUtil.GetBytes(Value), tag);
    }

    public override void Decode(AsnBuffer buffer) {
      // Decode does not call CheckTag, so either time tag is accepted and tag keeps its earlier
      // value.
      Value = ByteUtil.GetString(buffer.ReadContent());
    }
  }
}

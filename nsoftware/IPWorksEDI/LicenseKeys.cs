using System;
using System.ComponentModel;
using nsoftware.core;

namespace nsoftware.IPWorksEDI {
  /// <summary>
  /// Runtime licence keys. This build holds no key store and no key algorithm: it derives no key
  /// and accepts none, so every licensed method refuses to run.
  /// </summary>
  internal static class LicenseKeys {
    internal const int NoLicenseCode = 10001;

    /// <summary>Derives the runtime key of a product: always empty, as no key is available.</summary>
    public static string GetRuntimeKey(int productId, Type type, ref int redistFlag) {
      redistFlag = 0;
      return "";
    }

    /// <summary>Checks a runtime key: no key passes, so this always throws.</summary>
    public static void ValidateRuntimeKey(int productId, Type type, string key) {
      throw new CoreException(null, NoLicenseCode,
        "No runtime license found for " + (type == null ? "this component" : type.Name) + ".");
    }
  }

  /// <summary>The key functions under the names Profilemgr.cs uses.</summary>
  internal static class Licensing {
    public static string GetLicenseKey(int productId, Type type, ref int redistFlag) { return LicenseKeys.GetRuntimeKey(productId, type, ref redistFlag); }
    public static void CheckLicenseNative(int productId, Type type, string key) { LicenseKeys.ValidateRuntimeKey(productId, type, key); }
  }

  /// <summary>The key functions under the name RNIFReceiver.cs uses.</summary>
  internal class IPWorksEDI {
    internal interface IIPEDICertificate { }
    public static string FC(int productId, Type type, ref int redistFlag) { return LicenseKeys.GetRuntimeKey(productId, type, ref redistFlag); }
    public static void FC(int productId, Type type, string key) { LicenseKeys.ValidateRuntimeKey(productId, type, key); }
  }

  /// <summary>The skip test under the name As2receiver.cs uses.</summary>
  internal static class LicenseState {
    public static bool IsLicensed() { return InternalComponent.SkipLicenseCheck(); }
  }

  /// <summary>The skip test under the name RNIFReceiver.cs uses.</summary>
  internal static class IPEDIComponent {
    public static bool RuntimeLicensed() { return InternalComponent.SkipLicenseCheck(); }
  }

  /// <summary>
  /// Root of the Profilemgr engine. SkipLicenseCheck is the licence skip test of every component:
  /// true only while a designer hosts the component, never in a run or a test.
  /// </summary>
  internal class InternalComponent {
    private object syncRoot;

    public static bool SkipLicenseCheck() {
      return LicenseManager.UsageMode == LicenseUsageMode.Designtime;
    }

    public object GetSyncRoot() { return syncRoot; }
    public void SetSyncRoot(object value) { syncRoot = value; }
  }

  /// <summary>The licence object the providers return; it carries the saved key's bytes, if any.</summary>
  internal class ComponentLicense : License {
    private byte[] key;

    public ComponentLicense(byte[] key) { this.key = key; }

    public override string LicenseKey {
      get {
        if (key == null) return null;
        string s = System.Text.Encoding.Default.GetString(key);
        int end = s.IndexOf('\0');
        return end >= 0 ? s.Substring(0, end) : s;
      }
    }

    public override void Dispose() { key = null; }
  }

  /// <summary>
  /// Licence context used at run time under ASP.NET, where the default context finds no saved
  /// keys: keys saved through it are kept per type for the life of the application.
  /// </summary>
  internal class HttpRuntimeLicenseContext : LicenseContext {
    private static readonly System.Collections.Hashtable savedKeys = new System.Collections.Hashtable();

    public override string GetSavedLicenseKey(Type type, System.Reflection.Assembly resourceAssembly) {
      lock (savedKeys.SyncRoot) return (string)savedKeys[type.AssemblyQualifiedName];
    }

    public override void SetSavedLicenseKey(Type type, string key) {
      lock (savedKeys.SyncRoot) savedKeys[type.AssemblyQualifiedName] = key;
    }
  }

  /// <summary>The ASP.NET licence context under the names As2receiver.cs and RNIFReceiver.cs use.</summary>
  internal class RuntimeLicenseContext : HttpRuntimeLicenseContext { }

  /// <summary>The ASP.NET licence context under the name As1sender.cs uses.</summary>
  internal class As1senderHttpContextLicenseContext : HttpRuntimeLicenseContext { }
}

namespace nsoftware.core {
  /// <summary>The key functions under their short name.</summary>
  internal static class ipe80ec {
    public static string a(int productId, Type type, ref int redistFlag) { return nsoftware.IPWorksEDI.LicenseKeys.GetRuntimeKey(productId, type, ref redistFlag); }
    public static void a(int productId, Type type, string key) { nsoftware.IPWorksEDI.LicenseKeys.ValidateRuntimeKey(productId, type, key); }
  }

  /// <summary>The licence object under its short name.</summary>
  internal class ipe80bj : nsoftware.IPWorksEDI.ComponentLicense {
    public ipe80bj(byte[] key) : base(key) { }
  }

  /// <summary>The ASP.NET licence context under its short name.</summary>
  internal class ipe80hr : nsoftware.IPWorksEDI.HttpRuntimeLicenseContext { }
}

namespace nsoftware.async {
  /// <summary>The skip test under the name As1sender.cs uses.</summary>
  internal static class Config {
    public static bool PlatformCompatible { get { return nsoftware.IPWorksEDI.InternalComponent.SkipLicenseCheck(); } }
  }
}

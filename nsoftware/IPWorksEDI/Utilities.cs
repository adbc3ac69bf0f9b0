using System;
using System.Threading;

namespace nsoftware.IPWorksEDI {
  /// <summary>Waiting for an event handler that runs on the component's UI thread.</summary>
  internal static class ThreadUtil {
    /// <summary>
    /// Waits up to the given time. When the caller holds the component's lock, the lock is released
    /// while waiting, so the UI thread can enter it.
    /// </summary>
    public static void Wait(object component, int milliseconds) {
      if (component != null && Monitor.IsEntered(component)) Monitor.Wait(component, milliseconds);
      else Thread.Sleep(milliseconds);
    }

    public static void Sleep(object component, int milliseconds) { Wait(component, milliseconds); }
  }

  /// <summary>Bytes to text and back, one char per byte (ISO-8859-1), so no byte is lost.</summary>
  internal static class ByteConverter {
    private static readonly System.Text.Encoding latin1 = System.Text.Encoding.GetEncoding(28591);

    public static byte[] ToBytes(string text) { return text == null ? null : latin1.GetBytes(text); }
    public static string ToText(byte[] data) { return data == null ? null : latin1.GetString(data); }
  }

  /// <summary>Array slices.</summary>
  internal static class ArrayUtil {
    /// <summary>Copies count bytes from offset; a null array stays null.</summary>
    public static byte[] Slice(byte[] data, int offset, int count) {
      if (data == null) return null;
      byte[] r = new byte[count];
      Array.Copy(data, offset, r, 0, count);
      return r;
    }
  }
}

namespace nsoftware.Async {
  /// <summary>The UI-thread wait under the name As1sender.cs uses.</summary>
  internal static class Sync {
    public static void Wait(object component, int milliseconds) { nsoftware.IPWorksEDI.ThreadUtil.Wait(component, milliseconds); }
  }
}

namespace nsoftware.core {
  /// <summary>Array copy.</summary>
  internal static class ArrayHelper {
    public static void Copy(byte[] source, int sourceIndex, byte[] destination, int destinationIndex, int count) {
      Array.Copy(source, sourceIndex, destination, destinationIndex, count);
    }
  }

  /// <summary>Byte helpers under the names of the renamed-core files.</summary>
  internal static class ByteUtil {
    public static byte[] GetBytes(string text) { return nsoftware.IPWorksEDI.ByteConverter.ToBytes(text); }
    public static string GetString(byte[] data) { return nsoftware.IPWorksEDI.ByteConverter.ToText(data); }
    public static byte[] SubArray(byte[] data, int offset, int count) { return nsoftware.IPWorksEDI.ArrayUtil.Slice(data, offset, count); }

    /// <summary>
    /// Moves the front of pending into buffer, as much as fits, and returns the count; pending
    /// keeps the rest, or becomes null when all of it was taken.
    /// </summary>
    public static int TakeFront(ref byte[] pending, byte[] buffer) {
      int count = Math.Min(buffer.Length, pending.Length);
      Array.Copy(pending, 0, buffer, 0, count);
      pending = count < pending.Length ? SubArray(pending, count, pending.Length - count) : null;
      return count;
    }
  }
}

namespace nsoftware.core.j2cs {
  /// <summary>Bytes to text and back under the short name.</summary>
  internal static class ipe80l {
    public static byte[] a(string text) { return nsoftware.IPWorksEDI.ByteConverter.ToBytes(text); }
    public static string a(byte[] data) { return nsoftware.IPWorksEDI.ByteConverter.ToText(data); }
  }
}

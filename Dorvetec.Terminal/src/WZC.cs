/*
 * Queries network adapters and wireless driver data through native calls and decodes the returned
 * byte buffers by fixed offsets. GetAdapters walks the list returned by GetAdaptersInfo. ScanAPs,
 * GetAP and GetAPs each open the UIO1: device, pin the adapter's UTF-16 name, send a request whose
 * first 4 bytes are the query code and next 4 the name's address, and read the reply from the same
 * buffer. Addresses are handled as 32-bit integers throughout.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.IO;

namespace Dorvetec.Terminal {
  class WZC {

    public static WLANInfo[] GetAdapters() {
      int len = 0;
      // The first call only learns the needed size; len 0 yields null, as does a failing second
      // call.
      PInvoke.GetAdaptersInfo(null, ref len);
      if (len == 0) return null;
      byte[] adapters = new byte[len];
      int rv = PInvoke.GetAdaptersInfo(adapters, ref len);
      if (rv != 0) return null;
      int dsPtr;
      // Entries link to each other by absolute addresses, so the buffer's own address is kept to
      // turn those links into offsets in the array.
      unsafe { fixed (byte *_adapters = &adapters[0]) { dsPtr=(int)_adapters; } }
      int nextOffset = 0;
      List<WLANInfo> net = new List<WLANInfo>();
      while (nextOffset != -1) {
        WLANInfo iface = new WLANInfo();
        // offset
        int rd = BitConverter.ToInt32(adapters, nextOffset);
        int next;
        // For a buffer at 0x1000 whose entry links to 0x1280, the next entry starts at offset
        // 0x280; a zero link ends the loop.
        if (rd == 0) next = -1; else next = rd-dsPtr;
        // name
        string nam = Encoding.ASCII.GetString(adapters, nextOffset+8, 256);
        if (nam.IndexOf('\0')>0) nam = nam.Substring(0, nam.IndexOf('\0'));
        // type
        int typ = BitConverter.ToInt32(adapters, nextOffset + 416);
        // ip
        string ip = Encoding.ASCII.GetString(adapters, nextOffset + 432, 16);
        if (ip.IndexOf('\0') > 0) ip = ip.Substring(0, ip.IndexOf('\0'));
        nextOffset = next;
        // Only entries of type 6 get their name and IP; others are still added with both fields
        // null, so the result has one element per adapter.
        if (typ==6) {
          iface.adapter = nam;
          iface.ip = ip;
        }
        net.Add(iface);
      }
      return net.ToArray();
    }

    public static bool ScanAPs(WLANInfo wlan) {
      // scan
      IntPtr hDev = PInvoke.CreateFileCE("UIO1:", 0x10000000, 0, 0, 3, 0x40000080, 0);
      if (hDev.ToInt32() == -1) return false;
      byte[] devName = System.Text.Encoding.Unicode.GetBytes(wlan.adapter+ '\0');
      // Pinning keeps the name's address fixed while the driver reads it; the handle is freed
      // after the call.
      GCHandle hDevName = GCHandle.Alloc(devName, GCHandleType.Pinned);
      MemoryStream init = new MemoryStream();
      BinaryWriter initWr = new BinaryWriter(init, Encoding.ASCII);
      initWr.Write(0x0d01011a); // ioctl: OID_802_11_SCAN
      initWr.Write(hDevName.AddrOfPinnedObject().ToInt32()); // device name ptr
      byte[] lpInBuf = new byte[6012];
      Array.Copy(init.ToArray(),lpInBuf,init.Length);
      // system call
      int bytesRet = 0;
      int rv = PInvoke.DeviceIoControl(hDev, 0x00120804, lpInBuf, lpInBuf.Length, lpInBuf, lpInBuf.Length, ref bytesRet, IntPtr.Zero);
      PInvoke.CloseHandle(hDev);
      hDevName.Free();
      return (rv > 0);
    }

    public static APInfo GetAP(WLANInfo wlan) {
      // scan
      IntPtr hDev = PInvoke.CreateFileCE("UIO1:", 0x10000000, 0, 0, 3, 0x40000080, 0);
      if (hDev.ToInt32() == -1) return null;
      APInfo ap = new APInfo();
      byte[] devName = System.Text.Encoding.Unicode.GetBytes(wlan.adapter + '\0');
      GCHandle hDevName = GCHandle.Alloc(devName, GCHandleType.Pinned);
      MemoryStream init = new MemoryStream();
      BinaryWriter initWr = new BinaryWriter(init, Encoding.ASCII);
      initWr.Write(0x0d010102); // ioctl: OID_802_11_SSID
      initWr.Write(hDevName.AddrOfPinnedObject().ToInt32()); // device name ptr
      byte[] lpInBuf = new byte[100];
      Array.Copy(init.ToArray(),lpInBuf,init.Length);
      // system call
      int bytesRet = 0;
      int rv = PInvoke.DeviceIoControl(hDev, 0x00120804, lpInBuf, lpInBuf.Length, lpInBuf, lpInBuf.Length, ref bytesRet, IntPtr.Zero);
      // The SSID reply starts at offset 12 and is read as up to 32 ASCII bytes cut at the first
      // NUL; the signal query below puts its value at offset 8.
      string bssid = Encoding.ASCII.GetString(lpInBuf, 12, 32);
      if (bssid.IndexOf('\0') >= 0) bssid = bssid.Substring(0, bssid.IndexOf('\0'));
      ap.bssid = bssid;
      init = new MemoryStream();
      initWr = new BinaryWriter(init, Encoding.ASCII);
      initWr.Write(0x0d010206); // ioctl: OID_802_11_RSSI
      initWr.Write(hDevName.AddrOfPinnedObject().ToInt32()); // device name ptr
      lpInBuf = new byte[100];
      Array.Copy(init.ToArray(), lpInBuf, init.Length);
      // system call
      bytesRet = 0;
      rv = PInvoke.DeviceIoControl(hDev, 0x00120804, lpInBuf, lpInBuf.Length, lpInBuf, lpInBuf.Length, ref bytesRet, IntPtr.Zero);
      ap.rssi = BitConverter.ToInt32(lpInBuf, 8);
      PInvoke.CloseHandle(hDev);
      hDevName.Free();
      return ap;
    }

    public static APInfo[] GetAPs(WLANInfo wlan) {
      // scan
      IntPtr hDev = PInvoke.CreateFileCE("UIO1:", 0x10000000, 0, 0, 3, 0x40000080, 0);
      if (hDev.ToInt32() == -1) return null;
      byte[] devName = System.Text.Encoding.Unicode.GetBytes(wlan.adapter + '\0');
      GCHandle hDevName = GCHandle.Alloc(devName, GCHandleType.Pinned);
      MemoryStream init = new MemoryStream();
      BinaryWriter initWr = new BinaryWriter(init, Encoding.ASCII);
      initWr.Write(0x0d010217); // ioctl: OID_802_11_BSSID_LIST
      initWr.Write(hDevName.AddrOfPinnedObject().ToInt32()); // device name ptr
      byte[] lpInBuf = new byte[6012];
      Array.Copy(init.ToArray(),lpInBuf,init.Length);
      // system call
      int bytesRet = 0;
      int rv = PInvoke.DeviceIoControl(hDev, 0x00120804, lpInBuf, lpInBuf.Length, lpInBuf, lpInBuf.Length, ref bytesRet, IntPtr.Zero);
      // decode
      List<APInfo> aps = new List<APInfo>();
      // Reply layout: entry count at offset 8, first entry at 12, each entry opening with its own
      // byte length, so an entry of length 104 at 12 puts the next at 116. A count or length
      // reaching past the 6012 bytes makes BitConverter throw.
      int num = BitConverter.ToInt32(lpInBuf, 8);
      int ptr = 12;
      for (int i = 0; i < num; i++) {
        int size = BitConverter.ToInt32(lpInBuf, ptr)-4;
        // BitConverter.ToString formats the 6 bytes as hyphen-separated hex pairs, such as
        // "00-1A-2B-3C-4D-5E".
        string mac = BitConverter.ToString(lpInBuf, ptr + 4, 6);
        string bssid = Encoding.ASCII.GetString(lpInBuf, ptr + 16, 32);
        if (bssid.IndexOf('\0') >= 0) bssid = bssid.Substring(0, bssid.IndexOf('\0'));
        int rssi = BitConverter.ToInt32(lpInBuf, ptr + 52);
        ptr += size+4;
        APInfo ap = new APInfo();
        ap.bssid = bssid;
        ap.mac = mac;
        ap.rssi = rssi;
        aps.Add(ap);
      }
      PInvoke.CloseHandle(hDev);
      hDevName.Free();
      return aps.ToArray();
    }
  }

  class WLANInfo {
    public string adapter;
    public string ip;
  }

  class APInfo {
    public string bssid;
    public string mac;
    public int rssi;
  }
}

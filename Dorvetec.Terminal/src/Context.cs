/*
 * Holds process-wide state for the terminal client in static fields: the main form, the event
 * queue, the network object, the working directory, a cache of RPC proxies and the optional
 * pre-shared key. Form and Queue start null and must be assigned before screen, widget or Abort
 * calls, since those members dereference them directly. Remote interfaces are reached through
 * Invoke, which builds one proxy per interface type, downloading proxy assemblies through the
 * bootstrap interface when online and reusing saved ones otherwise. Log, PSK and proxy loading all
 * resolve files against Dir.
 */
using System;
using System.Reflection;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using Dorvetec.Terminal.UI;
using Dorvetec.Terminal.Protocol;
using System.Windows.Forms;

namespace Dorvetec.Terminal {
  public class Context {

    private static MainForm form;
    private static EventQueue queue;
    private static System.Collections.Generic.Dictionary<Type, RPCProxy> proxies;
    private static string dir;
    private static Network net;
    private static State state;
    private static TextBox lastTextBox;
    private static byte[] psk;

    static Context() {
      net = new Network();
      dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
      // Ensures one trailing separator, so concatenations such as Dir + "log.txt" form a path
      // inside the folder.
      dir = dir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
    }

    public static int ScreenWidth {
      get {
        return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width;
      }
    }

    public static int ScreenHeight {
      get {
        return System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height;
      }
    }

    private static bool am;
    /// <summary>
    /// Wylaczenie potwierdzenia terminala.
    /// </summary>
    public static bool SilentEnter { get { return am; } set { am = value; } }

    public static MainForm Form {
      get { return form; }
      set { form = value; }
    }

    public static EventQueue Queue {
      get { return queue; }
      set { queue = value; }
    }

    public static Network Network {
      get { return net; }
    }

    public static string Dir {
      get { return dir; }
      set { dir = value; }
    }

    public static TextBox LastTextBox {
      get { return lastTextBox; }
      set { lastTextBox = value; }
    }

    public static bool Offline {
      get { return net.Offline; }
      set { net.Offline = value; }
    }

    /// <summary>
    /// Overwrites any earlier entry for T; because Invoke checks the cache first, a registered
    /// proxy is used instead of a downloaded one.
    /// </summary>
    public static void RegisterCompiledProxy<T>(RPCProxy proxy) where T : IRemote {
      if (proxies == null) proxies = new Dictionary<System.Type, RPCProxy>();
      proxies[typeof(T)] = proxy;
    }

    public static T Invoke<T>() where T : IRemote {
      return Invoke<T>(null);
    }

    public static T Invoke<T>(Session session) where T : IRemote {
      if (net == null) net = new Network();
      if (proxies == null) proxies = new Dictionary<Type, RPCProxy>();
      Type type = typeof(T);
      // On a cache miss IBootstrap is built directly, since fetching every other proxy goes
      // through the bootstrap itself.
      if (!proxies.ContainsKey(type)) {
        if (session==null) session = Network.Session;
        if (type == typeof(IBootstrap)) {
          IBootstrapProxy proxy = new IBootstrapProxy();
          proxy.Session = session;
          proxies[type] = proxy;
        } else {
          // wez bootstrap
          if (!Offline) {
            // The server returns the proxy assembly as bytes, saved as Dir plus the interface's
            // full name plus ".dll"; offline runs load that saved file instead, so it must already
            // exist.
            IBootstrap bs = Context.Invoke<IBootstrap>(session);
            byte[] asm = bs.GetProxy(type.FullName);
            using (FileStream fs = new FileStream(Dir + type.FullName + ".dll", FileMode.Create)) { fs.Write(asm, 0, asm.Length); }
          }
          // zbuduj proxy
          Assembly bootstrap = Assembly.LoadFrom(Dir + type.FullName + ".dll");
          // The proxy class must be the first type in that assembly and derive from RPCProxy,
          // otherwise the Session assignment meets a null reference.
          Type proxyType = bootstrap.GetTypes()[0];
          RPCProxy proxy = Activator.CreateInstance(proxyType) as RPCProxy;
          proxy.Session = session;
          proxies[type] = proxy;
        }
      }
      RPCProxy ret = proxies[type];
      // Only when online: a compiled proxy gets a session in place, while any other kind is
      // dropped and the call recurses to build it anew with the session.
      if (ret.Session == null && !Offline) {
        if (ret is ICompiledProxy) {
          ret.Session = session ?? Network.Session;
        } else {
          // proxy dynamiczne nie ma sesji, przebuduj...
          proxies.Remove(type);
          return Invoke<T>(session);
        }
      }
      // Casting through object is needed because C# allows no direct conversion from RPCProxy to a
      // type parameter constrained only to IRemote.
      return (T)(object)ret;
    }

    public static void MsgBox(string text) {
      MessageBox.Show(text);
    }

    public static void MsgBoxInfo(string text) {
      MessageBox.Show(text, "Terminal", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
    }

    public static void MsgBoxWarn(string text) {
      MessageBox.Show(text, "Terminal", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1);
    }

    public static void MsgBoxErr(string text) {
      MessageBox.Show(text, "Terminal", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
    }

    /// <summary>
    /// True makes Yes the focused default, false makes No; the result is true only when Yes is
    /// chosen.
    /// </summary>
    public static bool Confirm(string text, bool def) {
      return MessageBox.Show(text, "Terminal", MessageBoxButtons.YesNo, MessageBoxIcon.Question, def ? MessageBoxDefaultButton.Button1 : MessageBoxDefaultButton.Button2) == DialogResult.Yes;
    }

    public static void GoTo<T>() where T : Dorvetec.Terminal.UI.Screen {
      Form.LoadScreen(typeof(T));
    }

    public static T GetScreen<T>() where T : Dorvetec.Terminal.UI.Screen {
      return Form.GetScreen<T>();
    }

    public static void Log(string text) {
      using (StreamWriter wr = new StreamWriter(dir + "log.txt", true)) {
        wr.WriteLine(text);
      }
    }

    /// <summary>
    /// Frame IL offsets go on one comma-separated line, such as "12,40,7"; the recursion below then
    /// logs each inner exception after its outer one.
    /// </summary>
    public static void Log(Exception exc) {
      using (StreamWriter wr = new StreamWriter(dir + "log.txt", true)) {
        wr.WriteLine(exc.GetType().FullName+": "+exc.Message);
        wr.WriteLine(exc.StackTrace);
        string lines = "";
        System.Diagnostics.StackTrace trace = new System.Diagnostics.StackTrace(exc);
        foreach(System.Diagnostics.StackFrame frame in trace.GetFrames()) {
          if (lines!="") lines+=",";
          lines += frame.GetILOffset();
        }
        wr.WriteLine(lines);
      }
      if (exc.InnerException != null) Log(exc.InnerException);
    }

    public static State State {
      get { return state; }
      set {
        state = value;
        string text = "";
        if (state == State.Idle) text = InternalLocale.Current.State_Idle;
        else if (state == State.Busy) text = InternalLocale.Current.State_Busy;
        else if (state == State.Network_req) text = InternalLocale.Current.State_Network_req;
        else if (state == State.Network_resp) text = InternalLocale.Current.State_Network_resp;
        else if (state == State.Network_disc) text = InternalLocale.Current.State_Network_disc;
        else if (state == State.Network_disc_tcp) text = InternalLocale.Current.State_Network_disc_tcp;
        // With three queued events the status reads the state's text plus " (3)"; a state not
        // matched above leaves only that suffix or an empty string.
        if (Queue != null && Queue.Length > 0) text += " (" + Queue.Length + ")";
        BuiltIn.StatusBarWidget.Text = text;
      }
    }

    public static Dorvetec.Terminal.UI.Screen Screen {
      get { return Form.CurrentScreen; }
    }

    public static void Purge() {
      Form.PurgeScreens();
    }

    /// <summary>
    /// The first line of psk.txt in Dir is hashed by Crypto.CreatePSK; an empty array records that
    /// no key was found so the file is read only once, and null is returned, which makes Crypto
    /// pass streams through unencrypted.
    /// </summary>
    public static byte[] PSK {
      get {
        if (psk == null) {
          if (File.Exists(Dir + "psk.txt")) {
            using (StreamReader rd = new StreamReader(Dir + "psk.txt")) {
              string line = rd.ReadLine();
              if (!string.IsNullOrEmpty(line)) psk = Crypto.CreatePSK(line);
            }
          }
          if (psk == null) psk = new byte[0];
        }
        return (psk.Length==0) ? null : psk;
      }
    }

    public static void BeepOK() {
      PInvoke.MessageBeep(0x00000000);
    }

    public static void BeepErr() {
      PInvoke.MessageBeep(0x00000010);
    }

    public static void BeepWarn() {
      PInvoke.MessageBeep(0x00000030);
    }

    public static void BeepInfo() {
      PInvoke.MessageBeep(0x00000040);
    }

    public static void Vibrate(bool state) {
      PInvoke.Vibrate(state);
    }

    public static void Abort() {
      Queue.Abort();
    }

    /**
     * API - widgety
     **/

    public static void AddWidget(Widget widget) {
      Form.AddWidget(widget);
    }

    public static void RemoveWidget(Widget widget) {
      Form.RemoveWidget(widget);
    }

    public static void RemoveWidgets() {
      Form.RemoveWidgets();
    }

    public static Widget[] Widgets() {
      return Form.Widgets();
    }
  }

}

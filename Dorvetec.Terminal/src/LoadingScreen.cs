/*
 * Runs the start-up sequence. It reads ip.txt, script.txt and offline.txt from Context.Dir and
 * reports the connection. In online mode it asks the server for a script name and a new script
 * assembly and writes it to disk. It then loads that assembly and opens the screen type named by
 * its MainScreenAttribute. OnShown runs all of these steps in order on the calling thread, and the
 * scriptName field carries the chosen file name from configuration through download to loading.
 * The address and offline buttons are hidden by InitComm, and their handlers only change
 * Context.Network or Context.Offline.
 */
using System;
using Dorvetec.Terminal.UI;
using System.Reflection;
using System.IO;
using System.Drawing;

namespace Dorvetec.Terminal
{
    class LoadingScreen : Screen
    {
        private LLabel lblPolaczenie;
        private LLabel lblKomunikat;
        private LTextBox txtSerwer;
        private LButton btnAdres;
        private LButton btnPolacz;
        private LButton btnOffline;
        private LLabel lblLadowanie;
        private LLabel lblBlad;

        private string scriptName;
        private Assembly asm;

        public LoadingScreen()
        {
            lblPolaczenie = new LLabel();
            lblKomunikat = new LLabel();
            lblLadowanie = new LLabel();
            lblBlad = new LLabel();
            lblBlad.Color = new LColor(Color.Red);
            txtSerwer = new LTextBox(true);
            btnPolacz = new LButton(InternalLocale.Current.Connect,  new Handler(btnPolacz_Click), false);
            btnOffline = new LButton(InternalLocale.Current.Work_Offline, new Handler(btnOffline_Click), false);
            btnAdres = new LButton(InternalLocale.Current.Enter_Server, new Handler(btnAdres_Click), false);
            btnPolacz.Visible = false;
            txtSerwer.Visible = false;
            layout = new TopBottomPanel(
                new LLabel(InternalLocale.Current.Title, true, true),
                lblPolaczenie, lblKomunikat, txtSerwer, btnPolacz, btnAdres, btnOffline,
                lblLadowanie, lblBlad);
        }

        public override void OnShown()
        {
            base.OnShown();
            //Load configuration.
            if (File.Exists(Context.Dir + "ip.txt"))
            {
                // Only the first line of ip.txt is used, and it is passed to Context.Network as a
                // server hint.
                using (StreamReader sr = new StreamReader(Context.Dir + "ip.txt"))
                {
                    string hint = sr.ReadLine();
                    Context.Network.ParseHint(hint);
                }
            }
            if (File.Exists(Context.Dir + "script.txt"))
            {
                using (StreamReader sr = new StreamReader(Context.Dir + "script.txt"))
                {
                    // Only the first line of script.txt names the script; without that file the
                    // name defaults to script.dll.
                    scriptName = sr.ReadLine();
                }
            }
            else scriptName = "script.dll";
            //Check conditions.
            if (File.Exists(Context.Dir + "offline.txt"))
            {
                // This is set before InitComm so that InitComm takes its offline branch and
                // OnShown skips InitDLLs.
                Context.Offline = true;
            }
            //Init steps.
            InitComm();
            // The order matters: the script must be downloaded and written before InitMainScreen
            // loads it from disk.
            if (!Context.Offline) InitDLLs();
            InitMainScreen();
        }

        private void btnPolacz_Click()
        {
            // The typed text is parsed as a hint and written back in its parsed form, or cleared
            // when parsing yields no hint.
            Context.Network.ParseHint(txtSerwer.Text);
            if (Context.Network.Hint == null)
                txtSerwer.Text = "";
            else txtSerwer.Text = Context.Network.Hint.ToString();
        }

        private void btnAdres_Click()
        {
            // Swaps the address button for the input box and Connect button, and prefills the box
            // with the current hint when there is one.
            btnAdres.Visible = false;
            txtSerwer.Visible = true;
            btnPolacz.Visible = true;
            if (Context.Network.Hint != null)
                txtSerwer.Text = Context.Network.Hint.ToString();
            txtSerwer.Focus();
            lblKomunikat.Text = InternalLocale.Current.Enter_Server;     
        }

        private void btnOffline_Click()
        {
            Context.Offline = true;
        }

        private void InitComm()
        {
            lblPolaczenie.Bold = true;
            lblPolaczenie.Text = InternalLocale.Current.Connecting;
            IBootstrap bootstrap = Context.Invoke<IBootstrap>();
            txtSerwer.Visible = false;
            btnPolacz.Visible = false;
            btnAdres.Visible = false;
            btnOffline.Visible = false;
            if (Context.Offline)
            {
                lblPolaczenie.Text = InternalLocale.Current.Working_Offline;
            }
            else 
            {
                lblKomunikat.Text = "";
                // Shows the URL when one is set; otherwise it shows the server.
                lblPolaczenie.Text = InternalLocale.Current.Connected_To + 
                    (Context.Network.URL==null?Context.Network.Server.ToString():Context.Network.URL);
                lblPolaczenie.Bold = false;
                DateTime currdt = bootstrap.GetCurrentDateTime();
            }
        }

        private void InitScriptName(IBootstrap bootstrap)
        {
            try
            {
                // The server's name is accepted only if it resolves inside Context.Dir, and is
                // then saved to script.txt for the next start. Any exception leaves scriptName as
                // read from configuration.
                string name = bootstrap.GetScriptName();
                if (!IsInScriptDir(name))
                    return;
                scriptName = name;
                using (StreamWriter sw = new StreamWriter(Context.Dir + "script.txt"))
                {
                    sw.WriteLine(scriptName);
                }
            }
            catch { }
        }

        private static bool IsInScriptDir(string name)
        {
            if (string.IsNullOrEmpty(name))
                return false;
            // An empty Context.Dir is treated as the current directory. The trailing separator
            // keeps a sibling folder such as app2 from matching app. With Context.Dir set to
            // C:\app\, the name ..\x.dll resolves to C:\x.dll and is rejected, while sub\x.dll is
            // accepted.
            string dir = Path.GetFullPath(string.IsNullOrEmpty(Context.Dir) ? "." : Context.Dir);
            if (!dir.EndsWith(Path.DirectorySeparatorChar.ToString()))
                dir += Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Context.Dir + name);
            return full.StartsWith(dir, StringComparison.OrdinalIgnoreCase);
        }

        private void DownloadScript(IBootstrap bootstrap)
        {
            byte[] dll = bootstrap.GetScript();
            // A null download leaves the existing script file untouched and only reports that no
            // update is available.
            if (dll == null)
            {
                lblKomunikat.Text = InternalLocale.Current.Update_Unavailable;
                lblKomunikat.Bold = false;
                return;
            }
            lblKomunikat.Text = InternalLocale.Current.Update_Saving;
            //If the file exists
            if (File.Exists(Context.Dir + scriptName))
            {
                //Remove old script
                if (File.Exists(Context.Dir + scriptName + "-old"))
                    File.Delete(Context.Dir + scriptName + "-old");
                //Rename current to old
                File.Move(Context.Dir + scriptName, Context.Dir + scriptName + "-old");
            }
            //Write new script to disk
            using (FileStream fs = new FileStream(Context.Dir + scriptName, FileMode.Create))
            {
                // Before this write, any existing script has been renamed to its name plus -old,
                // replacing an earlier -old copy. FileMode.Create then writes the new bytes into a
                // fresh file.
                fs.Write(dll, 0, dll.Length);
            }
            lblKomunikat.Text = InternalLocale.Current.Updated;
            lblKomunikat.Bold = false;
        }

        private void InitPrecompiled()
        {
            try
            {
                // Looks for a type named Precompiled and invokes its public Run method with no
                // target and no arguments. Any failure is ignored so that loading continues.
                Type t = asm.GetType("Precompiled");
                if (t != null)
                {
                    MethodInfo info = t.GetMethod("Run");
                    if (info != null)
                    {
                        info.Invoke(null, null);
                    }
                }
            }
            catch { }
        }

        private void InitDLLs()
        {
            lblKomunikat.Bold = true;
            lblKomunikat.Text = InternalLocale.Current.Updating;
            IBootstrap bootstrap = Context.Invoke<IBootstrap>();
            InitScriptName(bootstrap);
            DownloadScript(bootstrap);
        }

        private void InitMainScreen()
        {
            lblLadowanie.Bold = true;
            lblLadowanie.Text = InternalLocale.Current.Loading_Main;
            try
            {
                // A failed load is reported in red; asm then stays unset and the missing-file
                // message follows.
                asm = Assembly.LoadFrom(Context.Dir + scriptName);
            }
            catch (Exception e) { lblBlad.Text = e.GetType().Name + ": " + e.Message; }
            if (asm == null)
            {
                if (Context.Offline)
                    lblLadowanie.Text = InternalLocale.Current.Missing_Offline;
                else lblLadowanie.Text = InternalLocale.Current.Missing_Online;
                return;
            }
            MainScreenAttribute msa = null;
            try
            {
                msa = Attribute.GetCustomAttribute(asm, typeof(MainScreenAttribute)) as MainScreenAttribute;
                // When the attribute is missing, the type names of all the assembly's attributes
                // are listed in the error label.
                if (msa == null)
                {
                    // DEBUG
                    Attribute[] attrs = Attribute.GetCustomAttributes(asm, true);
                    foreach (Attribute atrybut in attrs)
                        lblBlad.Text += atrybut.GetType().Name + "\r\n";
                }
            }
            catch (Exception e) { lblBlad.Text = e.GetType().Name + ": " + e.Message; }
            if (msa == null)
            {
                lblLadowanie.Text = InternalLocale.Current.Invalid_Script;
                return;
            }
            lblLadowanie.Text = InternalLocale.Current.Loading_Script + msa.Type.FullName;
            // The Precompiled hook runs before the main screen type is loaded.
            InitPrecompiled();
            //Load main screen
            Context.Form.LoadScreen(msa.Type);
        }
    }
}

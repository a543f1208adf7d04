/*
 * Starts the terminal: installs a handler that logs any unhandled exception and shows it unless it
 * is an ObjectDisposedException, creates the queue and main form, passes the first argument to
 * Network.ParseHint, and runs the form with the loading screen queued as its first task.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Dorvetec.Terminal.Protocol;
using Dorvetec.Terminal.UI;

namespace Dorvetec.Terminal {
  public static class Entry {

    public static void Main(string[] args) {
      AppDomain.CurrentDomain.UnhandledException += delegate(object sender, UnhandledExceptionEventArgs e) {
        Exception exc = e.ExceptionObject as Exception;
        Context.Log("--UHE--");
        Context.Log(exc);
        if (exc is ObjectDisposedException) return;
        MessageBox.Show("UHE: "+e.ExceptionObject);
      };
      Context.Queue = new EventQueue();
      Context.Form = new MainForm();
      // run
      if (args.Length>0) {
        Context.Network.ParseHint(args[0]);
      }
      try {
        Context.Queue.Enqueue(LoadingScreen);
        Application.Run(Context.Form);
      } finally {
      }
    }

    private static void LoadingScreen() {
      Context.Form.LoadScreen(typeof(LoadingScreen));
    }

  }

}

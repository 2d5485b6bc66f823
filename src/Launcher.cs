using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

internal static class Launcher {
  [STAThread]
  static void Main(string[] args) {
    try {
      string root = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "JHWorkHelper");
      string appDir = Path.Combine(root, "app");
      Directory.CreateDirectory(appDir);
      string target = Path.Combine(appDir, "work-helper.html");
      using (Stream input = Assembly.GetExecutingAssembly().GetManifestResourceStream("app.html")) {
        // File.Create overwrites, so every start replaces the page with the bundled copy.
        using (FileStream output = File.Create(target)) { input.CopyTo(output); }
      }
      // This runs after extraction, so the option still rewrites the page. It only matches when it
      // is the sole argument.
      if (args.Length == 1 && args[0] == "--extract-only") { return; }
      string edge = FindEdge();
      if (edge == null) { throw new InvalidOperationException("Microsoft Edge를 찾을 수 없습니다. Edge가 설치된 Windows 10/11에서 실행해 주세요."); }
      ProcessStartInfo psi = new ProcessStartInfo();
      psi.FileName = edge;
      psi.Arguments = "--user-data-dir=\"" + Path.Combine(root, "profile") + "\" --no-first-run --start-maximized --app=\"" + new Uri(target).AbsoluteUri + "\"";
      psi.UseShellExecute = false;
      Process.Start(psi);
    } catch (Exception ex) {
      MessageBox.Show(ex.Message, "업무도우미 실행 오류", MessageBoxButtons.OK, MessageBoxIcon.Error);
    }
  }
  private static string FindEdge() {
    string[] roots = new string[] {
      Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
      Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles),
      Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
    };
    // The first existing path wins, in the order listed.
    foreach (string root in roots) {
      string p = Path.Combine(root, "Microsoft", "Edge", "Application", "msedge.exe");
      if (File.Exists(p)) { return p; }
    }
    return null;
  }
}

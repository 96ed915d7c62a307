// LinkHandler as a browser integration calls it: check a blocked and a free URL against the block lists in
// the program folder, then hand a link over to the download manager (here its stand-in, DownloadCore.exe).
using System;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using Velrinia.Application.DownloadAcceleratorManager;

public static class LinkHandlerExample {
    public static void Main() {
        // The program folder (the manager's exe and its block lists) is found through the uninstall key that
        // the installer writes; this output folder plays the installed program folder.
        String folder = AppDomain.CurrentDomain.BaseDirectory;
        using (RegistryKey key = Registry.LocalMachine.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{DA8BB9A8-6273-4C6C-9BDC-B21E51FBB5C5}_is1")) {
            key.SetValue("InstallLocation", folder);
        }

        foreach (String url in new[] { "http://downloads.example.com/private/report.zip", "http://127.0.0.1:8000/files/free.zip" }) {
            Console.WriteLine("isSensitiveUrlBasic(" + url + ") = " + LinkHandler.isSensitiveUrlBasicStatic(url));
        }

        bool started = LinkHandler.handleLinkStatic("http://127.0.0.1:8000/files/free.zip", "free.zip", "http://127.0.0.1:8000/", "session=1");
        Console.WriteLine("handleLink started the download manager: " + started);

        // the manager deletes the link file once it has read it
        for (int wait = 0; wait < 100 && Directory.GetFiles(LinkHandler.OUTPUT_DIR_PATH, "linksToDownload*.txt").Length > 0; ++wait) {
            Thread.Sleep(100);
        }
    }
}

// Stand-in for the download manager's exe (DownloadCore.exe), which is another program: LinkHandler starts it
// with "-fromjava \"<link file>". It reads the link file, prints the link type and each record's lines, and
// deletes the file, as the manager does once it has taken the links over.
using System;
using System.IO;

namespace DownloadCore {
    public static class Program {
        public static int Main(String[] args) {
            if (args.Length < 2 || args[0] != "-fromjava") {
                Console.Error.WriteLine("usage: DownloadCore -fromjava <link file>");
                return 2;
            }
            String path = args[1].Trim('"');
            String[] lines = File.ReadAllLines(path);
            Console.WriteLine("DownloadCore: link type " + lines[0] + " from " + path);
            int record = 0;
            String fields = "";
            for (int idx = 1; idx < lines.Length; ++idx) {
                if (lines[idx].Length > 0) {
                    fields += (fields.Length > 0 ? " | " : "") + lines[idx];
                } else {
                    Console.WriteLine("DownloadCore: record " + (++record) + ": " + fields);
                    fields = "";
                }
            }
            File.Delete(path);
            return 0;
        }
    }
}

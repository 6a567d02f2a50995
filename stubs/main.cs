// Stand-in for the game client, main.exe, which is not rebuilt here. It reads the values under
// the registry key that Launcher.keyPath names and writes them, one name=value a line, to
// main.log in its current folder, then exits.
using Microsoft.Win32;
using System.IO;

static class Program
{
    static void Main()
    {
        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"SOFTWARE\Webzen\Mu\Config"))
        using (StreamWriter log = new StreamWriter("main.log"))
        {
            foreach (string name in key.GetValueNames())
            {
                log.WriteLine($"{name}={key.GetValue(name)}");
            }
        }
    }
}

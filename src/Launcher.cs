/*
 * Lets the user edit game client settings kept as values under a current-user registry key, then
 * starts main.exe. On load the form copies each stored value into its controls, first creating the
 * key with default values if it is missing. On Play it creates a named mutex, writes the controls
 * back to the same values, starts main.exe and exits. The two dictionaries fill the combo boxes;
 * the registry keeps the resolution as a list position and the language as a code from the
 * language dictionary.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

namespace Launcher
{
    public partial class Launcher : Form
    {
        /// <summary>
        /// P/Invoke for a named mutex; SetLastError lets Marshal.GetLastWin32Error report why a
        /// call failed.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        static extern IntPtr CreateMutex(IntPtr lpMutexAttributes, bool bInitialOwner, string lpName);

        [DllImport("kernel32.dll", SetLastError = true)]
        static extern bool CloseHandle(IntPtr hObject);

        /// <summary>
        /// Entries are listed in display order, and the registry keeps the combo box position
        /// rather than the text, so reordering them changes which resolution an existing stored
        /// number selects.
        /// </summary>
        public static IDictionary<int, string> m_Resolutions = new Dictionary<int, string>
        {
            { 0, "640x480" },
            { 1, "800x600" },
            { 2, "1024x768" },
            { 3, "1280x1024" },
            { 4, "1360x768" },
            { 5, "1440x900" },
            { 6, "1600x900" },
            { 7, "1680x1050" },
            { 8, "1920x1080" }
        };

        /// <summary>
        /// Keys are the uppercase codes saved to the registry; ReadRegistryValues uppercases the
        /// stored text before looking it up here, so a stored "Eng" matches "ENG".
        /// </summary>
        public static IDictionary<string, string> m_Languages = new Dictionary<string, string>
        {
            { "ENG", "English" },
            { "POR", "Portuguese" },
            { "SPN", "Spanish" }
        };

        public string keyPath = @"SOFTWARE\Webzen\Mu\Config";

        public Launcher()
        {
            InitializeComponent();
            // Binding a dictionary gives KeyValuePair items: DisplayMember shows the Value text
            // and ValueMember makes SelectedValue return the Key, which WriteRegistryValues saves
            // for the language.
            cbResolution.DataSource = new BindingSource(m_Resolutions, null);
            cbResolution.DisplayMember = "Value";
            cbResolution.ValueMember = "Key";

            cbLanguage.DataSource = new BindingSource(m_Languages, null);
            cbLanguage.DisplayMember = "Value";
            cbLanguage.ValueMember = "Key";
        }

        private void Launcher_Load(object sender, EventArgs e)
        {
            ReadRegistryValues();
        }

        private void btnRun_Click(object sender, EventArgs e)
        {
            // Create the named launcher mutex
            string mutexName = "AlnoDexExecutable";

            // With bInitialOwner false this process does not own the mutex; if the name already
            // exists Windows returns a handle to that mutex, so only a failed call gives
            // IntPtr.Zero.
            IntPtr mutex = CreateMutex(IntPtr.Zero, false, mutexName);
            if (mutex == IntPtr.Zero)
            {
                MessageBox.Show("Error creating the mutex.", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Settings are saved before main.exe starts; if the key cannot be opened a warning is
            // shown, but the launch still goes ahead because nothing is returned to stop it.
            WriteRegistryValues();

            try
            {
                Process.Start("main.exe");
                // The mutex handle stays open through this 100 ms pause and is released only when
                // this process ends.
                Thread.Sleep(100);
            }
            catch (Exception ex)
            {
                // When starting fails, the handle is closed and the form stays open so the user
                // can try again.
                CloseHandle(mutex);
                MessageBox.Show($"Error executing main.exe: {ex.Message}", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Hide the form instead of closing it
            this.Hide();

            // Terminate the application
            Application.Exit();
        }


        /// <summary>
        /// A value is applied only if it is present. Every value except LangSelection is cast
        /// straight to int, so each must be stored as a DWORD or the cast throws
        /// InvalidCastException.
        /// </summary>
        private void ReadRegistryValues()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath))
            {
                if (key != null)
                {
                    // Load Language
                    object langValue = key.GetValue("LangSelection");
                    if (langValue != null)
                    {
                        string langKey = langValue.ToString().ToUpper();
                        if (m_Languages.ContainsKey(langKey))
                        {
                            cbLanguage.SelectedValue = langKey;
                        }
                    }

                    // Load Music
                    object musicValue = key.GetValue("MusicOnOff");
                    if (musicValue != null)
                    {
                        int musicOnOff = (int)musicValue;
                        // Any positive number counts as on; 0 or a negative number counts as off.
                        chkMusic.Checked = musicOnOff > 0;
                    }

                    // Load Resolution
                    object resolutionValue = key.GetValue("Resolution");
                    if (resolutionValue != null)
                    {
                        int resolution = (int)resolutionValue;
                        // Example: a stored 5 selects 1440x900, while 12 or -1 falls back to
                        // position 0, which is 640x480.
                        cbResolution.SelectedIndex = (resolution >= 0 && resolution < m_Resolutions.Count) ? resolution : 0;
                    }

                    // Load Sound
                    object soundValue = key.GetValue("SoundOnOff");
                    if (soundValue != null)
                    {
                        int soundOnOff = (int)soundValue;
                        chkSound.Checked = soundOnOff > 0;
                    }

                    // Load Volume Level
                    object volumeValue = key.GetValue("VolumeLevel");
                    if (volumeValue != null)
                    {
                        int volume = (int)volumeValue;
                        // A value outside 0 to the TrackBar Maximum falls back to 0.
                        tbVolume.Value = (volume >= 0 && volume <= tbVolume.Maximum) ? volume : 0;
                    }

                    // Load Window Mode
                    object windowModeValue = key.GetValue("WindowMode");
                    if (windowModeValue != null)
                    {
                        int windowMode = (int)windowModeValue;
                        chkWindowMode.Checked = windowMode > 0;
                    }
                }
                else
                {
                    // If key does not exist, initialize with sensible defaults
                    using (RegistryKey newKey = Registry.CurrentUser.CreateSubKey(keyPath))
                    {
                        // If CreateSubKey gives null, the controls keep their designer defaults.
                        // Otherwise the recursive call below finds the new key and loads these
                        // defaults, so the recursion goes only one level deep.
                        if (newKey != null)
                        {
                            // LangSelection (String) - Default "Eng"
                            newKey.SetValue("LangSelection", "Eng", RegistryValueKind.String);

                            // MusicOnOff (DWORD) - Default 1 (On)
                            newKey.SetValue("MusicOnOff", 1, RegistryValueKind.DWord);

                            // Resolution (DWORD) - Default 0 (640x480)
                            newKey.SetValue("Resolution", 0, RegistryValueKind.DWord);

                            // SoundOnOff (DWORD) - Default 1 (On)
                            newKey.SetValue("SoundOnOff", 1, RegistryValueKind.DWord);

                            // VolumeLevel (DWORD) - Default 9 (Maximum)
                            newKey.SetValue("VolumeLevel", 9, RegistryValueKind.DWord);

                            // WindowMode (DWORD) - Default 1 (Windowed)
                            newKey.SetValue("WindowMode", 1, RegistryValueKind.DWord);

                            // After initializing defaults, read them into the UI
                            ReadRegistryValues();
                        }
                    }
                }
            }
        }

        private void WriteRegistryValues()
        {
            // The second argument opens the key writable. The key is not created here;
            // ReadRegistryValues normally creates it during Load.
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(keyPath, true))
            {
                if (key != null)
                {
                    // LangSelection (String)
                    string langSelection = cbLanguage.SelectedValue.ToString();
                    // SelectedValue is a dictionary key such as "ENG", so the saved code is
                    // uppercase even though the default was first written as "Eng".
                    key.SetValue("LangSelection", langSelection, RegistryValueKind.String);

                    // MusicOnOff (DWORD)
                    int musicOnOff = chkMusic.Checked ? 1 : 0;
                    key.SetValue("MusicOnOff", musicOnOff, RegistryValueKind.DWord);

                    // Resolution (DWORD)
                    int resolution = cbResolution.SelectedIndex;
                    // This is the list position that ReadRegistryValues restores. With no
                    // selection it would be -1, which the read path turns back into 0.
                    key.SetValue("Resolution", resolution, RegistryValueKind.DWord);

                    // SoundOnOff (DWORD)
                    int soundOnOff = chkSound.Checked ? 1 : 0;
                    key.SetValue("SoundOnOff", soundOnOff, RegistryValueKind.DWord);

                    // VolumeLevel (DWORD)
                    int volumeLevel = tbVolume.Value;
                    // Stays within 0 to 9 because the TrackBar Maximum is 9 and its Minimum is
                    // left at 0.
                    key.SetValue("VolumeLevel", volumeLevel, RegistryValueKind.DWord);

                    // WindowMode (DWORD)
                    int windowMode = chkWindowMode.Checked ? 1 : 0;
                    key.SetValue("WindowMode", windowMode, RegistryValueKind.DWord);
                }
                else
                {
                    MessageBox.Show("Failed to open the registry key for writing.", "Registry Error",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}

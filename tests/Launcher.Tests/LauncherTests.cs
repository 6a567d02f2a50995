/*
 * Drives the launcher form end to end against the real registry key named by keyPath under the
 * current user. Show clears that key, optionally seeds values, then shows the form, so each test
 * starts from a known registry state. The tests check four things: the defaults written on first
 * start, how saved values map onto the controls, that Play saves the choices before starting the
 * game, and that Play without a game shows an error. Because every test rewrites the same key and
 * changes the process's current directory, they depend on shared global state.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Launcher.Tests
{
    public class LauncherTests
    {
        /// <summary>
        /// Searches nested containers too; it throws if no control has that name or if the first
        /// match is of another type.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        // Shows a new launcher over a key that holds only the given values, or none at all.
        static Launcher Show(Action<RegistryKey> values)
        {
            // The form is built first only to read keyPath; its saved values are not read until
            // Show.
            Launcher form = new Launcher();
            // Passing false means a missing key is not an error, so the first run on a clean
            // machine works.
            Registry.CurrentUser.DeleteSubKeyTree(form.keyPath, false);
            if (values != null)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(form.keyPath))
                {
                    values(key);
                }
            }
            // Showing the form runs its loading, which reads or creates the key prepared above.
            form.Show();
            return form;
        }

        [Fact]
        public void FirstStartWritesAndShowsDefaults()
        {
            // With no key present, the form must both write the six defaults and show them, e.g.
            // Resolution 0 as "640x480".
            using (Launcher form = Show(null))
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(form.keyPath))
            {
                Assert.Equal("Eng", key.GetValue("LangSelection"));
                Assert.Equal(1, key.GetValue("MusicOnOff"));
                Assert.Equal(0, key.GetValue("Resolution"));
                Assert.Equal(1, key.GetValue("SoundOnOff"));
                Assert.Equal(9, key.GetValue("VolumeLevel"));
                Assert.Equal(1, key.GetValue("WindowMode"));

                Assert.Equal("640x480", Find<ComboBox>(form, "cbResolution").Text);
                Assert.True(Find<CheckBox>(form, "chkWindowMode").Checked);
                Assert.Equal(9, Find<TrackBar>(form, "tbVolume").Value);
                Assert.True(Find<CheckBox>(form, "chkMusic").Checked);
                Assert.True(Find<CheckBox>(form, "chkSound").Checked);
                Assert.Equal("English", Find<ComboBox>(form, "cbLanguage").Text);
            }
        }

        [Fact]
        public void SavedValuesAreShownAndOutOfRangeOnesFallBack()
        {
            // Index 3 maps to "1280x1024", and "POR" maps to Portuguese.
            using (Launcher form = Show(key =>
            {
                key.SetValue("Resolution", 3, RegistryValueKind.DWord);
                key.SetValue("LangSelection", "POR", RegistryValueKind.String);
                key.SetValue("VolumeLevel", 4, RegistryValueKind.DWord);
                key.SetValue("MusicOnOff", 0, RegistryValueKind.DWord);
            }))
            {
                Assert.Equal("1280x1024", Find<ComboBox>(form, "cbResolution").Text);
                Assert.Equal("Portuguese", Find<ComboBox>(form, "cbLanguage").Text);
                Assert.Equal(4, Find<TrackBar>(form, "tbVolume").Value);
                Assert.False(Find<CheckBox>(form, "chkMusic").Checked);
            }

            // Out-of-range numbers fall back: Resolution 9 gives index 0 and VolumeLevel 10 gives
            // 0. The lower-case "spn" still finds Spanish, so the language match ignores case.
            using (Launcher form = Show(key =>
            {
                key.SetValue("Resolution", 9, RegistryValueKind.DWord);
                key.SetValue("VolumeLevel", 10, RegistryValueKind.DWord);
                key.SetValue("LangSelection", "spn", RegistryValueKind.String);
            }))
            {
                Assert.Equal("640x480", Find<ComboBox>(form, "cbResolution").Text);
                Assert.Equal(0, Find<TrackBar>(form, "tbVolume").Value);
                Assert.Equal("Spanish", Find<ComboBox>(form, "cbLanguage").Text);
            }
        }

        [Fact]
        public void PlaySavesTheChoicesAndStartsTheGame()
        {
            // Application.Exit ends the message loops of the thread that calls it, later ones too,
            // so the click runs on a thread of its own.
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try
                {
                    PlayAndCheck();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
            });
            thread.Start();
            thread.Join();
            if (failure != null)
            {
                // Rethrowing this way keeps the worker thread's original stack trace in the test
                // report.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        static void PlayAndCheck()
        {
            // main.log is written in the current folder, so this test pins that folder to the test
            // output directory and clears any old log.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            File.Delete("main.log");
            using (Launcher form = Show(null))
            {
                Find<ComboBox>(form, "cbResolution").SelectedIndex = 8;
                // Language is chosen by its stored value rather than by display text.
                Find<ComboBox>(form, "cbLanguage").SelectedValue = "SPN";
                Find<TrackBar>(form, "tbVolume").Value = 5;
                Find<CheckBox>(form, "chkMusic").Checked = false;
                Find<CheckBox>(form, "chkWindowMode").Checked = false;

                Find<Button>(form, "btnRun").PerformClick();

                // A successful Play hides the form.
                Assert.False(form.Visible);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(form.keyPath))
                {
                    Assert.Equal("SPN", key.GetValue("LangSelection"));
                    // The saved Resolution must be a DWord, not a string.
                    Assert.Equal(RegistryValueKind.DWord, key.GetValueKind("Resolution"));
                    Assert.Equal(8, key.GetValue("Resolution"));
                    Assert.Equal(5, key.GetValue("VolumeLevel"));
                    Assert.Equal(0, key.GetValue("MusicOnOff"));
                    Assert.Equal(1, key.GetValue("SoundOnOff"));
                    Assert.Equal(0, key.GetValue("WindowMode"));
                }
                // The game runs on its own; it has written main.log once the six values stand there.
                string[] log = new string[0];
                // Polls for up to 10 seconds (100 tries of 100 ms) and stops once all six lines
                // are present.
                for (int i = 0; i < 100 && log.Length < 6; i++)
                {
                    Thread.Sleep(100);
                    log = File.Exists("main.log") ? File.ReadAllLines("main.log") : log;
                }
                // The lines are sorted before comparing because the order of registry value names
                // is not fixed.
                Assert.Equal(new[] { "LangSelection=SPN", "MusicOnOff=0", "Resolution=8", "SoundOnOff=1", "VolumeLevel=5", "WindowMode=0" },
                    log.OrderBy(line => line));
            }
        }

        [Fact]
        public void PlayWithoutTheGameShowsAnErrorAndStaysOpen()
        {
            // A fresh, empty temporary folder means no game exists to start.
            string empty = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(empty);
            Directory.SetCurrentDirectory(empty);
            using (Launcher form = Show(null))
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 })
            {
                string caption = null;
                // This Windows Forms timer ticks on the message loop that keeps running while the
                // error window is modal. It records the caption of the first form other than the
                // launcher and closes it, which lets PerformClick return.
                timer.Tick += (sender, e) =>
                {
                    foreach (Form open in Application.OpenForms)
                    {
                        if (open != form)
                        {
                            caption = open.Text;
                            open.Close();
                            return;
                        }
                    }
                };
                Find<CheckBox>(form, "chkSound").Checked = false;
                timer.Start();

                Find<Button>(form, "btnRun").PerformClick();

                Assert.Equal("Error", caption);
                Assert.True(form.Visible);
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(form.keyPath))
                {
                    // SoundOnOff is 0 even though the launch failed, which shows the values are
                    // saved before the game is started.
                    Assert.Equal(0, key.GetValue("SoundOnOff"));
                }
            }
        }
    }
}

/*
 * Tests Form1 end to end. Each test writes SetupPath registry values pointing at a fresh temporary
 * folder, shows the form, clicks controls by name through the protected OnClick, and installs
 * until a message is captured. Files lists the extracted paths relative to that folder. TearDown
 * disposes the form and deletes the keys and the folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using NUnit.Framework;
using PricipitFX_Installer;

/// <summary>Drives Form1 on a temporary simulator folder; a timer answers its message boxes.</summary>
[TestFixture, RequiresSTA]
public class Form1Tests {
    const string FsxKey = @"SOFTWARE\Microsoft\Microsoft Games\Flight Simulator\10.0";
    const string P3DKey = @"SOFTWARE\Lockheed Martin\Prepar3D v2";
    const BindingFlags Hidden = BindingFlags.NonPublic | BindingFlags.Instance;
    /// <summary>
    /// message holds the text of the last answered message box, or null if none has been answered
    /// yet.
    /// </summary>
    string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), message;
    Form1 form;

    [TearDown]
    public void RemoveKeysAndFolder() {
        form.Dispose();
        // Passing false keeps a missing key from throwing, since not every test creates both.
        Registry.LocalMachine.DeleteSubKeyTree(FsxKey, false);
        Registry.LocalMachine.DeleteSubKeyTree(P3DKey, false);
        Directory.Delete(folder, true);
    }

    void Open(params string[] keys) {
        Directory.CreateDirectory(folder);
        foreach (string key in keys) {
            using (RegistryKey created = Registry.LocalMachine.CreateSubKey(key)) {
                created.SetValue("SetupPath", folder);
            }
        }
        form = new Form1();
        form.Show();
    }

    void Click(params string[] names) {
        foreach (string name in names) {
            // OnClick toggles a CheckBox, so a second click unchecks it, and the click order
            // decides the state.
            typeof(Control).GetMethod("OnClick", Hidden).Invoke(form.Controls[name], new object[] { EventArgs.Empty });
        }
    }

    void Install() {
        message = null;
        // The missing-simulator prompt blocks inside the click itself, so the ticks, which run in
        // whatever loop is pumping, read msgbox_text from the other open form and then close it.
        using (Timer timer = new Timer { Interval = 50 }) {
            timer.Tick += delegate {
                foreach (Form open in Application.OpenForms) {
                    if (open != form) {
                        message = (string)open.GetType().GetField("msgbox_text", Hidden).GetValue(open);
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            Click("installBtn");
            // Pumps messages so Completed and the timer can run; after 20 seconds it gives up and
            // leaves message null.
            for (DateTime end = DateTime.Now.AddSeconds(20); message == null && DateTime.Now < end; ) {
                Application.DoEvents();
            }
        }
    }

    string[] Files() {
        // Drops the folder prefix plus one separator, so the folder's Effects/Base.fx becomes
        // Effects/Base.fx.
        return Array.ConvertAll(Directory.GetFiles(folder, "*", SearchOption.AllDirectories), file => file.Substring(folder.Length + 1));
    }

    [Test]
    public void InstallsTheCheckedComponentsIntoFsx() {
        Open(FsxKey);
        Click("fsxPicture", "baseChkBox", "contrailChkBox", "vorticesChkBox");
        Install();
        Assert.AreEqual("Installation complete.", message);
        CollectionAssert.AreEquivalent(new[] { "Effects/Base.fx", "Effects/Contrails.fx", "Effects/Vaportrails.fx" }, Files());
        Assert.IsTrue(form.Controls["installBtn"].Enabled && !form.Controls["wheel"].Visible);
    }

    // Prepar3D takes the P3D payloads, "DirectX 10" FSX's DX10Contrails, and old files are replaced.
    [Test]
    public void EachSimulatorTakesItsOwnPayloads() {
        Open(FsxKey, P3DKey);
        Click("baseChkBox", "contrailChkBox", "textureChkBox", "vorticesChkBox", "dx10ChkBox", "p3dPicture");
        Install();
        CollectionAssert.AreEquivalent(new[] { "Effects/P3DBase.fx", "Effects/P3DContrails.fx", "Texture/P3DTextures.txt", "Effects/P3DVortices.fx" }, Files());
        string dx10 = Path.Combine(folder, "Effects/DX10Contrails.fx");
        // Writing "old" first lets the last assert prove that the DX10 payload overwrote the file.
        File.WriteAllText(dx10, "old");
        // These clicks untick three boxes and leave contrails and DirectX 10 ticked, so FSX adds
        // only DX10Contrails.fx to the four P3D files, giving five.
        Click("baseChkBox", "textureChkBox", "vorticesChkBox", "fsxPicture");
        Install();
        Assert.AreEqual(5, Files().Length);
        Assert.AreNotEqual("old", File.ReadAllText(dx10));
    }

    // Error paths: no simulator picked, or one missing from the registry.
    [Test]
    public void OnlyAFoundSimulatorCanBePicked() {
        Open(FsxKey);
        // No P3D key exists, so this pick is ignored and target stays null.
        Click("baseChkBox", "p3dPicture");
        Install();
        Assert.AreEqual("Please choose a simulator.", message);
        Assert.IsEmpty(Files());
        // The p3dPicture click is ignored again, so FSX stays picked, and baseChkBox is still
        // ticked from earlier.
        Click("fsxPicture", "p3dPicture");
        Install();
        CollectionAssert.AreEqual(new[] { "Effects/Base.fx" }, Files());
    }
}

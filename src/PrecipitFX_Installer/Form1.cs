/*
 * Shows a window where the user picks one of two simulators, whose setup folders are read from the
 * registry, ticks components, and unpacks embedded zip payloads into the picked folder. Pick sets
 * target and targetIsP3D, and Install combines them with the check boxes to choose one payload per
 * ticked component. Extraction runs on a BackgroundWorker while the button is disabled and the
 * wheel is shown, until Completed restores both and reports success or the error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using Microsoft.Win32;
using PrecipitFX_Installer.Properties;

namespace PricipitFX_Installer {
    /// <summary>The installer: extracts the checked components into the picked simulator's folder.</summary>
    public class Form1 : Form {
        /// <summary>
        /// fsxPath and p3dPath hold each simulator's setup folder, or null when none was found;
        /// target stays null until Pick succeeds.
        /// </summary>
        string fsxPath, p3dPath, target;
        bool targetIsP3D;
        PictureBox fsxPicture, p3dPicture, preview, wheel;
        CheckBox baseChkBox, contrailChkBox, textureChkBox, vorticesChkBox, dx10ChkBox;
        Button installBtn;

        public Form1() {
            Text = "Installer";
            Icon = Resources.icon;
            ClientSize = new Size(484, 300);
            Add(new PictureBox { Image = Resources.logo_BelbeTor }, "logo", 12, 12, 460, 60);
            fsxPicture = Add(new PictureBox { Image = Resources.fsxDisabled }, "fsxPicture", 12, 84, 120, 60);
            p3dPicture = Add(new PictureBox { Image = Resources.p3dDisabled }, "p3dPicture", 144, 84, 120, 60);
            fsxPicture.Click += delegate { Pick(false); };
            p3dPicture.Click += delegate { Pick(true); };
            preview = Add(new PictureBox(), "preview", 272, 84, 200, 140);
            baseChkBox = Component("baseChkBox", "Base", 156, Resources.baseChkBox_preview);
            contrailChkBox = Component("contrailChkBox", "Contrails", 180, Resources.contrailChkBox_preview);
            textureChkBox = Component("textureChkBox", "Textures", 204, Resources.textureChkBox_preview);
            vorticesChkBox = Component("vorticesChkBox", "Vortices", 228, Resources.vorticesChkBox_preview);
            dx10ChkBox = Add(new CheckBox { Text = "DirectX 10" }, "dx10ChkBox", 132, 180, 120, 20);
            installBtn = Add(new Button { Text = "Install" }, "installBtn", 12, 262, 100, 26);
            installBtn.Click += Install;
            wheel = Add(new PictureBox { Image = Resources.spinningWheel, Visible = false }, "wheel", 124, 259, 32, 32);
            // The paths are read on Load, when the form is first shown; until then both are null
            // and Pick ignores clicks.
            Load += delegate {
                fsxPath = SetupPath(@"SOFTWARE\Microsoft\Microsoft Games\Flight Simulator\10.0");
                p3dPath = SetupPath(@"SOFTWARE\Lockheed Martin\Prepar3D v2");
            };
        }

        /// <summary>
        /// Returns the control with its own type so the constructor can store it straight into a
        /// typed field.
        /// </summary>
        T Add<T>(T control, string name, int x, int y, int width, int height) where T : Control {
            control.Name = name;
            control.SetBounds(x, y, width, height);
            Controls.Add(control);
            return control;
        }

        CheckBox Component(string name, string text, int y, Bitmap previewImage) {
            CheckBox box = Add(new CheckBox { Text = text }, name, 12, y, 110, 20);
            // Nothing clears the preview on mouse leave, so the last hovered component's image
            // stays.
            box.MouseEnter += delegate { preview.Image = previewImage; };
            return box;
        }

        /// <summary>
        /// Yields null when the key is missing or its SetupPath value is not a string.
        /// </summary>
        static string SetupPath(string keyName) {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName)) {
                return key == null ? null : key.GetValue("SetupPath") as string;
            }
        }

        void Pick(bool p3d) {
            string path = p3d ? p3dPath : fsxPath;
            // A simulator with no folder found cannot be picked, and any earlier choice stays in
            // force.
            if (string.IsNullOrEmpty(path)) {
                return;
            }
            target = path;
            targetIsP3D = p3d;
            fsxPicture.Image = p3d ? Resources.fsxDisabled : Resources.fsx;
            p3dPicture.Image = p3d ? Resources.p3d : Resources.p3dDisabled;
        }

        void Install(object sender, EventArgs e) {
            if (target == null) {
                MessageBox.Show("Please choose a simulator.");
                return;
            }
            // Payloads are chosen on the UI thread; with nothing ticked the list is empty and
            // completion is still reported.
            List<byte[]> payloads = new List<byte[]>();
            if (baseChkBox.Checked) {
                payloads.Add(targetIsP3D ? Resources.P3DBase : Resources.Base);
            }
            if (contrailChkBox.Checked) {
                // dx10ChkBox only matters for FSX contrails.
                payloads.Add(targetIsP3D ? Resources.P3DContrails : dx10ChkBox.Checked ? Resources.DX10Contrails : Resources.Contrails);
            }
            if (textureChkBox.Checked) {
                payloads.Add(targetIsP3D ? Resources.P3DTextures : Resources.Textures);
            }
            if (vorticesChkBox.Checked) {
                payloads.Add(targetIsP3D ? Resources.P3DVortices : Resources.Vaportrails);
            }
            installBtn.Enabled = false;
            wheel.Visible = true;
            // The local copy keeps the worker on the folder chosen at click time, even if Pick
            // runs during extraction.
            string folder = target;
            BackgroundWorker worker = new BackgroundWorker();
            worker.DoWork += delegate { Extract(folder, payloads); };
            // An exception thrown in Extract reaches Completed as e.Error.
            worker.RunWorkerCompleted += Completed;
            worker.RunWorkerAsync();
        }

        // On the worker's thread: keeps the archives' folders and overwrites earlier files.
        static void Extract(string folder, List<byte[]> payloads) {
            foreach (byte[] payload in payloads) {
                using (ZipArchive archive = new ZipArchive(new MemoryStream(payload))) {
                    foreach (ZipArchiveEntry entry in archive.Entries) {
                        string path = Path.Combine(folder, entry.FullName);
                        // For a folder entry such as Effects/ the combined path ends in a
                        // separator, so GetDirectoryName yields that folder itself, and its empty
                        // Name skips extraction below.
                        Directory.CreateDirectory(Path.GetDirectoryName(path));
                        if (entry.Name.Length > 0) {
                            // Overwriting replaces files from an earlier install, or from an
                            // earlier payload in this list.
                            entry.ExtractToFile(path, true);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread and restores the controls whether or not extraction failed.
        /// </summary>
        void Completed(object sender, RunWorkerCompletedEventArgs e) {
            wheel.Visible = false;
            installBtn.Enabled = true;
            MessageBox.Show(e.Error == null ? "Installation complete." : e.Error.Message);
        }
    }
}

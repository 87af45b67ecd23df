// The host example's PDM side (not the vault's code): logs in to the vault whose view folder is
// given, loads the PDM add-in beside the host (BRIVIMEX.ES.EPDM.dll) and calls GetAddInInfo. A
// window shows the commands it registered as buttons; each calls OnCmd with the files given (or
// the vault folder when none is given) as the selection.
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EPDM.Interop.epdm;

namespace Host
{
    static class PdmHost
    {
        public static int Run(string vaultFolder, string[] files)
        {
            var vault = new EdmVault5();
            try
            {
                vault.LoginAuto(vault.GetVaultNameFromPath(vaultFolder), 0);
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("No log-in to the vault: " + e.Message);
                return 1;
            }
            string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BRIVIMEX.ES.EPDM.dll");
            Type type = Assembly.LoadFrom(dll).GetTypes().First(t => typeof(IEdmAddIn5).IsAssignableFrom(t));
            var addin = (IEdmAddIn5)Activator.CreateInstance(type);
            var info = new EdmAddInInfo();
            var commands = new EdmCmdMgr();
            addin.GetAddInInfo(ref info, vault, commands);
            Console.WriteLine(info.mbsAddInName + ": " + string.Join(", ", commands.Commands.Select(c => c.Value)));

            EdmCmdData[] selection = (files.Length == 0 ? new[] { vaultFolder } : files).Select(path => Selected(vault, Path.GetFullPath(path))).ToArray();
            using (var form = new Form { Text = info.mbsAddInName + " - " + vault.Name, ClientSize = new Size(320, 40 + 32 * commands.Commands.Count), StartPosition = FormStartPosition.CenterScreen })
            {
                form.Controls.Add(new Label { Text = string.Join(", ", selection.Select(s => Path.GetFileName(s.mbsStrData1))), Location = new Point(12, 10), Size = new Size(296, 20) });
                int top = 34;
                foreach (var command in commands.Commands)
                {
                    var button = new Button { Text = command.Value, Location = new Point(12, top), Size = new Size(296, 26) };
                    int id = command.Key;
                    button.Click += (sender, e) =>
                    {
                        var cmd = new EdmCmd { mlCmdID = id, mpoVault = vault };
                        var data = selection.ToArray();
                        addin.OnCmd(ref cmd, ref data);
                    };
                    form.Controls.Add(button);
                    top += 32;
                }
                // Under Mono a command's own Application.Run ends this loop too when its window closes.
                while (!form.IsDisposed) Application.Run(form);
            }
            return 0;
        }

        /// <summary>A selected file (its ID and its folder's) or folder (its ID), with its path.</summary>
        private static EdmCmdData Selected(EdmVault5 vault, string path)
        {
            IEdmFolder5 folder = vault.GetFolderFromPath(path);
            if (folder != null) return new EdmCmdData { mbsStrData1 = path, mlObjectID1 = folder.ID };
            IEdmFile5 file = vault.GetFileFromPath(path, out folder);
            return new EdmCmdData { mbsStrData1 = path, mlObjectID1 = file == null ? 0 : file.ID, mlObjectID2 = folder == null ? 0 : folder.ID };
        }
    }
}

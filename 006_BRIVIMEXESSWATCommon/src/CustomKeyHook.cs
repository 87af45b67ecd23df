/*
 * Keeps a list of keyboard shortcuts and one Windows keyboard hook that exists only while the list
 * is non-empty: Add installs it with the first entry and Remove uninstalls it after the last. For
 * each key-down seen while SwUtility.SldAppActivated is true, KeyboardProcLogic runs the callback
 * of every matching entry and reports whether the key should pass on. CheckGlobalHook makes the
 * same match without invoking anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace BRIVIMEX.ES.SWAT.Common
{
    internal static class CustomKeyHook
    {
        static WinHooks _winHook = null;

        public static List<Structures.sctCustomKeyHook> KeyHookData = new List<Structures.sctCustomKeyHook>();
        public static void Add(Structures.sctCustomKeyHook keyHook)
        {
            // Duplicates are ignored, so a single Remove takes the entry out entirely.
            if (KeyHookData.Contains(keyHook)) return;
            if (KeyHookData.Count == 0)
            {
                _winHook = new WinHooks(KeyboardProc);
                _winHook.Install();
            }
            KeyHookData.Add(keyHook);
        }

        public static void Remove(Structures.sctCustomKeyHook keyHook)
        {
            if (!KeyHookData.Contains(keyHook)) return;
            KeyHookData.Remove(keyHook);
            if (KeyHookData.Count == 0)
            {
                _winHook.Uninstall();
            }
        }

        private static int KeyboardProc(int code, IntPtr wParam, int lParam)
        {
            if (code < 0 || KeyboardProcLogic(code, (int)wParam, lParam))
                return (int)Win32Api.CallNextHookEx(_winHook.HHook, code, wParam, ref lParam);
            // Returning nonzero without calling the next hook consumes the keystroke, so a matched
            // shortcut never reaches the target window.
            return 1;
        }
        private static bool KeyboardProcLogic(int code, int wParam, int lParam)
        {
            if (!code.Equals(0))
                return true;

            if (!SwUtility.SldAppActivated)
                return true;

            var keyDown = _winHook.CheckKeyDown(lParam);
            bool bReturn = true;
            foreach (var item in KeyHookData)
            {
                if (keyDown)
                {
                    // All required modifiers must be held, but extra ones are allowed: an entry
                    // for Ctrl+S also fires on Ctrl+Shift+S.
                    if ((Control.ModifierKeys & item.Modifier).Equals(item.Modifier) && wParam.Equals((int)item.MainKey))
                    {
                        if (item.KeyMethod != null)
                        {
                            item.KeyMethod.Invoke();
                        }
                        bReturn = false;
                    }
                }
            }
            return bReturn;
        }
        public static bool CheckGlobalHook(int code, int wParam, bool keyDown)
        {
            if (!code.Equals(0))
                return false;

            foreach (var item in KeyHookData)
            {
                if ((Control.ModifierKeys & item.Modifier).Equals(item.Modifier) && wParam.Equals((int)item.MainKey))
                {
                    if (keyDown && item.KeyMethod != null)
                    {
                        return true;
                    }

                }
            }
            return false;
        }
    }
}

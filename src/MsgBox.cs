/*
 * Wraps the Windows Forms MessageBox behind the program's own button, icon and result enums. Each
 * public method passes its arguments to Mutat, filling in a fixed button set and icon where it has
 * none. In quiet mode Mutat shows nothing: it records the text and returns a preset answer.
 * Otherwise it maps the enums to MessageBox values, shows the box and maps the pressed button
 * back.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace Ber
{
    public enum MsgButtons { OK, OKCancel, YesNo, YesNoCancel }

    public enum MsgBoxIcon { None, Information, Question, Warning, Error }

    public enum MsgBoxDialogResult { None, OK, Cancel, Yes, No }

    public enum MsgBoxAnimateStyle { FadeIn }

    /// <summary>The program's message boxes.</summary>
    public static class MsgBox
    {
        /// <summary>
        /// When set, no box is shown: each message is added to Uzenetek and answered with Valasz
        /// (for runs without a user, such as the tests).
        /// </summary>
        public static bool Csendes { get; set; }
        /// <summary>
        /// This is the answer to every quiet box except the OK-only kind, including OKCancel and
        /// YesNoCancel. With the default, a Kerdes question counts as answered Yes.
        /// </summary>
        public static MsgBoxDialogResult Valasz { get; set; } = MsgBoxDialogResult.Yes;
        /// <summary>
        /// The list is static, so messages from all callers gather here in call order until someone
        /// clears it.
        /// </summary>
        public static readonly List<string> Uzenetek = new List<string>();

        public static MsgBoxDialogResult Show(string szoveg, string cim, MsgButtons gombok, MsgBoxIcon ikon)
        {
            return Mutat(szoveg, cim, gombok, ikon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>The box with its default button; the animation and the three extra texts are not shown.</summary>
        public static MsgBoxDialogResult Show(string szoveg, string cim, MsgButtons gombok, MsgBoxIcon ikon, MessageBoxDefaultButton alapGomb,
            MsgBoxAnimateStyle animacio, string szoveg1, string szoveg2, string szoveg3)
        {
            return Mutat(szoveg, cim, gombok, ikon, alapGomb);
        }

        public static MsgBoxDialogResult Hiba(string szoveg, string cim)
        {
            return Mutat(szoveg, cim, MsgButtons.OK, MsgBoxIcon.Error, MessageBoxDefaultButton.Button1);
        }

        public static MsgBoxDialogResult Kerdes(string szoveg, string cim, MessageBoxDefaultButton alapGomb)
        {
            return Mutat(szoveg, cim, MsgButtons.YesNo, MsgBoxIcon.Question, alapGomb);
        }

        private static MsgBoxDialogResult Mutat(string szoveg, string cim, MsgButtons gombok, MsgBoxIcon ikon, MessageBoxDefaultButton alapGomb)
        {
            if (Csendes)
            {
                Uzenetek.Add(szoveg);
                // An OK-only box has just one button, so it answers OK whatever Valasz is set to.
                return gombok == MsgButtons.OK ? MsgBoxDialogResult.OK : Valasz;
            }
            // Any button value not matched here, including MsgButtons.OK, shows a single OK
            // button.
            MessageBoxButtons b = gombok == MsgButtons.OKCancel ? MessageBoxButtons.OKCancel
                : gombok == MsgButtons.YesNo ? MessageBoxButtons.YesNo
                : gombok == MsgButtons.YesNoCancel ? MessageBoxButtons.YesNoCancel : MessageBoxButtons.OK;
            // MsgBoxIcon.None and any unmatched value show no icon.
            MessageBoxIcon i = ikon == MsgBoxIcon.Information ? MessageBoxIcon.Information
                : ikon == MsgBoxIcon.Question ? MessageBoxIcon.Question
                : ikon == MsgBoxIcon.Warning ? MessageBoxIcon.Warning
                : ikon == MsgBoxIcon.Error ? MessageBoxIcon.Error : MessageBoxIcon.None;
            // Results with no counterpart in MsgBoxDialogResult come back as None.
            switch (MessageBox.Show(szoveg, cim, b, i, alapGomb))
            {
                case DialogResult.OK: return MsgBoxDialogResult.OK;
                case DialogResult.Cancel: return MsgBoxDialogResult.Cancel;
                case DialogResult.Yes: return MsgBoxDialogResult.Yes;
                case DialogResult.No: return MsgBoxDialogResult.No;
                default: return MsgBoxDialogResult.None;
            }
        }
    }
}
